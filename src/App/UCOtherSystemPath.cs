/*
 * A WinForms user control for choosing an enterprise, one of its sites and a folder through a
 * ProjectsClient, which it exposes as string ids in ProjectId, FolderId and AdditionalData. On
 * load it resolves the enterprise id saved in settings and fills the site list. Connect does the
 * same for an id typed into the text box. The selected site sets SiteId, which Browse passes to a
 * DocumentPickerForm along with the enterprise and current folder, and a confirmed pick stores the
 * new ids. Enterprise is the shared state: RefreshSites and Browse do nothing while it is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;

using SdkEnterprise = FourProjectsAPI.SdkEnterprise;

namespace App
{
    internal sealed class SiteSelector : UserControl, IProjectConnection
    {
        public SiteSelector(ProjectsClient connection)
        {
            InitializeComponent();
            _Connection = connection;
        }

        private ProjectsClient _Connection { get; set; }
        private Guid SiteId { get; set; }
        private SdkEnterprise Enterprise { get; set; }

        /// <summary>
        /// Maps each site id to its name; rebuilt on every refresh and bound to projectComboBox,
        /// which shows the Value and returns the Key of each pair.
        /// </summary>
        private Dictionary<Guid, string> SiteCache { get; set; }

        private void SiteSelector_Load(object sender, EventArgs e)
        {
            AdditionalData = GuidExtensions.ToStringOrDefault(Program.Settings.ViewpointConnection.EnterpriseId, "");
            // When settings hold no enterprise id, Enterprise stays null and the RefreshSites call
            // below returns at once.
            if (!string.IsNullOrEmpty(AdditionalData))
            {
                Enterprise = _Connection.GetEnterprise(GuidExtensions.ParseGuid(AdditionalData, null));
            }
            RefreshSites(null, EventArgs.Empty);
        }

        private void RefreshSites(object sender, EventArgs e)
        {
            if (Enterprise == null)
            {
                return;
            }
            var enterpriseId = Enterprise.GetId();
            txtEnterpriseId.Text = GuidExtensions.ToStringOrDefault(enterpriseId, "");
            // LoadEnterprise fetches the enterprise again and updates the status label, while
            // sites are still listed by the id captured above.
            LoadEnterprise(enterpriseId);
            SiteCache = null;
            // Clearing the binding before rebinding detaches the old dictionary; DisplayMember and
            // ValueMember are set before DataSource so the new binding uses each pair's Value and
            // Key.
            projectComboBox.DataSource = null;
            SiteCache = _Connection.GetSites(enterpriseId).ToDictionary(c => c.GetId(), c => c.GetName());
            projectComboBox.DisplayMember = "Value";
            projectComboBox.ValueMember = "Key";
            projectComboBox.DataSource = new BindingSource(SiteCache, null);
            // The folder path is shown again only when a folder id was stored earlier.
            if (string.IsNullOrEmpty(FolderId))
            {
                return;
            }
            pathTextBox.Text = _Connection.GetDocumentContainerName(GuidExtensions.ParseGuid(FolderId, null));
        }

        private void projectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the default pair is cast instead, so SiteId becomes Guid.Empty.
            var selectedItem = projectComboBox.SelectedItem ?? default(KeyValuePair<Guid, string>);
            SiteId = ((KeyValuePair<Guid, string>)selectedItem).Key;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (Enterprise == null)
            {
                return;
            }
            var connection = _Connection;
            var enterpriseId = Enterprise.GetId();
            var siteId = SiteId;
            var folderId = FolderId;
            Guid? folder = folderId == null ? (Guid?)null : GuidExtensions.ParseGuid(folderId, null);
            using (var picker = new DocumentPickerForm(connection, enterpriseId, siteId, folder))
            {
                if (picker.ShowDialog() == DialogResult.OK)
                {
                    // The folder id comes from SelectedItemId, while ProjectId below comes from
                    // GetSelectedItemId.
                    FolderId = GuidExtensions.ToStringOrDefault(picker.SelectedItemId, "");
                    pathTextBox.Text = picker.SelectedText;
                    ProjectId = GuidExtensions.ToStringOrDefault(picker.GetSelectedItemId(), "");
                    AdditionalData = Enterprise == null ? null : GuidExtensions.ToStringOrDefault(Enterprise.GetId(), "");
                }
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // ShowWarning is handed to ParseGuid as its callback, and a Guid.Empty result stops
            // here with a red status message.
            var enterpriseId = GuidExtensions.ParseGuid(txtEnterpriseId.Text, ShowWarning);
            if (enterpriseId == Guid.Empty)
            {
                Refresh();
                lblStatus.Text = "Enter a valid enterprise id.";
                lblStatus.ForeColor = Color.Red;
                return;
            }
            // If this lookup fails, RefreshSites returns early; otherwise it loads the enterprise
            // again and lists its sites.
            LoadEnterprise(enterpriseId);
            RefreshSites(null, EventArgs.Empty);
        }

        private void LoadEnterprise(Guid enterpriseId)
        {
            // Refresh forces a synchronous repaint, because the lookup below runs on the UI
            // thread.
            Refresh();
            lblStatus.Text = "Connecting...";
            lblStatus.ForeColor = Color.Blue;
            Enterprise = _Connection.GetEnterprise(enterpriseId);
            Refresh();
            if (Enterprise == null)
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = "Enterprise not found.";
                return;
            }
            lblStatus.Text = Enterprise.GetName();
            // The enterprise id is kept as a string in AdditionalData, alongside the folder and
            // project ids.
            AdditionalData = GuidExtensions.ToStringOrDefault(Enterprise.GetId(), "");
        }

        public IIntegrationExtension EndPoint { get; set; }

        internal void Setup_PublishConnection(IIntegrationExtension integration)
        {
            EndPoint = integration;
        }

        public string ProjectId { get; set; }

        public string FolderId { get; set; }

        public string AdditionalData { get; set; }

        /// <summary>
        /// Looks the folder up by FolderId on each call and returns null when the connection finds
        /// no container.
        /// </summary>
        public string GetFolderName()
        {
            var document = _Connection.GetDocumentContainer(GuidExtensions.ParseGuid(FolderId, null));
            if (document == null)
            {
                return null;
            }

            return document.GetName();
        }

        public string GetProjectName()
        {
            var document = _Connection.GetProject(GuidExtensions.ParseGuid(ProjectId, null));
            if (document == null)
            {
                return null;
            }

            return document.GetName();
        }

        /// <summary>
        /// No credential is needed here, so this reports success with no message.
        /// </summary>
        public bool TryGetCredential(out string errorMessage)
        {
            errorMessage = null;
            return true;
        }

        /// <summary>
        /// No references are checked, so this always accepts.
        /// </summary>
        public bool ValidateReferences(MappingDialog mappingDialog, FileSyncForm fileSyncForm)
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The components container can be null, hence the null-conditional call.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        internal static void ShowWarning()
        {
            MessageDialogs.ShowWarning("The enterprise id is not valid: enter it as a GUID.", "Viewpoint");
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gbMain = new GroupBox();
            btnBrowse = new Button();
            pathTextBox = new TextBox();
            lblFolderName = new Label();
            projectComboBox = new ComboBox();
            lblRefresh = new Label();
            lblEnterprise = new Label();
            txtEnterpriseId = new TextBox();
            btnConnect = new Button();
            lblStatusCaption = new Label();
            lblStatus = new Label();
            gbMain.SuspendLayout();
            this.SuspendLayout();
            gbMain.Controls.Add(lblStatus);
            gbMain.Controls.Add(lblStatusCaption);
            gbMain.Controls.Add(btnConnect);
            gbMain.Controls.Add(txtEnterpriseId);
            gbMain.Controls.Add(btnBrowse);
            gbMain.Controls.Add(pathTextBox);
            gbMain.Controls.Add(lblFolderName);
            gbMain.Controls.Add(projectComboBox);
            gbMain.Controls.Add(lblRefresh);
            gbMain.Controls.Add(lblEnterprise);
            gbMain.Dock = DockStyle.Fill;
            gbMain.Location = new Point(0, 0);
            gbMain.Margin = new Padding(3, 4, 3, 4);
            gbMain.Name = "gbMain";
            gbMain.Padding = new Padding(4);
            gbMain.Size = new Size(560, 170);
            gbMain.TabIndex = 0;
            gbMain.TabStop = false;
            gbMain.Text = "Viewpoint";
            btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBrowse.Location = new Point(474, 120);
            btnBrowse.Margin = new Padding(3, 4, 3, 4);
            btnBrowse.Name = "";
            btnBrowse.Size = new Size(75, 25);
            btnBrowse.TabIndex = 8;
            btnBrowse.Text = "Browse...";
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += btnBrowse_Click;
            pathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pathTextBox.BackColor = Color.FromArgb(255, 255, 255);
            pathTextBox.Location = new Point(110, 122);
            pathTextBox.Margin = new Padding(3, 4, 3, 4);
            pathTextBox.Name = "txtPath";
            pathTextBox.ReadOnly = true;
            pathTextBox.Size = new Size(356, 20);
            pathTextBox.TabIndex = 7;
            lblFolderName.AutoSize = true;
            lblFolderName.Location = new Point(10, 125);
            lblFolderName.Margin = new Padding(3, 0, 3, 0);
            lblFolderName.Name = "lblFolderName";
            lblFolderName.Size = new Size(36, 13);
            lblFolderName.TabIndex = 6;
            lblFolderName.Text = "Folder";
            projectComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            projectComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            projectComboBox.FormattingEnabled = true;
            projectComboBox.Location = new Point(110, 88);
            projectComboBox.Margin = new Padding(3, 4, 3, 4);
            projectComboBox.Name = "cbSites";
            projectComboBox.Size = new Size(439, 21);
            projectComboBox.TabIndex = 5;
            projectComboBox.SelectedIndexChanged += projectComboBox_SelectedIndexChanged;
            lblRefresh.AutoSize = true;
            lblRefresh.Cursor = Cursors.Hand;
            lblRefresh.Font = new Font("", 8.25F, FontStyle.Underline, GraphicsUnit.Point, 0);
            lblRefresh.ForeColor = Color.Blue;
            lblRefresh.Location = new Point(10, 92);
            lblRefresh.Margin = new Padding(3, 0, 3, 0);
            lblRefresh.Name = "";
            lblRefresh.Size = new Size(25, 13);
            lblRefresh.TabIndex = 4;
            lblRefresh.Text = "Site";
            lblRefresh.Click += RefreshSites;
            lblEnterprise.AutoSize = true;
            lblEnterprise.Location = new Point(10, 28);
            lblEnterprise.Margin = new Padding(3, 0, 3, 0);
            lblEnterprise.Name = "";
            lblEnterprise.Size = new Size(54, 13);
            lblEnterprise.TabIndex = 0;
            lblEnterprise.Text = "Enterprise";
            txtEnterpriseId.Location = new Point(110, 25);
            txtEnterpriseId.Name = "";
            txtEnterpriseId.Size = new Size(280, 20);
            txtEnterpriseId.TabIndex = 1;
            btnConnect.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnConnect.Location = new Point(396, 23);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new Size(75, 25);
            btnConnect.TabIndex = 2;
            btnConnect.Text = "Connect";
            btnConnect.UseVisualStyleBackColor = true;
            btnConnect.Click += btnConnect_Click;
            lblStatusCaption.AutoSize = true;
            lblStatusCaption.Location = new Point(10, 58);
            lblStatusCaption.Name = "";
            lblStatusCaption.Size = new Size(40, 13);
            lblStatusCaption.TabIndex = 9;
            lblStatusCaption.Text = "Status";
            lblStatus.AutoSize = true;
            lblStatus.ForeColor = Color.Red;
            lblStatus.Location = new Point(110, 58);
            lblStatus.Name = "";
            lblStatus.Size = new Size(0, 13);
            lblStatus.TabIndex = 3;
            lblStatus.Text = "";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbMain);
            Margin = new Padding(3, 4, 3, 4);
            Name = "UCOtherSystemPath";
            Size = new Size(560, 170);
            Load += SiteSelector_Load;
            gbMain.ResumeLayout(false);
            gbMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private GroupBox gbMain;
        private Button btnBrowse;
        internal TextBox pathTextBox;
        private Label lblFolderName;
        private Label lblRefresh;
        internal ComboBox projectComboBox;
        private Label lblEnterprise;
        private TextBox txtEnterpriseId;
        private Button btnConnect;
        private Label lblStatusCaption;
        private Label lblStatus;

        #endregion
    }
}
