/*
 * Provides a WinForms settings page that copies the connection settings in
 * Program.Settings.Bim360Connection into its controls and writes them back. LoadConfiguration
 * fills the controls, sets the status text of txtTenantId and then calls RefreshUI. RefreshUI
 * enables each control only when the main form has the menu item for an integration that uses it.
 * The second secret is kept in txtTenantId.Tag rather than in a text box; the prompt behind
 * btnVerifyCredentials sets it, and emptying txtBimFolderId clears it. ValidateConfiguration and
 * TestConnection work on the current, unsaved control values.
 */
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.DataSources;
using Talnelia._360Sync.Platform.Extension;
using Talnelia.Bim360.Forge;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    internal sealed class ServerSettingsControl : ConfigurationControlBase, IConnectionSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblApiClient;
        private System.Windows.Forms.TextBox txtApiClientId;
        private System.Windows.Forms.TextBox txtApiClientSecret;
        private System.Windows.Forms.Label lblApiClientSecret;
        private System.Windows.Forms.ToolTip tttProjectName;
        private System.Windows.Forms.TextBox txtTenantId;
        private System.Windows.Forms.Button btnVerifyCredentials;
        private System.Windows.Forms.NumericUpDown nupTimeout;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.TextBox txtBimGlobalAccId;
        private System.Windows.Forms.Label lblServerLocation;
        private System.Windows.Forms.ComboBox cboServerLocation;
        private System.Windows.Forms.ComboBox cboApiServerLocation;
        private System.Windows.Forms.Label lblApiServerLocation;
        private System.Windows.Forms.GroupBox grpTestConnection;
        private System.Windows.Forms.Label lblTestConnectionInstructions;
        private System.Windows.Forms.TextBox txtBimFolderId;
        private System.Windows.Forms.GroupBox grpApiCredential;

        /// <summary>
        /// The drop-downs are refilled from the names ServiceLocator lists for each location type.
        /// TestConnection resolves the chosen cboApiServerLocation text back through
        /// ServiceLocator, so both sides use the same names.
        /// </summary>
        public ServerSettingsControl()
        {
            InitializeComponent();
            cboServerLocation.Items.Clear();
            cboServerLocation.Items.AddRange(ServiceLocator.ListNames<ServerLocation>().ToArray());
            cboApiServerLocation.Items.Clear();
            cboApiServerLocation.Items.AddRange(ServiceLocator.ListNames<FieldClient.ApiServerLocation>().ToArray());
        }

        /// <summary>
        /// True when either the Glue or the Field requirement menu item exists; these are the two
        /// integrations that TestConnection tries.
        /// </summary>
        public override bool EnableTestConnectionButton =>
            Program.MainForm.ContainsMenuItem(IntegrationExtensions.Requirements.Bim360Glue.RequirementDisplayString()) ||
            Program.MainForm.ContainsMenuItem(IntegrationExtensions.Requirements.Bim360Field.RequirementDisplayString());

        public string DataSourceName => EmbeddedStringReader.ReadString(37181);

        public void LoadConfiguration()
        {
            txtApiClientId.Text = Program.Settings.Bim360Connection.UserName;
            // A null stored password becomes an empty string before BuildConnectionString, and
            // ForgeHQClientSecret gets the same treatment below.
            var secret = Program.Settings.Bim360Connection.Password ?? "";
            // The two flags come from embedded data, and SaveConfiguration reads its own pair from
            // other offsets.
            txtApiClientSecret.Text = Program.BuildConnectionString(secret, EmbeddedDataReader.ReadInt32(12052) != 0, EmbeddedDataReader.ReadInt32(12056) != 0);
            cboServerLocation.Text = Program.Settings.Bim360Connection.ForgeServer;
            cboApiServerLocation.Text = Program.Settings.Bim360Connection.FieldServer;
            nupTimeout.Value = Program.Settings.Bim360Connection.Timeout;
            txtBimGlobalAccId.Text = Program.Settings.Bim360Connection.GlueCompanyId;
            txtBimFolderId.Text = Program.Settings.Bim360Connection.ForgeHQClientId;
            // The HQ secret goes into Tag, not Text, so the read-only box never shows it.
            txtTenantId.Tag = Program.BuildConnectionString(Program.Settings.Bim360Connection.ForgeHQClientSecret ?? "", EmbeddedDataReader.ReadInt32(12060) != 0, EmbeddedDataReader.ReadInt32(12064) != 0);

            // This must follow the Tag assignment so that the status text matches the loaded
            // secret.
            SetTestConnectionInstructionsLabelText();
            RefreshUI();
        }

        /// <summary>
        /// Each flag records whether the main form has the menu item for one requirement: h is
        /// Field, h2 is Glue, h3 is HQ and h4 is TeamDocs. A control shared by several integrations
        /// is enabled if any of them is present. For example, with only TeamDocs present,
        /// cboServerLocation and txtApiClientId are enabled and every other input is disabled.
        /// </summary>
        public override void RefreshUI()
        {
            var mainForm = Program.MainForm;
            var h = mainForm.ContainsMenuItem(IntegrationExtensions.Requirements.Bim360Field.RequirementDisplayString());
            var h2 = mainForm.ContainsMenuItem(IntegrationExtensions.Requirements.Bim360Glue.RequirementDisplayString());
            var h3 = mainForm.ContainsMenuItem(IntegrationExtensions.Requirements.Bim360HQ.RequirementDisplayString());
            var h4 = mainForm.ContainsMenuItem(IntegrationExtensions.Requirements.Bim360TeamDocs.RequirementDisplayString());
            cboApiServerLocation.Enabled = h;
            nupTimeout.Enabled = h;
            txtBimGlobalAccId.Enabled = h2;
            txtApiClientSecret.Enabled = h | h2;
            txtTenantId.Enabled = h3;
            txtBimFolderId.Enabled = h3;
            btnVerifyCredentials.Enabled = h3;
            cboServerLocation.Enabled = h4;
            txtApiClientId.Enabled = h | h2 | h4 | h3;
        }

        /// <summary>
        /// Writes back every value that LoadConfiguration reads, taking the HQ secret from
        /// txtTenantId.Tag; it performs no checks itself.
        /// </summary>
        public void SaveConfiguration()
        {
            Program.Settings.Bim360Connection.UserName = txtApiClientId.Text;
            Program.Settings.Bim360Connection.Password = Program.BuildConnectionString(txtApiClientSecret.Text, EmbeddedDataReader.ReadInt32(12084) != 0, EmbeddedDataReader.ReadInt32(12088) != 0);
            Program.Settings.Bim360Connection.ForgeServer = cboServerLocation.Text;
            Program.Settings.Bim360Connection.FieldServer = cboApiServerLocation.Text;
            // The cast cannot overflow because nupTimeout is limited to 30 through 1800.
            Program.Settings.Bim360Connection.Timeout = (int)nupTimeout.Value;
            Program.Settings.Bim360Connection.GlueCompanyId = txtBimGlobalAccId.Text;
            Program.Settings.Bim360Connection.ForgeHQClientId = txtBimFolderId.Text;
            // Convert.ToString turns a null Tag into an empty string.
            Program.Settings.Bim360Connection.ForgeHQClientSecret = Program.BuildConnectionString(Convert.ToString(txtTenantId.Tag), EmbeddedDataReader.ReadInt32(12092) != 0, EmbeddedDataReader.ReadInt32(12096) != 0);
        }

        /// <summary>
        /// Records an error when a folder id is entered but no HQ secret has been supplied through
        /// the verify button. For example, "abc" with an empty Tag adds one message that names the
        /// group and button captions. The six controls are then checked by ValidateControls with
        /// each label caption as the display name, and that call's result is returned.
        /// </summary>
        public bool ValidateConfiguration()
        {
            var list = new List<string>();
            if (!string.IsNullOrWhiteSpace(txtBimFolderId.Text.Trim()))
            {
                if (string.IsNullOrWhiteSpace(Convert.ToString(txtTenantId.Tag)))
                {
                    list.Add(string.Format(EmbeddedStringReader.ReadString(37196), grpTestConnection.Text, btnVerifyCredentials.Text));
                }
            }
            // txtBimGlobalAccId is paired with the caption of lblProjectName.
            var tAllControl = new Tuple<Control, string>[6];
            tAllControl[0] = Tuple.Create<Control, string>(txtApiClientId, lblApiClient.Text);
            tAllControl[1] = Tuple.Create<Control, string>(txtApiClientSecret, lblApiClientSecret.Text);
            tAllControl[2] = Tuple.Create<Control, string>(cboServerLocation, lblServerLocation.Text);
            tAllControl[3] = Tuple.Create<Control, string>(cboApiServerLocation, lblApiServerLocation.Text);
            tAllControl[4] = Tuple.Create<Control, string>(nupTimeout, lblTimeout.Text);
            tAllControl[5] = Tuple.Create<Control, string>(txtBimGlobalAccId, lblProjectName.Text);
            return ControlExtensions.ValidateControls(tAllControl, true, list, out list, EmbeddedDataReader.ReadInt32(12132) != 0);
        }

        /// <summary>
        /// Tries the Field login with the API server resolved from the combo box text, then a Glue
        /// login through a Bim360ProjectClient built over TestConnectionClient. Each integration
        /// gets a heading line and a result line, with a blank line between the two, and every line
        /// is joined into one notice. The HQ credentials are not tried here.
        /// </summary>
        public void TestConnection()
        {
            var list = new List<string>();
            list.Add(string.Concat(IntegrationExtensions.Requirements.Bim360Field.RequirementDisplayString(), EmbeddedStringReader.ReadString(37277)));
            var status = FieldClient.TryLogin(txtApiClientId.Text, txtApiClientSecret.Text, EmbeddedDataReader.ReadInt32(12140) != 0, ServiceLocator.Resolve<FieldClient.ApiServerLocation>(cboApiServerLocation.Text));
            list.Add(string.Concat(EmbeddedStringReader.ReadString(35829), status ? EmbeddedStringReader.ReadString(34184) : EmbeddedStringReader.ReadString(37284)));
            list.Add("");
            list.Add(string.Concat(IntegrationExtensions.Requirements.Bim360Glue.RequirementDisplayString(), EmbeddedStringReader.ReadString(37277)));
            Bim360ProjectClient projectClient = new Bim360ProjectClient(new TestConnectionClient(Program.RequestFactory.RequestCreator, txtApiClientId.Text, txtApiClientSecret.Text, txtBimGlobalAccId.Text), LoggerHolder2.Log);
            // The finally block disposes the client even when Login throws; in that case the
            // exception propagates and no notice is shown.
            try
            {
                list.Add(string.Concat(EmbeddedStringReader.ReadString(35829), projectClient.Login(EmbeddedDataReader.ReadInt32(12148) != 0) ? EmbeddedStringReader.ReadString(34184) : EmbeddedStringReader.ReadString(37284)));
            }
            finally
            {
                projectClient?.Dispose();
            }
            MessageDialogs.ShowNotice(string.Join(EmbeddedStringReader.ReadString(14807), list), string.Concat(Text, EmbeddedStringReader.ReadString(37297)));
        }

        /// <summary>
        /// A blank answer leaves Tag and the status text unchanged, so an earlier secret is kept.
        /// </summary>
        private void btnVerifyCredentials_Click(object sender, EventArgs e)
        {
            string text = ControlExtensions.PromptForInput(string.Format(EmbeddedStringReader.ReadString(37330), grpTestConnection.Text), EmbeddedStringReader.ReadString(37423), "");
            if (!string.IsNullOrWhiteSpace(text))
            {
                txtTenantId.Tag = text;
                SetTestConnectionInstructionsLabelText();
            }
        }

        /// <summary>
        /// Clearing the folder id also discards the HQ secret, so ValidateConfiguration stops
        /// asking for one and SaveConfiguration stores the result of an empty input.
        /// </summary>
        private void txtBimFolderId_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtBimFolderId.Text))
            {
                txtTenantId.Tag = "";
                SetTestConnectionInstructionsLabelText();
            }
        }

        /// <summary>
        /// Shows one of two embedded strings, depending on whether Tag holds a non-blank value.
        /// </summary>
        private void SetTestConnectionInstructionsLabelText()
        {
            txtTenantId.Text = !string.IsNullOrWhiteSpace(Convert.ToString(txtTenantId.Tag)) ? EmbeddedStringReader.ReadString(37456) : EmbeddedStringReader.ReadString(37463);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tool tip and is released here; base.Dispose handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout. grpApiCredential holds the credential and server inputs, and
        /// grpTestConnection holds txtBimFolderId, the read-only txtTenantId status box and
        /// btnVerifyCredentials. nupTimeout runs from 30 to 1800 with a default of 120. Several
        /// positions, sizes, names and texts are read from embedded data.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.lblApiClient = new global::System.Windows.Forms.Label();
            this.txtApiClientId = new global::System.Windows.Forms.TextBox();
            this.txtApiClientSecret = new global::System.Windows.Forms.TextBox();
            this.lblApiClientSecret = new global::System.Windows.Forms.Label();
            this.txtTenantId = new global::System.Windows.Forms.TextBox();
            this.btnVerifyCredentials = new global::System.Windows.Forms.Button();
            this.tttProjectName = new global::System.Windows.Forms.ToolTip(this.components);
            this.nupTimeout = new global::System.Windows.Forms.NumericUpDown();
            this.lblTimeout = new global::System.Windows.Forms.Label();
            this.grpTestConnection = new global::System.Windows.Forms.GroupBox();
            this.txtBimFolderId = new global::System.Windows.Forms.TextBox();
            this.lblProjectName = new global::System.Windows.Forms.Label();
            this.txtBimGlobalAccId = new global::System.Windows.Forms.TextBox();
            this.lblServerLocation = new global::System.Windows.Forms.Label();
            this.cboServerLocation = new global::System.Windows.Forms.ComboBox();
            this.cboApiServerLocation = new global::System.Windows.Forms.ComboBox();
            this.lblApiServerLocation = new global::System.Windows.Forms.Label();
            this.grpApiCredential = new global::System.Windows.Forms.GroupBox();
            this.lblTestConnectionInstructions = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)(this.nupTimeout)).BeginInit();
            this.grpTestConnection.SuspendLayout();
            this.grpApiCredential.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblApiClient
            // 
            this.lblApiClient.AutoSize = true;
            this.lblApiClient.Location = new global::System.Drawing.Point(6, 72);
            this.lblApiClient.Name = "lblApiClient";
            this.lblApiClient.Size = new global::System.Drawing.Size(72, 13);
            this.lblApiClient.TabIndex = 4;
            this.lblApiClient.Text = "User Name:";
            // 
            // txtApiClientId
            // 
            this.txtApiClientId.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtApiClientId.Location = new global::System.Drawing.Point(140, 68);
            this.txtApiClientId.Name = "txtApiClientId";
            this.txtApiClientId.Size = new global::System.Drawing.Size(495, 20);
            this.txtApiClientId.TabIndex = 5;
            // 
            // txtApiClientSecret
            // 
            this.txtApiClientSecret.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtApiClientSecret.Location = new global::System.Drawing.Point(140, 94);
            this.txtApiClientSecret.Name = "txtApiClientSecret";
            this.txtApiClientSecret.Size = new global::System.Drawing.Size(495, 20);
            this.txtApiClientSecret.TabIndex = 7;
            this.txtApiClientSecret.UseSystemPasswordChar = true;
            // 
            // lblApiClientSecret
            // 
            this.lblApiClientSecret.Anchor = ((global::System.Windows.Forms.AnchorStyles)(EmbeddedDataReader.ReadInt32(12228)));
            this.lblApiClientSecret.AutoSize = true;
            this.lblApiClientSecret.Location = new global::System.Drawing.Point(6, 97);
            this.lblApiClientSecret.Name = "lblApiClientSecret";
            this.lblApiClientSecret.Size = new global::System.Drawing.Size(107, 13);
            this.lblApiClientSecret.TabIndex = 6;
            this.lblApiClientSecret.Text = "Password:";
            // 
            // txtTenantId
            // 
            this.txtTenantId.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenantId.BorderStyle = ((global::System.Windows.Forms.BorderStyle)(EmbeddedDataReader.ReadInt32(12260)));
            this.txtTenantId.Location = new global::System.Drawing.Point(6, 45);
            this.txtTenantId.Name = "txtTenantId";
            this.txtTenantId.ReadOnly = true;
            this.txtTenantId.Size = new global::System.Drawing.Size(527, 20);
            this.txtTenantId.TabIndex = 3;
            this.txtTenantId.TextAlign = ((global::System.Windows.Forms.HorizontalAlignment)(EmbeddedDataReader.ReadInt32(12288)));
            // 
            // btnVerifyCredentials
            // 
            this.btnVerifyCredentials.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
            this.btnVerifyCredentials.Location = new global::System.Drawing.Point(539, 19);
            this.btnVerifyCredentials.Name = "btnVerifyCredentials";
            this.btnVerifyCredentials.Size = new global::System.Drawing.Size(91, 46);
            this.btnVerifyCredentials.TabIndex = 8;
            this.btnVerifyCredentials.Text = "Verify Client Credentials";
            this.btnVerifyCredentials.UseVisualStyleBackColor = true;
            this.btnVerifyCredentials.Click += new global::System.EventHandler(this.btnVerifyCredentials_Click);
            // 
            // tttProjectName
            // 
            this.tttProjectName.AutomaticDelay = EmbeddedDataReader.ReadInt32(12320);
            this.tttProjectName.AutoPopDelay = EmbeddedDataReader.ReadInt32(12324);
            this.tttProjectName.InitialDelay = EmbeddedDataReader.ReadInt32(12328);
            this.tttProjectName.ReshowDelay = EmbeddedDataReader.ReadInt32(12332);
            // 
            // nupTimeout
            // 
            this.nupTimeout.Location = new global::System.Drawing.Point(140, 121);
            this.nupTimeout.Maximum = new decimal(new int[] {
            1800,
            0,
            0,
            0});
            this.nupTimeout.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nupTimeout.Name = "nupTimeout";
            this.nupTimeout.Size = new global::System.Drawing.Size(119, 20);
            this.nupTimeout.TabIndex = 11;
            this.tttProjectName.SetToolTip(this.nupTimeout, EmbeddedStringReader.ReadString(37820));
            this.nupTimeout.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new global::System.Drawing.Point(6, 123);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new global::System.Drawing.Size(72, 13);
            this.lblTimeout.TabIndex = 10;
            this.lblTimeout.Text = "Request Timeout:";
            this.tttProjectName.SetToolTip(this.lblTimeout, EmbeddedStringReader.ReadString(37820));
            // 
            // grpTestConnection
            // 
            this.grpTestConnection.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.grpTestConnection.Controls.Add(this.txtTenantId);
            this.grpTestConnection.Controls.Add(this.txtBimFolderId);
            this.grpTestConnection.Controls.Add(this.btnVerifyCredentials);
            this.grpTestConnection.Location = new global::System.Drawing.Point(2, 180);
            this.grpTestConnection.Name = "grpTestConnection";
            this.grpTestConnection.Size = new global::System.Drawing.Size(636, 74);
            this.grpTestConnection.TabIndex = 17;
            this.grpTestConnection.TabStop = false;
            this.grpTestConnection.Text = "BIM 360 HQ";
            this.tttProjectName.SetToolTip(this.grpTestConnection, EmbeddedStringReader.ReadString(38240));
            // 
            // txtBimFolderId
            // 
            this.txtBimFolderId.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtBimFolderId.Location = new global::System.Drawing.Point(6, 19);
            this.txtBimFolderId.Name = "txtBimFolderId";
            this.txtBimFolderId.Size = new global::System.Drawing.Size(527, 20);
            this.txtBimFolderId.TabIndex = 17;
            this.txtBimFolderId.Validated += new global::System.EventHandler(this.txtBimFolderId_Validated);
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new global::System.Drawing.Point(6, 150);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new global::System.Drawing.Size(123, 13);
            this.lblProjectName.TabIndex = 12;
            this.lblProjectName.Text = "Glue Company ID:";
            // 
            // txtBimGlobalAccId
            // 
            this.txtBimGlobalAccId.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtBimGlobalAccId.Location = new global::System.Drawing.Point(140, 147);
            this.txtBimGlobalAccId.Name = "txtBimGlobalAccId";
            this.txtBimGlobalAccId.Size = new global::System.Drawing.Size(495, 20);
            this.txtBimGlobalAccId.TabIndex = 13;
            // 
            // lblServerLocation
            // 
            this.lblServerLocation.AutoSize = true;
            this.lblServerLocation.Location = new global::System.Drawing.Point(EmbeddedDataReader.ReadInt32(12516), EmbeddedDataReader.ReadInt32(12520));
            this.lblServerLocation.Name = EmbeddedStringReader.ReadString(38572);
            this.lblServerLocation.Size = new global::System.Drawing.Size(EmbeddedDataReader.ReadInt32(12524), EmbeddedDataReader.ReadInt32(12528));
            this.lblServerLocation.TabIndex = EmbeddedDataReader.ReadInt32(12532);
            this.lblServerLocation.Text = EmbeddedStringReader.ReadString(38605);
            // 
            // cboServerLocation
            // 
            this.cboServerLocation.DropDownStyle = ((global::System.Windows.Forms.ComboBoxStyle)(EmbeddedDataReader.ReadInt32(12536)));
            this.cboServerLocation.FormattingEnabled = true;
            this.cboServerLocation.Location = new global::System.Drawing.Point(EmbeddedDataReader.ReadInt32(12544), EmbeddedDataReader.ReadInt32(12548));
            this.cboServerLocation.Name = EmbeddedStringReader.ReadString(38638);
            this.cboServerLocation.Size = new global::System.Drawing.Size(EmbeddedDataReader.ReadInt32(12552), EmbeddedDataReader.ReadInt32(12556));
            this.cboServerLocation.Sorted = true;
            this.cboServerLocation.TabIndex = EmbeddedDataReader.ReadInt32(12564);
            // 
            // cboApiServerLocation
            // 
            this.cboApiServerLocation.DropDownStyle = ((global::System.Windows.Forms.ComboBoxStyle)(EmbeddedDataReader.ReadInt32(12568)));
            this.cboApiServerLocation.FormattingEnabled = true;
            this.cboApiServerLocation.Location = new global::System.Drawing.Point(EmbeddedDataReader.ReadInt32(12576), EmbeddedDataReader.ReadInt32(12580));
            this.cboApiServerLocation.Name = EmbeddedStringReader.ReadString(38677);
            this.cboApiServerLocation.Size = new global::System.Drawing.Size(EmbeddedDataReader.ReadInt32(12584), EmbeddedDataReader.ReadInt32(12588));
            this.cboApiServerLocation.Sorted = true;
            this.cboApiServerLocation.TabIndex = EmbeddedDataReader.ReadInt32(12596);
            // 
            // lblApiServerLocation
            // 
            this.lblApiServerLocation.AutoSize = true;
            this.lblApiServerLocation.Location = new global::System.Drawing.Point(EmbeddedDataReader.ReadInt32(12604), EmbeddedDataReader.ReadInt32(12608));
            this.lblApiServerLocation.Name = EmbeddedStringReader.ReadString(38716);
            this.lblApiServerLocation.Size = new global::System.Drawing.Size(EmbeddedDataReader.ReadInt32(12612), EmbeddedDataReader.ReadInt32(12616));
            this.lblApiServerLocation.TabIndex = EmbeddedDataReader.ReadInt32(12620);
            this.lblApiServerLocation.Text = EmbeddedStringReader.ReadString(38749);
            // 
            // grpApiCredential
            // 
            this.grpApiCredential.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.grpApiCredential.Controls.Add(this.lblApiClient);
            this.grpApiCredential.Controls.Add(this.txtApiClientId);
            this.grpApiCredential.Controls.Add(this.txtApiClientSecret);
            this.grpApiCredential.Controls.Add(this.lblApiClientSecret);
            this.grpApiCredential.Controls.Add(this.lblApiServerLocation);
            this.grpApiCredential.Controls.Add(this.cboApiServerLocation);
            this.grpApiCredential.Controls.Add(this.cboServerLocation);
            this.grpApiCredential.Controls.Add(this.lblServerLocation);
            this.grpApiCredential.Controls.Add(this.txtBimGlobalAccId);
            this.grpApiCredential.Controls.Add(this.lblProjectName);
            this.grpApiCredential.Controls.Add(this.lblTimeout);
            this.grpApiCredential.Controls.Add(this.nupTimeout);
            this.grpApiCredential.Location = new global::System.Drawing.Point(2, 2);
            this.grpApiCredential.Name = "grpApiCredential";
            this.grpApiCredential.Size = new global::System.Drawing.Size(636, 174);
            this.grpApiCredential.TabIndex = 16;
            this.grpApiCredential.TabStop = false;
            this.grpApiCredential.Text = "API Credentials";
            // 
            // lblTestConnectionInstructions
            // 
            this.lblTestConnectionInstructions.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblTestConnectionInstructions.AutoSize = true;
            this.lblTestConnectionInstructions.Font = new global::System.Drawing.Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(12660), ((global::System.Drawing.FontStyle)(EmbeddedDataReader.ReadInt32(12664))), ((global::System.Drawing.GraphicsUnit)(EmbeddedDataReader.ReadInt32(12668))), ((byte)(EmbeddedDataReader.ReadInt32(12672))));
            this.lblTestConnectionInstructions.Location = new global::System.Drawing.Point(8, 262);
            this.lblTestConnectionInstructions.Name = "lblTestConnectionInstructions";
            this.lblTestConnectionInstructions.Size = new global::System.Drawing.Size(619, 118);
            this.lblTestConnectionInstructions.TabIndex = 0;
            this.lblTestConnectionInstructions.Text = EmbeddedStringReader.ReadString(38859);
            // 
            // Bim360DataSourceConfiguration
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTestConnectionInstructions);
            this.Controls.Add(this.grpApiCredential);
            this.Controls.Add(this.grpTestConnection);
            this.Name = "Bim360DataSourceConfiguration";
            this.Size = new global::System.Drawing.Size(641, 412);
            ((global::System.ComponentModel.ISupportInitialize)(this.nupTimeout)).EndInit();
            this.grpTestConnection.ResumeLayout(false);
            this.grpTestConnection.PerformLayout();
            this.grpApiCredential.ResumeLayout(false);
            this.grpApiCredential.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
