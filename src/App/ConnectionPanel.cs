/*
 * A user control for choosing a project from the client's project list and a folder inside it,
 * exposing the chosen IDs through the IProjectConnection properties. The Load event and a click on
 * the refresh label both run LoadProjects, which rebuilds the combo box, and picking an entry
 * stores its key in ProjectId. The browse button opens a folder dialog that starts from FolderId
 * and stores the path and ID the user picks. GetFolderName passes the current project, folder and
 * extra data to the EndPoint extension before reading text back from it, so EndPoint must be set
 * before that call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talnelia._360Sync.Platform.Extension;
using System.Collections.Generic;
using System.Linq;
namespace App
{
    internal sealed class ConnectionPanel : UserControl, IProjectConnection
    {
        private IContainer components;
        private GroupBox groupBox;
        private Label infoLabel;
        private Button browseButton;
        internal ComboBox projectComboBox;
        internal TextBox folderTextBox;
        private Label projectLabel;
        private Label refreshLabel;

        /// <summary>
        /// The client is stored for later project and folder queries; nothing is fetched until the
        /// Load event runs.
        /// </summary>
        public ConnectionPanel(BluebeamClient client)
        {
            InitializeComponent();
            this._connection = client;
        }

        private BluebeamClient connection;
        private BluebeamClient _connection
        {
            get { return this.connection; }
            set { this.connection = value; }
        }

        private Dictionary<string, string> projectCache;
        private Dictionary<string, string> _projectCache
        {
            get { return this.projectCache; }
            set { this.projectCache = value; }
        }

        private IIntegrationExtension endPoint;
        private string projectId;
        private string folderId;
        private string additionalData;

        private void ConnectionPanel_Load(object sender, EventArgs e)
        {
            this.LoadProjects(null, EventArgs.Empty);
        }

        private void projectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the dictionary key that LoadProjects binds through ValueMember, so
            // it is null while the combo box has no DataSource.
            this.ProjectId = (string)this.projectComboBox.SelectedValue;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor appear while the folder dialog is being constructed.
            Application.DoEvents();
            long parsedFolderId;
            // A FolderId that is null or not a valid long falls back to a stored default, so the
            // dialog always gets a starting folder.
            long initialFolderId = long.TryParse(this.FolderId, out parsedFolderId) ? parsedFolderId : EmbeddedDataReader.ReadInt32(2584);
            using (FolderBrowserForm3 dialog = new FolderBrowserForm3(this._connection, this.ProjectId, initialFolderId))
            {
                // The cursor is reset before the modal dialog opens, so the user does not see a
                // wait cursor while choosing.
                this.Cursor = Cursors.Default;
                dialog.TitleLabel.Text = string.Format(EmbeddedStringReader.ReadString(13066), this.groupBox.Text);

                // The path and FolderId change only on the expected dialog result; otherwise the
                // previous folder is kept.
                if (dialog.ShowDialog(this) == (DialogResult)EmbeddedDataReader.ReadInt32(2588))
                {
                    this.folderTextBox.Text = dialog.SelectedPath;
                    long selectedFolderId = dialog.SelectedFolderId;
                    this.FolderId = selectedFolderId.ToString();
                }
            }
        }

        private void LoadProjects(object sender, EventArgs e)
        {
            // The ID is saved before the rebind because clearing and resetting DataSource can
            // raise SelectedIndexChanged, which overwrites ProjectId.
            string savedProjectId = this.ProjectId;
            this._projectCache = null;
            this.projectComboBox.DataSource = null;
            // Projects are sorted by name and keyed by ID; ToDictionary throws if two projects
            // share an ID.
            this._projectCache = this._connection.GetProjects()
                .OrderBy(project => project.Name)
                .ToDictionary(project => project.Id,
                              project => project.Name);
            this.projectComboBox.DisplayMember = EmbeddedStringReader.ReadString(288);
            this.projectComboBox.ValueMember = EmbeddedStringReader.ReadString(281);
            this.projectComboBox.DataSource = new BindingSource(this._projectCache, null);
            // This restores the earlier choice after a refresh, and on first load there is no
            // earlier choice to restore.
            if (savedProjectId != null)
                this.projectComboBox.SelectedValue = savedProjectId;
        }

        public IIntegrationExtension EndPoint
        {
            get { return this.endPoint; }
            set { this.endPoint = value; }
        }

        /// <summary>
        /// Integration reads and writes the same field as EndPoint.
        /// </summary>
        internal IIntegrationExtension Integration
        {
            get { return this.EndPoint; }
            set { this.EndPoint = value; }
        }

        public string ProjectId
        {
            get { return this.projectId; }
            set { this.projectId = value; }
        }

        public string FolderId
        {
            get { return this.folderId; }
            set { this.folderId = value; }
        }

        public string AdditionalData
        {
            get { return this.additionalData; }
            set { this.additionalData = value; }
        }

        public string GetProjectName()
        {
            // The project is fetched from the client on each call rather than taken from the
            // cached names.
            return this._connection.GetProject(this.ProjectId).Name;
        }

        public string GetFolderName()
        {
            BluebeamClient client = this._connection;
            long userId = this._connection.GetCurrentUser().Id;
            IntegrationConnection integrationConnection = client.CreateConnection(userId.ToString());
            IIntegrationExtension extension = this.EndPoint;
            IntegrationConnection[] connections = new IntegrationConnection[EmbeddedDataReader.ReadInt32(2592)];
            connections[EmbeddedDataReader.ReadInt32(2596)] = integrationConnection;
            // SynchronizeItems receives a connection built for the current user and runs before
            // ReadText, so a null EndPoint fails here.
            extension.SynchronizeItems(connections,
                this.ProjectId, this.FolderId, this.AdditionalData, EmbeddedDataReader.ReadInt32(2600) != 0, null);
            return this.EndPoint.ReadText(this.FolderId);
        }

        public bool ValidateReferences(MappingDialog mappingDialog, FileSyncForm fileSyncForm)
        {
            // The method returns true without looking at either argument.
            return true;
        }

        public bool TryGetCredential(out string credential)
        {
            credential = "";
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox = new GroupBox();
            this.browseButton = new Button();
            this.infoLabel = new Label();
            this.folderTextBox = new TextBox();
            this.projectComboBox = new ComboBox();
            this.projectLabel = new Label();
            this.refreshLabel = new Label();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            this.groupBox.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(2612);
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = EmbeddedStringReader.ReadString(13740);
            this.groupBox.Size = new System.Drawing.Size(0x17f, 0xbf);
            this.groupBox.Text = EmbeddedStringReader.ReadString(13773);
            this.groupBox.Padding = new Padding(0xa, 5, 0xa, 5);
            this.groupBox.TabIndex = EmbeddedDataReader.ReadInt32(2648);
            this.groupBox.TabStop = EmbeddedDataReader.ReadInt32(2652) != 0;
            this.groupBox.Controls.Add(this.browseButton);
            this.groupBox.Controls.Add(this.infoLabel);
            this.groupBox.Controls.Add(this.folderTextBox);
            this.groupBox.Controls.Add(this.projectComboBox);
            this.groupBox.Controls.Add(this.projectLabel);
            this.groupBox.Controls.Add(this.refreshLabel);
            this.browseButton.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(2656);
            this.browseButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(2660), EmbeddedDataReader.ReadInt32(2664));
            this.browseButton.Size = new System.Drawing.Size(0x18, 0x18);
            this.browseButton.Name = EmbeddedStringReader.ReadString(13790);
            this.browseButton.TabIndex = EmbeddedDataReader.ReadInt32(2676);
            this.browseButton.Text = EmbeddedStringReader.ReadString(533);
            this.browseButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(2680) != 0;
            this.browseButton.Click += new EventHandler(this.browseButton_Click);
            this.infoLabel.AutoSize = EmbeddedDataReader.ReadInt32(2684) != 0;
            this.infoLabel.Location = new System.Drawing.Point(0xA, 0x5E);
            this.infoLabel.Size = new System.Drawing.Size(0x14, 0x14);
            this.infoLabel.Name = EmbeddedStringReader.ReadString(13843);
            this.infoLabel.TabIndex = EmbeddedDataReader.ReadInt32(2704);
            this.infoLabel.Text = EmbeddedStringReader.ReadString(13884);
            this.folderTextBox.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(2708);
            this.folderTextBox.BackColor = Color.FromArgb(EmbeddedDataReader.ReadInt32(2712), EmbeddedDataReader.ReadInt32(2716), EmbeddedDataReader.ReadInt32(2720));
            this.folderTextBox.Location = new System.Drawing.Point(0x50, 0x31);
            this.folderTextBox.Size = new System.Drawing.Size(0x124, 0x17);
            this.folderTextBox.Name = EmbeddedStringReader.ReadString(13913);
            this.folderTextBox.ReadOnly = EmbeddedDataReader.ReadInt32(2732) != 0;
            this.folderTextBox.TabIndex = EmbeddedDataReader.ReadInt32(2744);
            this.projectComboBox.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(2748);
            this.projectComboBox.DropDownStyle = (ComboBoxStyle)EmbeddedDataReader.ReadInt32(2752);
            this.projectComboBox.FormattingEnabled = EmbeddedDataReader.ReadInt32(2756) != 0;
            this.projectComboBox.Location = new System.Drawing.Point(0x50, 0x5B);
            this.projectComboBox.Size = new System.Drawing.Size(0x124, 0x18);
            this.projectComboBox.Name = EmbeddedStringReader.ReadString(13956);
            this.projectComboBox.TabIndex = EmbeddedDataReader.ReadInt32(2776);
            this.projectComboBox.SelectedIndexChanged += new EventHandler(this.projectComboBox_SelectedIndexChanged);
            this.projectLabel.AutoSize = EmbeddedDataReader.ReadInt32(2780) != 0;
            this.projectLabel.Location = new System.Drawing.Point(0xA, 0x34);
            this.projectLabel.Size = new System.Drawing.Size(0x18, 0x10);
            this.projectLabel.Name = EmbeddedStringReader.ReadString(14003);
            this.projectLabel.TabIndex = EmbeddedDataReader.ReadInt32(2800);
            this.projectLabel.Text = EmbeddedStringReader.ReadString(632);
            this.refreshLabel.AutoSize = EmbeddedDataReader.ReadInt32(2804) != 0;
            this.refreshLabel.Cursor = Cursors.Hand;
            this.refreshLabel.Location = new System.Drawing.Point(0x5C, 0x3);
            this.refreshLabel.Size = new System.Drawing.Size(0x118, 0x2c);
            this.refreshLabel.Font = new Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(2808), (FontStyle)EmbeddedDataReader.ReadInt32(2812), (GraphicsUnit)EmbeddedDataReader.ReadInt32(2816), (byte)EmbeddedDataReader.ReadInt32(2820));
            this.refreshLabel.ForeColor = SystemColors.HotTrack;
            this.refreshLabel.Name = EmbeddedStringReader.ReadString(729);
            this.refreshLabel.TabIndex = EmbeddedDataReader.ReadInt32(2840);
            this.refreshLabel.Text = EmbeddedStringReader.ReadString(752);
            this.refreshLabel.Click += new EventHandler(this.LoadProjects);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(2852);
            this.Controls.Add(this.groupBox);
            this.Name = EmbeddedStringReader.ReadString(14042);
            this.Size = new System.Drawing.Size(0x17f, 0xbf);
            this.Load += new EventHandler(this.ConnectionPanel_Load);
            this.groupBox.ResumeLayout(EmbeddedDataReader.ReadInt32(2864) != 0);
            this.groupBox.PerformLayout();
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(2868) != 0);
        }
    }
}
