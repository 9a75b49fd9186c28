/*
 * Declares an integration that pairs BIM 360 connection settings with a ForgeProjectClient
 * connection, lists the formats it supports, and picks its connection from those supplied.
 */
using System;
using System.Windows.Forms;
using Talnelia._360Sync.Platform.Extension;
using FourProjectsAPI;

namespace App
{
    internal sealed class IntegrationProvider : IntegrationBase
    {
        public override Type SettingsType => typeof(Talnelia._360Sync.Platform.Bim360ConnectionSettings);
        public override Type ConnectionType => typeof(ForgeProjectClient);
        public override IntegrationExtensions.Requirements Requirements => IntegrationExtensions.Requirements.Bim360HQ;
        public override string ExtensionName => IntegrationExtensions.Requirements.Bim360HQ.RequirementDisplayString();
        /// <summary>
        /// Each entry joins a prefix and a name with a backslash, giving for example "2. CONNECTION
        /// SETUPS\360 &gt; Process improvements"; each read builds a new array.
        /// </summary>
        public override string[] SupportedFormats => new string[]
        {
            @"2. CONNECTION SETUPS" + @"\" + "360 > Process improvements",
            @"3. WORKFLOWS" + @"\" + "360 > Process improvements"
        };


        protected override void SetConnections(params IIntegrationConnection[] connections)
        {
            // A client qualifies only if its credential scope includes AccountAdmin and
            // IsAuthorized returns true.
            Connection = connections.GetConnection<ForgeProjectClient>(x => x.ForgeConnectionData.Credentials.Scope.HasFlag(Talnelia.Bim360.Forge.Dto.Credentials.PermissionScope.AccountAdmin) && x.IsAuthorized());
        }
    }
}
