/*
 * Bundles what a sync run needs (configurations, connections, email settings, arguments, logger
 * and a usage callback) into one mutable object. Configuration and ConfigFileSync share one field.
 * Parameters wraps the current configuration in a read-only view that renames its flags.
 */
using Talnelia.Util.Logging;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using System;

namespace App
{
    internal sealed class SyncContext
    {
        private ConfigFileSync configuration;
        private ConfigPublishModel configPublishModel;
        private IIntegrationConnection[] connections;
        private IEmailSettings emailSettings;
        private string[] arguments;
        private Logger log;
        private Action<string> reportFeatureUsage;

        public ConfigFileSync Configuration
        {
            get { return configuration; }
            set { configuration = value; }
        }

        public ConfigPublishModel ConfigPublishModel
        {
            get { return configPublishModel; }
            set { configPublishModel = value; }
        }

        public IIntegrationConnection[] Connections
        {
            get { return connections; }
            set { connections = value; }
        }

        public IEmailSettings EmailSettings
        {
            get { return emailSettings; }
            set { emailSettings = value; }
        }

        public string[] Arguments
        {
            get { return arguments; }
            set { arguments = value; }
        }

        public Logger Log
        {
            get { return log; }
            set { log = value; }
        }

        public Action<string> ReportFeatureUsage
        {
            get { return reportFeatureUsage; }
            set { reportFeatureUsage = value; }
        }

        /// <summary>
        /// A second name for the field behind Configuration, so setting either property changes
        /// what both return.
        /// </summary>
        public ConfigFileSync ConfigFileSync
        {
            get { return configuration; }
            set { configuration = value; }
        }

        /// <summary>
        /// The run's options as the sync reads them from the configuration.
        /// </summary>
        public SyncParameters Parameters
        {
            // Builds a new wrapper on every read. The wrapper keeps a reference to the
            // configuration object, so later flag changes on that object show through it, but
            // assigning a different Configuration afterwards does not.
            get { return new SyncParameters(configuration); }
        }

        /// <summary>
        /// Each property reads the flag at call time rather than copying it at construction.
        /// </summary>
        internal sealed class SyncParameters
        {
            private readonly ConfigFileSync configuration;

            internal SyncParameters(ConfigFileSync configuration)
            {
                // A null configuration is replaced by a default one, so the three flag properties
                // return false instead of throwing.
                this.configuration = configuration ?? new ConfigFileSync();
            }

            public bool UseNormalizedPaths { get { return configuration.NormalizeFileNames; } }

            public bool UseExtendedRetries { get { return configuration.RetryFailedTransfers; } }

            public bool StoreIndexLocally { get { return configuration.StoreWindowsMetadataLocally; } }

            /// <summary>
            /// Never returns null: a null FilePath becomes an empty string.
            /// </summary>
            public string ConfigurationFile { get { return configuration.FilePath ?? ""; } }
        }
    }
}
