/*
 * Supplies two integration sources that the platform can query for requirements, priority and a
 * label, then ask to check and open a connection. Constants come from EmbeddedDataReader at fixed
 * offsets, and settings are read through SettingLookup over Program.Settings on every access, so
 * results follow the current settings. CreateConnection starts from ConnectionHolder29.Connection
 * and replaces it with a wrapped client only when login succeeds. A failed login therefore returns
 * that default connection instead of throwing.
 */
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using System.Collections.Generic;

namespace App {
    sealed class ForgeIntegration : IIntegrationSource {
        public IntegrationExtensions.Requirements DataSource {
            get { return (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(12728); }
        }

        public int Priority {
            get { return EmbeddedDataReader.ReadInt32(12732); }
        }

        public string Label {
            // Label is recomputed from settings on each read, and CreateConnection reads it
            // several times, so login and wrapping use whatever the setting holds at each read.
            get { return InstanceHolder0674.Invoke(SettingLookup.Invoke(Program.Settings)); }
        }

        public bool TryConnect(IIntegration integration, IEnumerable<IIntegrationConnection> existingConnections, out string errorMessage) {
            errorMessage = null;
            return EmbeddedDataReader.ReadInt32(12736) != 0;
        }

        public IIntegrationConnection CreateConnection() {
            IIntegrationConnection connection = ConnectionHolder29.Connection;

            string connectionString = Program.BuildConnectionString(
                ServiceHolder122.Invoke(SettingLookup.Invoke(Program.Settings)),
                EmbeddedDataReader.ReadInt32(12740) != 0,
                EmbeddedDataReader.ReadInt32(12744) != 0);
            FieldClient.ApiServerLocation apiServerLocation =
                ServiceLocator.Resolve<FieldClient.ApiServerLocation>(RegionFormatter.Invoke(SettingLookup.Invoke(Program.Settings)));

            // The client is built only after the static TryLogin check passes, and it is built
            // with the same label, connection string and server location that were checked.
            if (FieldClient.TryLogin(Label, connectionString, EmbeddedDataReader.ReadInt32(12748) != 0, apiServerLocation)) {
                FieldClient client = new FieldClient(Label, connectionString, Program.Logger, apiServerLocation);
                ClientConfigurator.Invoke(client, EmbeddedDataReader.ReadInt32(12752) != 0);
                // DefaultTimeout is static on FieldClient, so this assignment applies to every
                // FieldClient in the process, not only the one just created.
                FieldClient.DefaultTimeout = ValueHolder093.Invoke(SettingLookup.Invoke(Program.Settings));
                connection = DefaultHolder72.Call(client, Label);
            }

            return connection;
        }

    }

    sealed class ServerConnectionIntegration : IIntegrationSource {
        public IntegrationExtensions.Requirements DataSource {
            get { return (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(12756); }
        }

        public int Priority {
            get { return EmbeddedDataReader.ReadInt32(12760); }
        }

        public string Label {
            get { return InstanceHolder0674.Invoke(SettingLookup.Invoke(Program.Settings)); }
        }

        public bool TryConnect(IIntegration integration, IEnumerable<IIntegrationConnection> existingConnections, out string errorMessage) {
            errorMessage = null;
            // When StringValidator.Call returns true for this setting, both the error text and the
            // returned flag come from embedded data; otherwise errorMessage stays null.
            if (StringValidator.Call(StaticHolder23.Invoke(SettingLookup.Invoke(Program.Settings)))) {
                errorMessage = EmbeddedStringReader.ReadString(38971);
                return EmbeddedDataReader.ReadInt32(12764) != 0;
            }
            return EmbeddedDataReader.ReadInt32(12768) != 0;
        }

        public IIntegrationConnection CreateConnection() {
            IIntegrationConnection connection = ConnectionHolder29.Connection;
            Bim360ProjectClient client = new Bim360ProjectClient(Program.Logger);

            string connectionString = Program.BuildConnectionString(
                ServiceHolder122.Invoke(SettingLookup.Invoke(Program.Settings)),
                EmbeddedDataReader.ReadInt32(12772) != 0,
                EmbeddedDataReader.ReadInt32(12776) != 0);
            // The TestConnectionClient result is handed to the client before Login is attempted.
            // It is built from the request creator, label, connection string and the same setting
            // that TryConnect checks.
            ValueHolder012.Invoke(client, TestConnectionClient.Invoke(
                Program.RequestFactory.RequestCreator,
                Label,
                connectionString,
                StaticHolder23.Invoke(SettingLookup.Invoke(Program.Settings))));

            if (client.Login(EmbeddedDataReader.ReadInt32(12780) != 0)) {
                // Credentials are taken from a value derived from the logged-in client and are set
                // only on success; on failure the default connection is returned.
                client.SetCredentials(ValueHolder067.Invoke(client));
                connection = DefaultHolder72.Call(client, Label);
            }
            return connection;
        }
    }


}
