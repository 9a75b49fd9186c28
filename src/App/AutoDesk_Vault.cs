/*
 * Provides an integration source whose kind, priority and label come from embedded data and
 * application settings. CreateConnection and TryConnect both build a session the same way: they
 * create credentials from the settings label and a built connection string, attach them to a new
 * session, then call Login. CreateConnection always starts a new session. TryConnect first
 * validates the settings and reuses a session of that type from the supplied connections when one
 * exists.
 */
using System.Collections.Generic;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    public sealed class SyncIntegration : IIntegrationSource
    {
        /// <summary>
        /// Read from embedded data and cast on every access, with no caching.
        /// </summary>
        public IntegrationExtensions.Requirements DataSource => (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(7588);

        public int Priority => EmbeddedDataReader.ReadInt32(7592);

        public string Label => ServiceHolder036.Invoke(SettingsHolder.Invoke(Program.Settings));

        public IIntegrationConnection CreateConnection()
        {
            // Returned unchanged when Login returns false, so the caller gets this holder value
            // instead of a wrapped session.
            IntegrationConnection connection = ConnectionHolder34.Connection;
            var integrationConnection = new AsiteSession2();
            var credentials = new AsiteSession2.Credentials2();

            // Both credential values must be set before Willow2 attaches them, because Login runs
            // right after.
            StaticHolder66.Invoke(credentials, ServiceHolder036.Invoke(SettingsHolder.Invoke(Program.Settings)));
            // The two flags come from different embedded offsets than the ones in TryConnect, so
            // the two methods may build different connection strings.
            SingletonHolder223.Invoke(credentials, Program.BuildConnectionString(TaskSlot056.Invoke(SettingsHolder.Invoke(Program.Settings)), EmbeddedDataReader.ReadInt32(7596) != 0, EmbeddedDataReader.ReadInt32(7600) != 0));
            Willow2.Invoke(integrationConnection, credentials);

            if (integrationConnection.Login())
                connection = DefaultHolder72.Call(integrationConnection, UsernameReader.Invoke(Basalt.Invoke(integrationConnection)));

            return connection;
        }

        public bool TryConnect(IIntegration target, IEnumerable<IIntegrationConnection> connections, out string message)
        {
            message = null;

            var label            = ServiceHolder036.Invoke(SettingsHolder.Invoke(Program.Settings));
            var connectionString = Program.BuildConnectionString(TaskSlot056.Invoke(SettingsHolder.Invoke(Program.Settings)), EmbeddedDataReader.ReadInt32(7604) != 0, EmbeddedDataReader.ReadInt32(7608) != 0);

            // If either value fails the check, the method returns before any session is created or
            // reused.
            if (StringValidator.Call(label) || StringValidator.Call(connectionString))
            {
                message            = EmbeddedStringReader.ReadString(25620);
                return EmbeddedDataReader.ReadInt32(7612) != 0;
            }

            // A session taken from the list keeps its own credentials; label and connectionString
            // are applied only to a newly created one.
            var integrationConnections = IntegrationExtensions.GetConnection<AsiteSession2>(connections, null);
            if (integrationConnections == null)
            {
                integrationConnections = new AsiteSession2();
                var credentials = new AsiteSession2.Credentials2();
                StaticHolder66.Invoke(credentials, label);
                SingletonHolder223.Invoke(credentials, connectionString);
                Willow2.Invoke(integrationConnections, credentials);
            }
            if (!integrationConnections.Login())
            {
                // The failure text combines an embedded string with the error read from the
                // session.
                message = Aurora.Call(EmbeddedStringReader.ReadString(25689), Holder282.Invoke(DualHolder86.Invoke(ErrorHolder.Invoke(integrationConnections))));
                return EmbeddedDataReader.ReadInt32(7616) != 0;
            }

            return EmbeddedDataReader.ReadInt32(7620) != 0;
        }
    }
}
