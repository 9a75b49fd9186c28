using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SharePoint.Client;

namespace App
{
    /// <summary>Picks a SharePoint site (from the site search) and a folder of it, for SharePointIntegration.Connect.</summary>
    internal sealed class FolderPickerControl2 : UserControl, IProjectConnection
    {
        public FolderPickerControl2(SharePointClient client)
        {
            InitializeComponent();
            _Client = client;
        }

        private SharePointClient _Client { get; set; }

        private string _FolderName { get; set; }

        public SharePointIntegration Integration { get; set; }

        public IIntegrationExtension EndPoint { get; set; }

        public string ProjectId { get; set; }

        public string FolderId { get; set; }

        public string AdditionalData { get; set; }

        private void FolderPickerControl2_Load(object sender, EventArgs e)
        {
            RefreshSites(null, EventArgs.Empty);
        }

        private void RefreshSites(object sender, EventArgs e)
        {
            try
            {
                Dictionary<string, string> sites = _Client.GetWebProperties();
                siteComboBox.SelectedIndexChanged -= siteComboBox_SelectedIndexChanged;
                siteComboBox.DataSource = null;
                siteComboBox.DisplayMember = "Key";
                siteComboBox.ValueMember = "Value";
                siteComboBox.DataSource = new BindingSource(sites, null);
                siteComboBox.SelectedIndexChanged += siteComboBox_SelectedIndexChanged;
                KeyValuePair<string, string> current = sites.FirstOrDefault(s => !string.IsNullOrEmpty(s.Value) && string.Equals(s.Value, ProjectId, StringComparison.OrdinalIgnoreCase));
                if (current.Value != null)
                {
                    siteComboBox.SelectedValue = current.Value;
                }
                else
                {
                    siteComboBox.SelectedIndex = -1;
                }
                LoadSite();
                if (!string.IsNullOrEmpty(FolderId))
                {
                    pathTextBox.Text = GetFolderName();
                }
            }
            catch (Exception ex)
            {
                MessageDialogs.ShowError(ex.Message, "SharePoint");
            }
        }

        private void siteComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string url = siteComboBox.SelectedValue as string;
            if (string.Equals(url, ProjectId, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            ProjectId = url;
            FolderId = null;
            _FolderName = null;
            pathTextBox.Text = "";
            try
            {
                LoadSite();
            }
            catch (Exception ex)
            {
                MessageDialogs.ShowError(ex.Message, "SharePoint");
            }
        }

        /// <summary>Opens the chosen site and lists its top folders (its libraries).</summary>
        private void LoadSite()
        {
            folderTree.Nodes.Clear();
            if (string.IsNullOrEmpty(ProjectId))
            {
                return;
            }
            _Client.InitializeContext(ProjectId);
            Web web = _Client.Web;
            _Client.LoadWebContents(web, false, true);
            AddFolderNodes(folderTree.Nodes, web.Folders);
        }

        private void AddFolderNodes(TreeNodeCollection nodes, IEnumerable<Folder> folders)
        {
            List<Folder> list = folders.ToList();
            SharePointClient.LoadFolderListItems(list, _Client.Context);
            foreach (Folder folder in list.Where(SharePointClient.IsFolder))
            {
                TreeNode node = nodes.Add(folder.Name);
                node.Tag = folder;
                node.Nodes.Add(new TreeNode());
            }
        }

        private void folderTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            Folder folder = e.Node.Tag as Folder;
            if (folder == null || (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null && e.Node.Nodes[0].Text.Length == 0) == false)
            {
                return;
            }
            e.Node.Nodes.Clear();
            if (_Client.LoadFolderContents(folder, _Client.Context, true, false))
            {
                AddFolderNodes(e.Node.Nodes, folder.Folders);
            }
        }

        private void folderTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Folder folder = e.Node.Tag as Folder;
            if (folder == null)
            {
                return;
            }
            FolderId = folder.UniqueId.ToString();
            _FolderName = folder.Name;
            pathTextBox.Text = folder.ServerRelativeUrl;
        }

