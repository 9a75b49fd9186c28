/*
 * Lets the user pick a project from a combo box and then a folder or model from a tree, and keeps
 * the choice in ProjectId, FolderId and AdditionalData (the model id). The project list is loaded
 * once, on the first construction, into a static DataTable through the static session. Each
 * project's folder data is fetched on demand and kept in a static dictionary shared by every
 * instance. The Load handler restores a stored choice before it wires the change handlers.
 * GetFolderName, GetProjectName and TryGetCredential then report on whatever ids are set.
 */
using Talnelia.Bim360.Glue.Dto.Response.V1;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace App
{

    sealed class BimFolderBrowser: 
        UserControl,IProjectConnection
    {

        /// <summary>
        /// Details of the project most recently resolved by EnsureProjectInfo; it stays null until
        /// then, or if the session returns none.
        /// </summary>
        Talnelia.Bim360.Glue.Dto.Response.V1.ProjectInfoResponseDto_V1 projectInfo;
        /// <summary>
        /// Static and keyed by project id, so every instance reuses folder data already fetched for
        /// a project.
        /// </summary>
        static Dictionary<string ,ProjectInfoResponseDto_V1> projectCache;
        /// <summary>
        /// Static project list with one column for the id and one for the name; its first row is an
        /// empty pair, which gives the combo a blank choice.
        /// </summary>
        static DataTable projectTable;

        IIntegrationExtension endPoint;
        string projectId , folderId, additionalData;
        /// <summary>
        /// Static and overwritten by every constructor, so LoadProjects and EnsureProjectInfo use
        /// the session passed to the latest instance.
        /// </summary>
        static IGlueSession session;

        public BimFolderBrowser(IGlueSession glueSession)
        {
            InitializeComponent();
            session = glueSession;
            // The null check makes LoadProjects run only once per process; later instances bind to
            // the same table even when given another session.
            if (projectCache == null)
            {
                projectCache = new Dictionary<string, ProjectInfoResponseDto_V1>();
                LoadProjects();
            }
            // Each instance gets its own view over the shared table, with an empty row filter (so
            // all current rows) and a stored sort expression.
            projectComboBox.DataSource = new DataView(projectTable , string.Empty , EmbeddedStringReader.ReadString(18809), DataViewRowState.CurrentRows);
            // These column names must match the ones LoadProjects creates (18530 for the name,
            // 14840 for the id), or binding fails.
            projectComboBox.DisplayMember = EmbeddedStringReader.ReadString(18530);
            projectComboBox.ValueMember = EmbeddedStringReader.ReadString(14840);
        }

        #region events handlers

        void BimFolderBrowser_Load(object sender , EventArgs e)
        {
            // Clearing first leaves the blank row selected when no project is stored.
            projectComboBox.SelectedValue = string.Empty;
            if (!string.IsNullOrEmpty(ProjectId))
            {
                projectComboBox.SelectedValue = ProjectId;
                ReloadFolders();
                SelectCurrentNode();
                // The checkbox is set before CheckedChanged is wired, so restoring it shows no
                // confirmation dialog.
                createFolderCheckBox.Checked = Bim360Connector.IsEmptyId(AdditionalData);
            }
            // Handlers are attached only after the restore, so the programmatic selection above
            // does not trigger ReloadFolders or SelectCurrentNode again.
            projectComboBox.SelectedValueChanged+=new EventHandler(projectComboBox_SelectedValueChanged);
            projectComboBox.SelectionChangeCommitted+=new EventHandler(projectComboBox_SelectionChangeCommitted);
            createFolderCheckBox.CheckedChanged+=new EventHandler(createFolderCheckBox_CheckedChanged);
        }

        #endregion

        #region public props

        public IIntegrationExtension EndPoint
        {
            get => endPoint;
            set => endPoint = value;
        }

        public string ProjectId
        {
            get => projectId;
            set => projectId = value;
        }

        public string FolderId
        {
            get => folderId;
            set => folderId = value;
        }

        public string AdditionalData
        {
            get => additionalData;
            set => additionalData = value;
        }
        
        #endregion
        #region public methods

        internal void Initialize(IIntegrationExtension integration)
        {
            EndPoint = integration;
        }

        public string GetProjectName()
        {
            // Returns the name from the first row whose id matches ProjectId, with the ignore-case
            // flag read from stored data, or null if no row matches.
            return projectTable.AsEnumerable().Where(IsCurrentProjectRow).Select(row => Convert.ToString(row[EmbeddedStringReader.ReadString(18530)])).FirstOrDefault();
        }

        public string GetFolderName()
        {
            // With a model id set, the model's path is resolved, and a null path becomes "";
            // otherwise the folder path is resolved, also with null mapped to "".
            EnsureProjectInfo();
            string path;
            if (!Bim360Connector.IsEmptyId(AdditionalData))
            {
                path = Bim360Connector.ResolveFolderPath(projectInfo, AdditionalData, EmbeddedDataReader.ReadInt32(6156) != 0).Item1;
                if (path == null)
                {
                    return "";
                }
            }
            else
            {
                path = Bim360Connector.ResolveFolderPath(projectInfo , FolderId, EmbeddedDataReader.ReadInt32(6160) != 0).Item1 ?? "";
            }
            return path;
        }

        /// <summary>
        /// Both arguments are ignored; the result is a fixed stored flag.
        /// </summary>
        public bool ValidateReferences(MappingDialog mappingDialog
            , FileSyncForm fileSyncForm) => EmbeddedDataReader.ReadInt32(6164) != 0;

        /// <summary>
        /// Collects one message per required field that is empty and joins them into message. The
        /// project id is always checked, and AdditionalData only when the create-folder box is
        /// unchecked. The result compares the number of messages with a stored count.
        /// </summary>
        public bool TryGetCredential(out string message)
        {
            ResolvedPath missing;
            // Assigning the struct's only field makes it definitely assigned, which passing it by
            // ref requires.
            missing.Segments = new List<string>();
            AddIfMissing(EmbeddedStringReader.ReadString(15033), ProjectId, ref missing);

            if (!createFolderCheckBox.Checked)
                AddIfMissing(EmbeddedStringReader.ReadString(15344), AdditionalData, ref missing);

            message = string.Join(EmbeddedStringReader.ReadString(14807), missing.Segments);

            return missing.Segments.Count == EmbeddedDataReader.ReadInt32(6168);
        }
        #endregion

        void folderTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes added without a tag yield null here, so both ids become null.
            TreeItemTag tag = GetTag(e.Node);
            FolderId = tag?.FolderId;
            AdditionalData = tag?.ModelId;
        }
        void ReloadFolders()
        {
            // ProjectId is taken from the combo first because EnsureProjectInfo keys on it; the
            // blank row gives an empty id.
            ProjectId = Convert.ToString(projectComboBox.SelectedValue);
            // May clear FolderId and AdditionalData when the project differs from the cached one.
            EnsureProjectInfo();
            folderTreeView.Nodes.Clear();
            if (projectInfo != null)
            {
                AddFolderNodes(projectInfo.Folders, null);
                folderTreeView.ExpandAll();
            }
        }
        void SelectCurrentNode()
        {
            // The model predicate is used when a model id is stored, otherwise the folder
            // predicate. The first match from a depth-first search is selected, scrolled into view
            // and focused.
            System.Predicate<TreeNode> match;
            if (Bim360Connector.IsEmptyId(AdditionalData))
            {
                match = new Predicate<TreeNode>(MatchesFolder);
            }
            else
            {
                match = new Predicate<TreeNode>(MatchesModel);
            }
            TreeNode found = FindNode(match, null);
            if (found != null)
            {
                folderTreeView.SelectedNode = found;
                found.EnsureVisible();
                folderTreeView.HideSelection = EmbeddedDataReader.ReadInt32(6172) != 0;
                folderTreeView.Focus();
            }
        }
        /// <summary>
        /// Mirrors the folder hierarchy recursively. Items with a stored status value are skipped.
        /// An item is also skipped, children included, when its type matches the folder type string
        /// and its lowercased name equals a stored string; both conditions must hold.
        /// </summary>
        void AddFolderNodes(List<Talnelia.Bim360.Glue.Dto.Response.V1.FolderNode> folders
            , TreeNode parentNode = null)
        {
            foreach (Talnelia.Bim360.Glue.Dto.Response.V1.FolderNode folderNode in folders)
            {
                if (folderNode.Status == EmbeddedDataReader.ReadInt32(6176))
                {
                    continue;
                }

                if (
                   string.Compare(folderNode.Type, EmbeddedStringReader.ReadString(18832), EmbeddedDataReader.ReadInt32(6180) != 0) != 0 || folderNode.Name.ToLower() != EmbeddedStringReader.ReadString(18845))
                {
                    int imageIndex = EmbeddedDataReader.ReadInt32(6184);
                    TreeItemTag tag = null;

                    // Lowercased so the comparisons below are against lowercase type strings.
                    string type = folderNode.Type.ToLower();
                    if (type == EmbeddedStringReader.ReadString(18832))
                    {
                        imageIndex = EmbeddedDataReader.ReadInt32(6188);
                        tag = new TreeItemTag { Type = GlueObjectType.Folder, FolderId = folderNode.Id };
                    }
                    else if (type == EmbeddedStringReader.ReadString(18856))
                    {
                        imageIndex = EmbeddedDataReader.ReadInt32(6196);
                        // A model's tag carries its parent id as FolderId, so selecting a model
                        // sets both ids.
                        tag = new TreeItemTag { Type = GlueObjectType.Model, FolderId = folderNode.ParentId, ModelId = folderNode.Id };
                    }

                    // The node key is the item id and the same image is used selected or not; a
                    // null parent adds the node at root level.
                    TreeNode treeNode = (parentNode != null ? parentNode.Nodes : folderTreeView.Nodes).Add(folderNode.Id, folderNode.Name, imageIndex, imageIndex);
                    treeNode.Tag = tag;
                    // A null Children list ends the recursion for this branch.
                    if (folderNode.Children != null)
                    {
                        AddFolderNodes(folderNode.Children, treeNode);
                    }
                }
            }
        }
        #region static methods

        /// <summary>
        /// Builds the table from the session's ProjectList after loading all projects with a stored
        /// argument. Dictionary keys are unique, so the only duplicate-prone id is the leading
        /// blank row.
        /// </summary>
        static void LoadProjects()
        {
            session.LoadAllProjects(EmbeddedDataReader.ReadInt32(6204));
            Dictionary<string, string> projects = session.ProjectList;
            projectTable = new DataTable();
            projectTable.Columns.Add(EmbeddedStringReader.ReadString(14840) , typeof(string));
            projectTable.Columns.Add(EmbeddedStringReader.ReadString(18530), typeof(string));
            projectTable.Rows.Add(string.Empty, string.Empty);
            foreach (KeyValuePair<string, string> keyValuePair in projects)
            {
                projectTable.Rows.Add(keyValuePair.Key, keyValuePair.Value);
            }
        }
        /// <summary>
        /// Pre-order depth-first search. A null start searches the root nodes without testing a
        /// node itself; the result is the first match, or null.
        /// </summary>
        System.Windows.Forms.TreeNode FindNode(System.Predicate<TreeNode> predicate , TreeNode startNode = null)
        {
            if (startNode != null)
            {
                if (predicate(startNode))
                {
                    return startNode;
                }
            }

            foreach (TreeNode node in (startNode != null ? startNode.Nodes : folderTreeView.Nodes))
            {
                TreeNode found = FindNode(predicate, node);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// When the cached info belongs to another project, the folder and model ids are cleared so
        /// an old selection does not carry into the new project. On a cache miss the session is
        /// authorised for the project, and its ProjectInfo, even if null, is cached.
        /// </summary>
        void EnsureProjectInfo()
        {
            if (projectInfo != null)
            {
                if (string.Compare(projectInfo.Id, ProjectId, EmbeddedDataReader.ReadInt32(6232) != 0) != 0)
                {
                    FolderId = "";
                    AdditionalData = "";
                }
            }
            if (!projectCache.TryGetValue(ProjectId, out projectInfo))
            {
                session.SetAuthorizationToken(ProjectId);
                projectInfo = session.ProjectInfo;
                // Add cannot hit a duplicate here because TryGetValue has just missed on the same
                // key.
                projectCache.Add(ProjectId, projectInfo);
            }
        }
 
        static TreeItemTag GetTag(TreeNode node)
        {
            // A direct cast: an empty Tag gives null, and any other type throws
            // InvalidCastException.
            return (TreeItemTag)node.Tag;
        }

        #region setup ui
        void createFolderCheckBox_CheckedChanged(object sender
            , EventArgs e)
        {
            // Only checking asks for confirmation, with the extension name in the message; if the
            // user declines, Checked is reset to a stored value. Unchecking is not confirmed.
            if (createFolderCheckBox.Checked)
            {
                if (!MessageDialogs.Confirm(string.Format(EmbeddedStringReader.ReadString(18867), new Bim360Connector().ExtensionName), EmbeddedStringReader.ReadString(14778)))
                {
                    createFolderCheckBox.Checked = EmbeddedDataReader.ReadInt32(6236) != 0;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; AfterSelect and Load are wired here, while the combo and checkbox
        /// handlers wait for Load.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::App.BimFolderBrowser));
            this.groupBox = new global::System.Windows.Forms.GroupBox();
            this.projectComboBox = new global::System.Windows.Forms.ComboBox();
            this.projectLabel = new global::System.Windows.Forms.Label();
            this.folderTreeView = new global::System.Windows.Forms.TreeView();
            this.folderImageList = new global::System.Windows.Forms.ImageList(this.components);
            this.folderLabel = new global::System.Windows.Forms.Label();
            this.createFolderCheckBox = new global::System.Windows.Forms.CheckBox();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.createFolderCheckBox);
            this.groupBox.Controls.Add(this.folderTreeView);
            this.groupBox.Controls.Add(this.projectComboBox);
            this.groupBox.Controls.Add(this.projectLabel);
            this.groupBox.Controls.Add(this.folderLabel);
            this.groupBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new global::System.Drawing.Point(3, 3);
            this.groupBox.Margin = new global::System.Windows.Forms.Padding(15, 60, 15, 60);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new global::System.Windows.Forms.Padding(15, 30, 15, 30);
            this.groupBox.Size = new global::System.Drawing.Size(358, 390);
            this.groupBox.TabIndex = 31;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Choose where you want to sync the design to";
            // 
            // projectComboBox
            // 
            this.projectComboBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.projectComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.projectComboBox.FormattingEnabled = true;
            this.projectComboBox.Location = new global::System.Drawing.Point(18, 53);
            this.projectComboBox.Margin = new global::System.Windows.Forms.Padding(3, 3, 3, 6);
            this.projectComboBox.Name = "projectComboBox";
            this.projectComboBox.Size = new global::System.Drawing.Size(322, 23);
            this.projectComboBox.TabIndex = 3;
            // 
            // projectLabel
            // 
            this.projectLabel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.projectLabel.AutoSize = EmbeddedDataReader.ReadInt32(6352) != 0;
            this.projectLabel.Location = new global::System.Drawing.Point(18, 25);
            this.projectLabel.Margin = new global::System.Windows.Forms.Padding(3, 3, 3, 6);
            this.projectLabel.Name = "projectLabel";
            this.projectLabel.Size = new global::System.Drawing.Size(322, 15);
            this.projectLabel.TabIndex = 2;
            this.projectLabel.Text = "Project:";
            // 
            // folderTreeView
            // 
            this.folderTreeView.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.folderTreeView.ImageIndex = 0;
            this.folderTreeView.ImageList = this.folderImageList;
            this.folderTreeView.Location = new global::System.Drawing.Point(18, 128);
            this.folderTreeView.Margin = new global::System.Windows.Forms.Padding(3, 3, 3, 6);
            this.folderTreeView.Name = "folderTreeView";
            this.folderTreeView.SelectedImageIndex = 0;
            this.folderTreeView.Size = new global::System.Drawing.Size(322, 212);
            this.folderTreeView.TabIndex = 2;
            this.folderTreeView.AfterSelect += new global::System.Windows.Forms.TreeViewEventHandler(this.folderTreeView_AfterSelect);
            // 
            // folderImageList
            // 
            this.folderImageList.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("folderImageList.ImageStream")));
            this.folderImageList.TransparentColor = global::System.Drawing.Color.Transparent;
            this.folderImageList.Images.SetKeyName(0, "FolderClosed.bmp");
            this.folderImageList.Images.SetKeyName(1, "Folder-Write.bmp");
            // 
            // folderLabel
            // 
            this.folderLabel.Location = new global::System.Drawing.Point(18, 107);
            this.folderLabel.Margin = new global::System.Windows.Forms.Padding(3, 3, 3, 6);
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Size = new global::System.Drawing.Size(322, 15);
            this.folderLabel.TabIndex = 4;
            this.folderLabel.Text = "Or folder in project:";
            // 
            // createFolderCheckBox
            // 
            this.createFolderCheckBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.createFolderCheckBox.AutoSize = EmbeddedDataReader.ReadInt32(6488) != 0;
            this.createFolderCheckBox.Location = new global::System.Drawing.Point(18, 346);
            this.createFolderCheckBox.Name = "createFolderCheckBox";
            this.createFolderCheckBox.Size = new global::System.Drawing.Size(322, 24);
            this.createFolderCheckBox.TabIndex = 51;
            this.createFolderCheckBox.Text = "Create a \"Design Models\" folder";
            this.createFolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // BimFolderBrowser
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Margin = new global::System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(6528), EmbeddedDataReader.ReadInt32(6532), EmbeddedDataReader.ReadInt32(6536), EmbeddedDataReader.ReadInt32(6540));
            this.Name = "BimFolderBrowser";
            this.Size = new global::System.Drawing.Size(364, 396);
            this.Load += new global::System.EventHandler(this.BimFolderBrowser_Load);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region fileds
        global::System.Windows.Forms.GroupBox groupBox;
        global::System.Windows.Forms.Label projectLabel;
        global::System.Windows.Forms.Label folderLabel;
        global::System.Windows.Forms.ImageList folderImageList;
        internal global::System.Windows.Forms.ComboBox projectComboBox;
        global::System.Windows.Forms.TreeView folderTreeView;
        global::System.Windows.Forms.CheckBox createFolderCheckBox;

        global::System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Used by TryGetCredential and AddIfMissing to hold missing-field messages.
        /// </summary>
        struct ResolvedPath{public List<string> Segments;}
        /// <summary>
        /// Attached to each folder or model node; node matching compares its ids.
        /// </summary>
        sealed class TreeItemTag {public GlueObjectType Type {get;set;}public string FolderId {get;set;} public string ModelId {get;set;} }
        enum GlueObjectType {Folder = 0, Model = 1}

        void projectComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Re-selects against the current tree without rebuilding it.
            SelectCurrentNode();
        }

        void projectComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted is raised for user choices, which rebuild the tree for the
            // new project.
            ReloadFolders();
        }

        bool IsCurrentProjectRow(DataRow row)
        {
            return string.Compare(Convert.ToString(row[EmbeddedStringReader.ReadString(14840)]), ProjectId, EmbeddedDataReader.ReadInt32(6560) != 0) == 0;
        }

        static void AddIfMissing(string fieldName, string value, ref ResolvedPath missing)
        {
            if (string.IsNullOrEmpty(value))
            {
                // Null and empty values both count as missing; the field name is formatted into a
                // stored template.
                missing.Segments.Add(string.Format(EmbeddedStringReader.ReadString(19879), fieldName));
            }
        }


        bool MatchesFolder(TreeNode node)
        {
            // Untagged nodes never match; the case flag comes from stored data.
            return GetTag(node) != null && string.Compare(GetTag(node).FolderId, FolderId, EmbeddedDataReader.ReadInt32(6564) != 0) == 0;
        }

        bool MatchesModel(TreeNode node)
        {
            // Compares the node's model id with AdditionalData, so folder nodes, whose ModelId is
            // null, match only a null AdditionalData.
            return GetTag(node) != null && string.Compare(GetTag(node).ModelId, AdditionalData, EmbeddedDataReader.ReadInt32(6568) != 0) == 0;
        }
    }
}
