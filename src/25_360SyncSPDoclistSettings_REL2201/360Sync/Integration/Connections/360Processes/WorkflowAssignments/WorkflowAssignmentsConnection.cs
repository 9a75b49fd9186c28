using System;
using System.Windows.Forms;
using Talnelia._360Sync.Integration.Connections._360Processes.WorkflowAssignments;
using Talnelia._360Sync.Platform.Extension;
using FourProjectsAPI;

namespace App
{
    internal sealed class IntegrationProvider : IntegrationBase
    {
        public override Type SettingsType => typeof(WorkflowAssignmentsConnectionSettings);
        public override Type ConnectionType => typeof(WorkflowAssignmentsConnectionForm);
        public override IntegrationExtensions.Requirements Requirements => IntegrationExtensions.Requirements.Online;
        public override string ExtensionName => IntegrationExtensions.Requirements.Online.GetDemands();
        public override string[] SupportedFormats => new string[]
        {
            @"2. CONNECTION SETUPS" + @"\" + "360 > Process improvements",
            @"3. WORKFLOWS" + @"\" + "360 > Process improvements"
        };


        protected override void SetConnections(params IIntegrationConnection[] connections)
        {
            Base = connections.GetConnection<ForgeProjectClient>(x => x.Connected);
        }
    }
}