        public string GetProjectName()
        {
            if (string.IsNullOrEmpty(ProjectId))
            {
                return null;
            }
            if (_Client.Web == null || !string.Equals(_Client.Web.Url, ProjectId.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
            {
                _Client.InitializeContext(ProjectId);
            }
            return _Client.Web.Title;
        }

        public string GetFolderName()
        {
            if (_FolderName != null)
            {
                return _FolderName;
            }
            Guid id;
            if (string.IsNullOrEmpty(ProjectId) || !Guid.TryParse(FolderId, out id))
            {
                return null;
            }
            if (_Client.Web == null || !string.Equals(_Client.Web.Url, ProjectId.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
            {
                _Client.InitializeContext(ProjectId);
            }
            try
            {
                Folder folder = _Client.Web.GetFolderById(id);
                SharePointClient.LoadAndExecute(folder, _Client.Context);
                _FolderName = folder.Name;
            }
            catch (ServerException)
            {
                return null;
            }
            return _FolderName;
        }

        public bool ValidateReferences(MappingDialog mappingDialog, FileSyncForm fileSyncForm)
        {
            return true;
        }

        public bool TryGetCredential(out string credential)
        {
            credential = null;
            if (string.IsNullOrEmpty(ProjectId) || string.IsNullOrEmpty(FolderId))
            {
                credential = "Select a SharePoint site and folder.";
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gbMain = new GroupBox();
            lblSite = new Label();
            siteComboBox = new ComboBox();
            lblRefresh = new Label();
            folderTree = new TreeView();
            lblFolder = new Label();
            pathTextBox = new TextBox();
            gbMain.SuspendLayout();
            this.SuspendLayout();
            gbMain.Controls.Add(pathTextBox);
            gbMain.Controls.Add(lblFolder);
            gbMain.Controls.Add(folderTree);
            gbMain.Controls.Add(lblRefresh);
            gbMain.Controls.Add(siteComboBox);
            gbMain.Controls.Add(lblSite);
            gbMain.Dock = DockStyle.Fill;
            gbMain.Location = new Point(0, 0);
            gbMain.Name = "gbMain";
            gbMain.Size = new Size(560, 300);
            gbMain.TabIndex = 0;
            gbMain.TabStop = false;
            gbMain.Text = "SharePoint";
            lblSite.AutoSize = true;
            lblSite.Location = new Point(10, 28);
            lblSite.Name = "lblSite";
            lblSite.Size = new Size(25, 13);
            lblSite.TabIndex = 0;
            lblSite.Text = "Site";
            siteComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            siteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            siteComboBox.FormattingEnabled = true;
            siteComboBox.Location = new Point(110, 25);
            siteComboBox.Name = "cbSites";
            siteComboBox.Size = new Size(380, 21);
            siteComboBox.TabIndex = 1;
            siteComboBox.SelectedIndexChanged += siteComboBox_SelectedIndexChanged;
            lblRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblRefresh.AutoSize = true;
            lblRefresh.Cursor = Cursors.Hand;
            lblRefresh.ForeColor = Color.Blue;
            lblRefresh.Location = new Point(500, 28);
            lblRefresh.Name = "lblRefresh";
            lblRefresh.Size = new Size(44, 13);
            lblRefresh.TabIndex = 2;
            lblRefresh.Text = "Refresh";
            lblRefresh.Click += RefreshSites;
            folderTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            folderTree.HideSelection = false;
            folderTree.Location = new Point(110, 55);
            folderTree.Name = "tvFolders";
            folderTree.Size = new Size(439, 200);
            folderTree.TabIndex = 3;
            folderTree.BeforeExpand += folderTree_BeforeExpand;
            folderTree.AfterSelect += folderTree_AfterSelect;
            lblFolder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblFolder.AutoSize = true;
            lblFolder.Location = new Point(10, 268);
            lblFolder.Name = "lblFolder";
            lblFolder.Size = new Size(36, 13);
            lblFolder.TabIndex = 4;
            lblFolder.Text = "Folder";
            pathTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pathTextBox.Location = new Point(110, 265);
            pathTextBox.Name = "txtPath";
            pathTextBox.ReadOnly = true;
            pathTextBox.Size = new Size(439, 20);
            pathTextBox.TabIndex = 5;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbMain);
            Name = "FolderPickerControl2";
            Size = new Size(560, 300);
            Load += FolderPickerControl2_Load;
            gbMain.ResumeLayout(false);
            gbMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private GroupBox gbMain;
        private Label lblSite;
        internal ComboBox siteComboBox;
        private Label lblRefresh;
        private TreeView folderTree;
        private Label lblFolder;
        internal TextBox pathTextBox;
    }
}
