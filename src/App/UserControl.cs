/*
 * Lets the user edit the application secret for the Bluebeam connection. LoadConfiguration fills
 * the text box from settings, and SaveConfiguration writes the text back through
 * BuildConnectionString with the first flag true. The secret is validated only when custom
 * application credentials are enabled. Connection testing is turned off, and TestConnection only
 * shows a notice.
 */
using System;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;

namespace App
{
    internal sealed class ConnectionConfigurationControl : Talnelia._360Sync.Platform.DataSources.ConfigurationControlBase, IConnectionSettings
    {
        private System.ComponentModel.IContainer components;

        public ConnectionConfigurationControl()
        {
            InitializeComponent();
        }

        public string DataSourceName => "application secret";

        public override bool EnableTestConnectionButton => false;

        public void LoadConfiguration()
        {
            txtApplicationSecret.Text = Program.BuildConnectionString(Program.Settings.BluebeamConnection.ClientSecret, false, false);
        }

        public void SaveConfiguration()
        {
            // OAuthIntegration.TryConnect reads this value back with the first flag false.
            Program.Settings.BluebeamConnection.ClientSecret = Program.BuildConnectionString(txtApplicationSecret.Text, true, false);
        }

        public void TestConnection()
        {
            MessageDialogs.ShowNotice("Not supported.", "Not supported.");
        }

        public bool ValidateConfiguration()
        {
            // With built-in credentials, TryConnect replaces the secret with the integration's
            // value, so any text passes here, including empty text.
            if (!Program.Settings.BluebeamConnection.UseCustomApplicationCredentials)
                return true;
            // ValidateControls takes control/value pairs, and only the secret box needs checking.
            var fields = new Tuple<Control, string>[1];
            fields[0] = Tuple.Create<Control, string>(txtApplicationSecret, txtApplicationSecret.Text);

            return ControlExtensions.ValidateControls(fields, true, null, out _, true);
        }

        /// <summary>
        /// Designer components are released before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblApplicationSecret = new System.Windows.Forms.Label();
            this.txtApplicationSecret = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblApplicationSecret
            // 
            this.lblApplicationSecret.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblApplicationSecret.AutoSize = true;
            this.lblApplicationSecret.Location = new System.Drawing.Point(5, 9);
            this.lblApplicationSecret.Margin = new System.Windows.Forms.Padding(5, 9, 5, 0);
            this.lblApplicationSecret.Name = "lblApplicationSecret";
            this.lblApplicationSecret.Size = new System.Drawing.Size(94, 13);
            this.lblApplicationSecret.TabIndex = 21;
            this.lblApplicationSecret.Text = "*Application Secret";
            // 
            // txtApplicationSecret
            // 
            this.txtApplicationSecret.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApplicationSecret.Location = new System.Drawing.Point(114, 6);
            this.txtApplicationSecret.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.txtApplicationSecret.Name = "txtApplicationSecret";
            this.txtApplicationSecret.Size = new System.Drawing.Size(549, 20);
            this.txtApplicationSecret.TabIndex = 22;
            // 
            // ConnectionConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblApplicationSecret);
            this.Controls.Add(this.txtApplicationSecret);
            this.Name = "Modules";
            this.Size = new System.Drawing.Size(670, 303);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblApplicationSecret;
        private System.Windows.Forms.TextBox txtApplicationSecret;
    }
}
