/*
 * Holds two user choices: whether feature usage stats are sent and whether to work offline.
 */
namespace Talnelia.Licensing
{
    public class UserPreferences
    {
        private bool doNotSendFeatureUsageStats; //Field

        public UserPreferences()
        {
        }

        public bool DoNotSendFeatureUsageStats
        {
            get => doNotSendFeatureUsageStats;
            set => doNotSendFeatureUsageStats = value;
        }

        public bool OfflineMode { get; set; }
    }
}
