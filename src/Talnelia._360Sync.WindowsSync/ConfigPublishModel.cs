/*
 * Holds publish settings as plain field-backed properties: a list of model mappings, plus flags
 * for retrying failed publishes, publishing child models and showing statistics.
 */
using System.Collections.Generic;

namespace Talnelia._360Sync.WindowsSync
{
    public class ConfigPublishModel : Platform.Extension.IntegrationConfigBase
    {
        private List<ConfigPublishModelMapping> mMaps;

        bool mFile_RetryFailedPublish;

        public ConfigPublishModel()
        {
            // The list starts empty, so Mappings is non-null until a caller assigns null to it.
            this.Mappings = new List<ConfigPublishModelMapping>();
        }

        public bool RetryFailedPublish { get { return this.mFile_RetryFailedPublish; } set { this.mFile_RetryFailedPublish = value; } }
        
        public List<ConfigPublishModelMapping> Mappings { get { return mMaps; } set { mMaps = value; } }

        bool mPublishChildModels;
        public bool PublishChildModels { get { return this.mPublishChildModels; } set { this.mPublishChildModels = value; } }

        /// <summary>Whether a new configuration publishes the child models too.</summary>
        public void CreateDefaultEnableForPublish(bool publishChildModels)
        {
            // Sets only PublishChildModels; Mappings and the other flags keep their current
            // values.
            this.PublishChildModels = publishChildModels;
        }

        bool mShowStatistics;
        public bool ShowStatistics { get { return this.mShowStatistics; } set { this.mShowStatistics = value; } }
    }
}
