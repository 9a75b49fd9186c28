using System.Collections.Generic;

namespace Talnelia._360Sync.WindowsSync
{
    public class ConfigPublishModel : Platform.Extension.IntegrationConfigBase
    {
        private List<ConfigPublishModelMapping> mMaps;

        bool mFile_RetryFailedPublish;

        public ConfigPublishModel()
        {
            this.Mappings = new List<ConfigPublishModelMapping>();
        }

        public bool RetryFailedPublish { get { return this.mFile_RetryFailedPublish; } set { this.mFile_RetryFailedPublish = value; } }
        
        public List<ConfigPublishModelMapping> Mappings { get { return mMaps; } set { mMaps = value; } }

        bool mShowStatistics;
        public bool ShowStatistics { get { return this.mShowStatistics; } set { this.mShowStatistics = value; } }
    }
}
