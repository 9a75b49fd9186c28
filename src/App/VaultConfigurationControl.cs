using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.DataSources;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    /// <summary>
    /// The Vault page of the main window's Data Source list: the VaultConnectionSettings that PlatformIntegration logs in with.
    /// </summary>
    sealed partial class VaultConfigurationControl : ConfigurationControlBase, IConnectionSettings
    {
        public VaultConfigurationControl()
        {
            InitializeComponent();
        }

        public string DataSourceName { get { return IntegrationExtensions.Requirements.Vault.RequirementDisplayString(); } }

        public override bool EnableTestConnectionButton =>
            Program.MainForm.ContainsMenuItem(IntegrationExtensions.Requirements.Vault.RequirementDisplayString());

        public void LoadConfiguration()
        {
            textBoxServer.Text = Program.Settings.VaultConnection.Server;
            textBoxVault.Text = Program.Settings.VaultConnection.VaultName;
            textBoxUserName.Text = Program.Settings.VaultConnection.UserName;
            textBoxPassword.Text = Program.BuildConnectionString(Program.Settings.VaultConnection.Password, false, false);
            checkBoxWindowsAuthentication.Checked = Program.Settings.VaultConnection.UseWindowsAuthentication;
        }

        public void SaveConfiguration()
        {
            Program.Settings.VaultConnection.Server = textBoxServer.Text;
            Program.Settings.VaultConnection.VaultName = textBoxVault.Text;
            Program.Settings.VaultConnection.UserName = textBoxUserName.Text;
            Program.Settings.VaultConnection.Password = Program.BuildConnectionString(textBoxPassword.Text, true, false);
            Program.Settings.VaultConnection.UseWindowsAuthentication = checkBoxWindowsAuthentication.Checked;
        }

        public bool ValidateConfiguration()
        {
            var fields = new[] {
                Tuple.Create<Control, string>(textBoxServer, labelServer.Text),
                Tuple.Create<Control, string>(textBoxVault, labelVault.Text)
                };

            List<string> errors;
            return ControlExtensions.ValidateControls(fields, true, null, out errors, false);
        }

        /// <summary>
        /// Logs in with the entered values; VaultServiceHelper shows the outcome.
        /// </summary>
        public void TestConnection()
        {
            VaultServiceHelper.TryLogIn(textBoxServer.Text, textBoxVault.Text, checkBoxWindowsAuthentication.Checked, textBoxUserName.Text, textBoxPassword.Text);
        }
    }
}
