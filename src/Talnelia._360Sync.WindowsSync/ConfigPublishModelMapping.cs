/*
 * Describes one publish mapping: a name, an enabled flag, and source and destination endpoints,
 * with Model giving a read-only pair of the two endpoints' item ids.
 */
namespace Talnelia._360Sync.WindowsSync
{
    public class ConfigPublishModelMapping
    {
        private string mName;

        private bool mEnabled;

        private ConfigPublishModelMappingEndPoint mSource;

        private ConfigPublishModelMappingEndPoint mDestination;

        public ConfigPublishModelMapping()
        {
            // Both endpoints start as new objects, so Model reads their ItemId values unless a
            // setter replaces an endpoint.
            this.Source = new ConfigPublishModelMappingEndPoint();

            this.Destination = new ConfigPublishModelMappingEndPoint();
        }


        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return mEnabled;
            }
            set
            {
                mEnabled = value;
            }
        }

        public ConfigPublishModelMappingEndPoint Source
        {
            get { return mSource; }
            set { mSource = value; }
        }

        public ConfigPublishModelMappingEndPoint Destination
        {
            get { return mDestination; }
            set { mDestination = value; }
        }

        /// <summary>The model (item) the mapping publishes, at the source and at the target.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public ModelPair Model
        {
            // Built fresh on each read from the current endpoints, and XmlIgnore keeps this
            // derived value out of XML serialization. A null endpoint gives a null id on that
            // side, so setting Source to null yields SourceId null rather than an exception.
            get { return new ModelPair(mSource == null ? null : mSource.ItemId, mDestination == null ? null : mDestination.ItemId); }
        }

        public sealed class ModelPair
        {
            /// <summary>
            /// The constructor is internal, so code outside this assembly gets pairs only through
            /// Model.
            /// </summary>
            internal ModelPair(string sourceId, string targetId)
            {
                SourceId = sourceId;
                TargetId = targetId;
            }

            /// <summary>
            /// The private setters fix both ids once the pair is constructed.
            /// </summary>
            public string SourceId { get; private set; }

            public string TargetId { get; private set; }
        }
    }
}
