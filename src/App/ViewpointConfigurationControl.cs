using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.DataSources;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    /// <summary>
    /// The Viewpoint (4Projects) page of the main window's Data Source list: edits ViewpointConnectionSettings.
    /// </summary>
    internal sealed class ViewpointConfigurationControl : ConfigurationControlBase, IConnectionSettings
    {
        private System.ComponentModel.IContainer components = null;

        public ViewpointConfigurationControl()
        {
            InitializeComponent();
            cboServerLocation.Items.AddRange(ServiceLocator.ListNames<ProjectsClient.ServerLocation>().ToArray());
        }

        public string DataSourceName => IntegrationExtensions.Requirements.Viewpoint.RequirementDisplayString();

        public override bool EnableTestConnectionButton => true;

        public void LoadConfiguration()
        {
            cboServerLocation.Text = Program.Settings.ViewpointConnection.ServerLocation;
            txtUserName.Text = Program.Settings.ViewpointConnection.UserName;
            txtPassword.Text = Program.BuildConnectionString(Program.Settings.ViewpointConnection.Password, false, false);
            txtEnterpriseId.Text = GuidExtensions.ToStringOrDefault(Program.Settings.ViewpointConnection.EnterpriseId, "");
            txtAppId.Text = Program.Settings.ViewpointConnection.AppId;
        }

        public void SaveConfiguration()
        {
            Program.Settings.ViewpointConnection.ServerLocation = cboServerLocation.Text;
            Program.Settings.ViewpointConnection.UserName = txtUserName.Text;
            Program.Settings.ViewpointConnection.Password = Program.BuildConnectionString(txtPassword.Text, true, false);
            Program.Settings.ViewpointConnection.EnterpriseId = string.IsNullOrEmpty(txtEnterpriseId.Text) ? Guid.Empty : GuidExtensions.ParseGuid(txtEnterpriseId.Text, SiteSelector.ShowWarning);
            Program.Settings.ViewpointConnection.AppId = txtAppId.Text;
        }

        public bool ValidateConfiguration()
        {
            var fields = new[] {
                Tuple.Create<Control, string>(cboServerLocation, lblServerLocation.Text),
                Tuple.Create<Control, string>(txtUserName, lblUserName.Text),
                Tuple.Create<Control, string>(txtPassword, lblPassword.Text),
                Tuple.Create<Control, string>(txtAppId, lblAppId.Text)
                };

            List<string> errors;
            return ControlExtensions.ValidateControls(fields, true, null, out errors, false);
        }

        /// <summary>
        /// Logs in with the entered values and shows the outcome.
        /// </summary>
        public void TestConnection()
        {
            string caption = string.Concat(DataSourceName, EmbeddedStringReader.ReadString(37297));
            try
            {
                new ProjectsClient(txtUserName.Text, txtPassword.Text.ToSecureString(), txtAppId.Text, ServiceLocator.Resolve<ProjectsClient.ServerLocation>(cboServerLocation.Text), null, null);
                MessageDialogs.ShowNotice(string.Concat(EmbeddedStringReader.ReadString(35829), EmbeddedStringReader.ReadString(34184)), caption);
            }
            catch (Exception ex)
            {
                MessageDialogs.ShowError(ex.Message, caption);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.internalTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblServerLocation = new System.Windows.Forms.Label();
            this.cboServerLocation = new System.Windows.Forms.ComboBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblEnterpriseId = new System.Windows.Forms.Label();
            this.txtEnterpriseId = new System.Windows.Forms.TextBox();
            this.lblAppId = new System.Windows.Forms.Label();
            this.txtAppId = new System.Windows.Forms.TextBox();
            this.internalTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // internalTableLayoutPanel
            // 
            this.internalTableLayoutPanel.ColumnCount = 2;
            this.internalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.internalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.internalTableLayoutPanel.Controls.Add(this.lblServerLocation, 0, 0);
            this.internalTableLayoutPanel.Controls.Add(this.cboServerLocation, 1, 0);
            this.internalTableLayoutPanel.Controls.Add(this.lblUserName, 0, 1);
            this.internalTableLayoutPanel.Controls.Add(this.txtUserName, 1, 1);
            this.internalTableLayoutPanel.Controls.Add(this.lblPassword, 0, 2);
            this.internalTableLayoutPanel.Controls.Add(this.txtPassword, 1, 2);
            this.internalTableLayoutPanel.Controls.Add(this.lblEnterpriseId, 0, 3);
            this.internalTableLayoutPanel.Controls.Add(this.txtEnterpriseId, 1, 3);
            this.internalTableLayoutPanel.Controls.Add(this.lblAppId, 0, 4);
            this.internalTableLayoutPanel.Controls.Add(this.txtAppId, 1, 4);
            this.internalTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.internalTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.internalTableLayoutPanel.Name = "internalTableLayoutPanel";
            this.internalTableLayoutPanel.RowCount = 5;
            for (int row = 0; row < 5; row++)
                this.internalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.internalTableLayoutPanel.Size = new System.Drawing.Size(400, 130);
            this.internalTableLayoutPanel.TabIndex = 0;
            // 
            // labels and fields
            // 
            this.lblServerLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblServerLocation.AutoSize = true;
            this.lblServerLocation.Name = "lblServerLocation";
            this.lblServerLocation.Text = "Server Location";
            this.cboServerLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboServerLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServerLocation.Name = "cboServerLocation";
            this.cboServerLocation.TabIndex = 1;
            this.lblUserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUserName.AutoSize = true;
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User Name";
            this.txtUserName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.TabIndex = 2;
            this.lblPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            this.lblEnterpriseId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEnterpriseId.AutoSize = true;
            this.lblEnterpriseId.Name = "lblEnterpriseId";
            this.lblEnterpriseId.Text = "Enterprise ID";
            this.txtEnterpriseId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEnterpriseId.Name = "txtEnterpriseId";
            this.txtEnterpriseId.TabIndex = 4;
            this.lblAppId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAppId.AutoSize = true;
            this.lblAppId.Name = "lblAppId";
            this.lblAppId.Text = "App ID";
            this.txtAppId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAppId.Name = "txtAppId";
            this.txtAppId.TabIndex = 5;
            // 
            // ViewpointConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.internalTableLayoutPanel);
            this.Name = "ViewpointConfigurationControl";
            this.Size = new System.Drawing.Size(400, 130);
            this.internalTableLayoutPanel.ResumeLayout(false);
            this.internalTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel internalTableLayoutPanel;
        private System.Windows.Forms.Label lblServerLocation;
        private System.Windows.Forms.ComboBox cboServerLocation;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblEnterpriseId;
        private System.Windows.Forms.TextBox txtEnterpriseId;
        private System.Windows.Forms.Label lblAppId;
        private System.Windows.Forms.TextBox txtAppId;
    }
}
