/*
 * Supplies an integration source whose data-source requirements, priority and connect result are
 * read from embedded integer data, and which builds its connection by logging in to Vault with
 * values taken from the program settings. When that login attempt fails, a fallback connection is
 * returned instead.
 */
using System.Collections.Generic;
using App;
using Talnelia;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Autodesk.Connectivity.WebServices;
using FourProjectsAPI;

namespace App
{
    internal sealed class PlatformIntegration : IIntegrationSource
    {
        public PlatformIntegration() { }

        /// <summary>
        /// Read as a 32-bit integer from embedded data and cast to the requirements enum.
        /// </summary>
        public IntegrationExtensions.Requirements DataSource => (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(14776);

        public int Priority => EmbeddedDataReader.ReadInt32(14780);

        public string Label => InstanceHolder0493.Get(ServiceHolder055.Get(Program.Settings));

        public bool TryConnect(IIntegration integration, IEnumerable<IIntegrationConnection> connections, out string errorMessage)
        {
            errorMessage = null;
            // Arguments are ignored; success depends only on whether the embedded flag is nonzero,
            // and errorMessage is always null.
            return EmbeddedDataReader.ReadInt32(14784) != 0;
        }

        public IIntegrationConnection CreateConnection()
        {
            // Fallback returned when the login check fails.
            IntegrationConnection connection = ConnectionHolder34.Connection;
            string connectionString = Program.BuildConnectionString(NeedleHolder.Get(ServiceHolder055.Get(Program.Settings)), EmbeddedDataReader.ReadInt32(14788) != 0, EmbeddedDataReader.ReadInt32(14792) != 0);
            // Both the check and the actual login receive the same three settings values, Label
            // and connection string; only TryLogIn gets the extra embedded flag.
            if (VaultServiceHelper.TryLogIn(StaticHolder118.Get(ServiceHolder055.Get(Program.Settings)), InstanceHolder021.Get(ServiceHolder055.Get(Program.Settings)), StaticHolder067.Get(ServiceHolder055.Get(Program.Settings)), Label, connectionString, EmbeddedDataReader.ReadInt32(14796) != 0))
            {
                connection = DefaultHolder72.ToConnection(VaultServiceHelper.LogIn(StaticHolder118.Get(ServiceHolder055.Get(Program.Settings)), InstanceHolder021.Get(ServiceHolder055.Get(Program.Settings)), StaticHolder067.Get(ServiceHolder055.Get(Program.Settings)), Label, connectionString), Label);
            }
            return connection;
        }
    }
}
