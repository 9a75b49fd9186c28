/*
 * Describes one sync mapping: a named, switchable pair of endpoints, each holding a project id, a
 * folder id and free-form extra data. The mapping builds both endpoints when it is constructed.
 * SourceIntegration and TargetIntegration return those same objects under second names and are
 * kept out of XML.
 */
namespace Talnelia._360Sync.WindowsSync
{
    public class ConfigFileSyncMapping
    {
        private string name;
        private bool enabled;

        private ConfigFileSyncMappingEndPoint source;
        private ConfigFileSyncMappingEndPoint destination;

        /// <summary>
        /// Both endpoints exist from construction, so callers can fill in their fields without null
        /// checks unless a setter later stores null.
        /// </summary>
        public ConfigFileSyncMapping()
        {
            source = new ConfigFileSyncMappingEndPoint();
            destination = new ConfigFileSyncMappingEndPoint();
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public ConfigFileSyncMappingEndPoint Source
        {
            get { return source; }
            set { source = value; }
        }

        public ConfigFileSyncMappingEndPoint Destination
        {
            get { return destination; }
            set { destination = value; }
        }

        /// <summary>
        /// Excluded from XML serialization so the source endpoint is written only once, under
        /// Source.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ConfigFileSyncMappingEndPoint SourceIntegration
        {
            get { return source; }
        }

        /// <summary>
        /// The same object as Destination, so assigning Destination changes what this returns.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ConfigFileSyncMappingEndPoint TargetIntegration
        {
            get { return destination; }
        }
    }

    public class ConfigFileSyncMappingEndPoint
    {
        private string name;

        private string projectId;
        private string folderId;
        private string additionalData;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public string FolderId
        {
            get { return folderId; }
            set { folderId = value; }
        }

        public string AdditionalData
        {
            get { return additionalData; }
            set { additionalData = value; }
        }
    }
}
