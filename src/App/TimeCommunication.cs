/*
 * An integration source whose data-source kind, priority and connect check come from integers read
 * from embedded data, while its label is resolved from the program settings. CreateConnection
 * builds a connection string and tries a SharePoint connection; only on success does it create a
 * client, register it with Cypress and wrap it as the result.
 */
using System.Collections.Generic;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    sealed class SyncIntegration2 : IIntegrationSource
    {

        public IntegrationExtensions.Requirements DataSource
        {
            get
            {
                return (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(14212);
            }
        }

        public int Priority { get { return EmbeddedDataReader.ReadInt32(14216); } }

        public string Label { get { return InstanceHolder403.Resolve(FolderResolver.Resolve(Talnelia._360Sync.Platform.Program.Settings)); } }


        /// <summary>
        /// The integration and connections arguments are not used; the answer depends only on
        /// whether the embedded integer is nonzero, and the detail is always null.
        /// </summary>
        public bool TryConnect(IIntegration integration, IEnumerable<IIntegrationConnection> connections, out string missingPropertyDetail)
        {
            missingPropertyDetail = null;

            return EmbeddedDataReader.ReadInt32(14220) != 0;
        }

        
        public IIntegrationConnection CreateConnection()
        {
            // If the connect attempt below fails, this held connection is returned unchanged.
            IIntegrationConnection connection = ConnectionHolder29.Connection;

            string synapsis = Talnelia._360Sync.Platform.Program.BuildConnectionString(SingletonHolder1095.Resolve(FolderResolver.Resolve(Talnelia._360Sync.Platform.Program.Settings)), EmbeddedDataReader.ReadInt32(14224) != 0, EmbeddedDataReader.ReadInt32(14228) != 0);

            // Label is resolved again from the settings each time it is read.
            if (SharePointClient.TryConnect(ServiceHolder023.Resolve(FolderResolver.Resolve(Talnelia._360Sync.Platform.Program.Settings)), Label, synapsis, EmbeddedDataReader.ReadInt32(14232) != 0))
            {
                SharePointClient time = new SharePointClient(ServiceHolder023.Resolve(FolderResolver.Resolve(Talnelia._360Sync.Platform.Program.Settings)), Label, synapsis, Talnelia._360Sync.Platform.Program.Logger);
                Cypress.AddConnection(time, ConfigFileName.Resolve(FolderResolver.Resolve(Talnelia._360Sync.Platform.Program.Settings)));

                connection = DefaultHolder72.Create(time, Label);

            }

            return connection;
        }
    }
}
