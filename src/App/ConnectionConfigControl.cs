/*
 * Copies the ProcoreConnection settings in Program.Settings into the designer-built controls and
 * back again. LoadConfiguration fills the controls, SaveConfiguration writes them back, and
 * TestConnection and ValidateConfiguration check the entered values. The
 * UseCustomApplicationCredentials flag governs all four: when it is false the credential group is
 * hidden and validation passes at once. Toggling the checkbox writes that flag straight away and
 * reloads, which keeps the flag and the visible controls in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.DataSources;

namespace App
{
    internal sealed partial class ConnectionConfigControl : ConfigurationControlBase, IConnectionSettings
    {
        public ConnectionConfigControl()
        {
            // Must run first, because every other member reads the controls it creates.
            InitializeComponent();
        }

        public string DataSourceName { get { return "360Tracker"; } }

        public override bool EnableTestConnectionButton => true;

        public void LoadConfiguration()
        {
            // With the flag off, the username, password and URL boxes are emptied and the group is
            // hidden. Only the database box is filled, and the checkbox is left as it is.
            if (!Program.Settings.ProcoreConnection.UseCustomApplicationCredentials)
            {
                txtTrackerUsername.Text = String.Empty;
                txtTrackerPassword.Text = String.Empty;
                txtTrackerURL.Text = String.Empty;
                grpEmailNotifCreds.Visible = false;
                txtTrackerDatabase.Text = Program.Settings.ProcoreConnection.Email;
                return;
            }

            grpEmailNotifCreds.Visible = true;
            txtTrackerUsername.Text = Program.Settings.ProcoreConnection.ClientId;
            // The stored secret is passed through BuildConnectionString with false as the first
            // argument, which mirrors SaveConfiguration passing true on the way back.
            txtTrackerPassword.Text = Program.BuildConnectionString(Program.Settings.ProcoreConnection.ClientSecret, false, true);
            txtTrackerURL.Text = Program.Settings.ProcoreConnection.CallbackUrl;
            txtTrackerDatabase.Text = Program.Settings.ProcoreConnection.Email;
            // If this changes Checked, the CheckedChanged handler runs LoadConfiguration again
            // once. That second pass sets the same value, so the cycle stops there.
            chkSendEmailOnProcess.Checked = Program.Settings.ProcoreConnection.UseCustomApplicationCredentials;
        }

        /// <summary>
        /// Every field is written whatever the flag says, so with the flag off the boxes that
        /// LoadConfiguration cleared are stored as empty strings.
        /// </summary>
        public void SaveConfiguration()
        {
            Program.Settings.ProcoreConnection.ClientId = txtTrackerUsername.Text;
            Program.Settings.ProcoreConnection.ClientSecret = Program.BuildConnectionString(txtTrackerPassword.Text, true, true);
            Program.Settings.ProcoreConnection.CallbackUrl = txtTrackerURL.Text;
            Program.Settings.ProcoreConnection.Email = txtTrackerDatabase.Text;
            Program.Settings.ProcoreConnection.UseCustomApplicationCredentials = chkSendEmailOnProcess.Checked;
        }

        public void TestConnection()
        {
            string refreshToken = "";

            bool enableLogging = false;

            // The database box is not required for the test.
            if (String.IsNullOrEmpty(txtTrackerUsername.Text) || String.IsNullOrEmpty(txtTrackerPassword.Text) || String.IsNullOrEmpty(txtTrackerURL.Text))
            {
                MessageDialogs.ShowNotice("3-Sixty Tracker URL, Database and Login Credentials cannot be blank", "Validation");
                return;
            }

            // The client instance is discarded. Success is judged only by whether the
            // refresh-token callback set a non-empty value by the time the constructor returned.
            new ApiClient2(
                txtTrackerUsername.Text, txtTrackerPassword.Text.ToSecureString(), txtTrackerURL.Text, null, new Action<string>(newValue => refreshToken = newValue), Program.Logger, enableLogging);

            MessageDialogs.ShowNotice("Connection test " + (String.IsNullOrEmpty(refreshToken) ? "failed." : "succeeded."), "Test Connection");
        }

        public bool ValidateConfiguration()
        {
            // With custom credentials off, nothing on this control is checked.
            if (!Program.Settings.ProcoreConnection.UseCustomApplicationCredentials)
            {
                return true;
            }

            var controls = ControlTupleArrayFactory.CreateControlTupleArray(4);
            controls[0] = Tuple.Create((Control)txtTrackerUsername, txtTrackerUsername.Text);
            controls[1] = Tuple.Create((Control)txtTrackerPassword, txtTrackerPassword.Text);
            controls[2] = Tuple.Create((Control)txtTrackerURL, txtTrackerURL.Text);
            controls[3] = Tuple.Create((Control)txtTrackerDatabase, txtTrackerDatabase.Text);

            List<string> arrStrings;

            return ControlExtensions.ValidateControls(controls, true, null, out arrStrings, false);
        }

        private void chkSendEmailOnProcess_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is written before any save, so ValidateConfiguration and the reload see the
            // new state. Unchecking clears the username, password and URL boxes.
            Program.Settings.ProcoreConnection.UseCustomApplicationCredentials = chkSendEmailOnProcess.Checked;
            LoadConfiguration();
        }
    }
}
