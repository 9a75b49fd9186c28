/*
 * Shows a dialog with a tree of project folders fetched from a FieldClient, lets the user pick one
 * or create a subfolder under the selection, and exposes the choice through SelectedPath. The
 * constructor fills the tree through PopulateFolder, which adds a root node and then recursively
 * attaches children by filtering one flat array of folder names. Every node keeps its full path in
 * both Tag and Name, and shows only the text after the last separator character.
 * CheckSelectedFolder gates the buttons and the SelectedPath getter. The selectedNode field keeps
 * the last selection so SelectedPath still answers after the dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App {
    internal sealed class FolderPickerForm : Form {
        public const string ProjectRootMarker = "<ProjectRoot>";
        private FieldClient connection;
        private bool allowRootSelection;
        private bool allowPhotosModelsSelection;
        private bool folderAdded;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Button button1;
        private Button btnCancel;
        private Button btnCreateFolder;
        private TreeView folderList;
        public Label infoLabel;

        /// <summary>
        /// ProjectId is set before GetFolderNames, so the names fetched belong to viewPath. The
        /// select flag decides whether PopulateFolder adds its extra node under the root.
        /// </summary>
        public FolderPickerForm(FieldClient connection, string viewPath, bool select = true) {
            InitializeComponent();
            this.connection = connection;
            this.connection.ProjectId = viewPath;
            AllowRootSelection = EmbeddedDataReader.ReadInt32(72624) != 0;
            AllowPhotosModelsSelection = EmbeddedDataReader.ReadInt32(72628) != 0;
            Text = EmbeddedStringReader.ReadString(269860);
            PopulateFolder(folderList, this.connection.GetFolderNames(), select);
            folderList.AfterSelect += (sender, e) => selectedNode = e.Node;
        }

        // The node last selected: under Mono a tree forgets its selection once the closed dialog's handle is gone.
        private TreeNode selectedNode;
        /// <summary>
        /// Falls back to the tree's own selection while AfterSelect has not fired yet.
        /// </summary>
        private TreeNode SelectedNode => selectedNode ?? folderList.SelectedNode;

        public bool AllowRootSelection {
            get { return allowRootSelection; }
            set { allowRootSelection = value; }
        }

        public bool AllowPhotosModelsSelection {
            get { return allowPhotosModelsSelection; }
            set { allowPhotosModelsSelection = value; }
        }

        public bool FolderAdded {
            get { return folderAdded; }
            private set { folderAdded = value; }
        }

        /// <summary>
        /// Runs once the form is shown. It expands the top-level node at an index read from
        /// embedded data and sets whether the tree is enabled.
        /// </summary>
        private void FolderPickerForm_Shown(object sender, EventArgs e) {
            folderList.Nodes[EmbeddedDataReader.ReadInt32(72252)].Expand();
            folderList.Enabled = EmbeddedDataReader.ReadInt32(72256) != 0;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            // Sets DialogResult, which closes the modal form, only when the selection passes
            // CheckSelectedFolder with the form's two allow flags. Otherwise the form stays open.
            if (CheckSelectedFolder(AllowRootSelection, AllowPhotosModelsSelection, EmbeddedDataReader.ReadInt32(72260) != 0)) {
                DialogResult = (DialogResult)EmbeddedDataReader.ReadInt32(72264);
            }
        }

        private void btnCreateFolder_Click(object sender, EventArgs e) {
            // The check here uses flags read from embedded data, not the AllowRootSelection and
            // AllowPhotosModelsSelection properties.
            if (!CheckSelectedFolder(EmbeddedDataReader.ReadInt32(72268) != 0, EmbeddedDataReader.ReadInt32(72272) != 0, EmbeddedDataReader.ReadInt32(72276) != 0)) return;
            string filename = SelectedPath;
            string foldername = ControlExtensions.PromptForInput(string.Format(EmbeddedStringReader.ReadString(138794), filename), EmbeddedStringReader.ReadString(138932), "");
            if (!string.IsNullOrEmpty(foldername)) {
                // The new path is the parent path, the separator string and the entered name
                // joined together. The node is built from the path the connection returns, not
                // from the typed text.
                TreeNode node = CreateFolderNode(connection.GetFolder(string.Concat(filename, EmbeddedStringReader.ReadString(14077), foldername)).path);
                // The node is added under the tree's current SelectedNode, not under the cached
                // selectedNode.
                folderList.SelectedNode.Nodes.Add(node);
                FolderAdded = EmbeddedDataReader.ReadInt32(72280) != 0;
            }
        }

        /// <summary>
        /// The getter returns one of three results. It gives null when the check fails, or the tag
        /// with its root text and leading separator stripped by TransformInventorPath, or the root
        /// string when nothing is left after stripping.
        /// </summary>
        public string SelectedPath {
            get {
                if (!CheckSelectedFolder(AllowRootSelection, AllowPhotosModelsSelection, EmbeddedDataReader.ReadInt32(72284) != 0)) {
                    return null;
                }
                string selectedPath = TransformInventorPath((string)SelectedNode.Tag);
                if (!string.IsNullOrEmpty(selectedPath)) {
                    return selectedPath;
                }
                else {
                    return EmbeddedStringReader.ReadString(14332);
                }
            }
            set {
                // Find matches on node Name, which CreateFolderNode sets to the full path. When no
                // node matches, the selection stays as it was.
                TreeNode node = folderList.Nodes.Find(value, EmbeddedDataReader.ReadInt32(72288) != 0).FirstOrDefault();
                if (node != null) {
                    folderList.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order: no selection, then the raw tag equal to the root string,
        /// then the transformed path equal to the extra node's path. Each rejection shows a warning
        /// only when showMessages is set and returns a flag read from embedded data. The passing
        /// case returns such a flag too.
        /// </summary>
        private bool CheckSelectedFolder(bool allowRootSelection, bool allowPhotosModelsSelection, bool showMessages = true) {
            if (SelectedNode == null) {
                if (showMessages) {
                    MessageDialogs.ShowWarning(EmbeddedStringReader.ReadString(138145), EmbeddedStringReader.ReadString(1152));
                }
                return EmbeddedDataReader.ReadInt32(72292) != 0;
            }
            if (!allowRootSelection) {
                if (string.Equals((string)SelectedNode.Tag, EmbeddedStringReader.ReadString(14332))) {
                    if (showMessages) {
                        MessageDialogs.ShowWarning(string.Concat(EmbeddedStringReader.ReadString(269462), EmbeddedStringReader.ReadString(14332)), EmbeddedStringReader.ReadString(1152));
                    }
                    return EmbeddedDataReader.ReadInt32(72296) != 0;
                }
            }
            if (!allowPhotosModelsSelection) {
                if (string.Equals(TransformInventorPath((string)SelectedNode.Tag), EmbeddedStringReader.ReadString(21361))) {
                    if (showMessages) {
                        MessageDialogs.ShowWarning(EmbeddedStringReader.ReadString(269553), EmbeddedStringReader.ReadString(1152));
                    }
                    return EmbeddedDataReader.ReadInt32(72300) != 0;
                }
            }
            return EmbeddedDataReader.ReadInt32(72304) != 0;
        }

        public static void PopulateFolder(TreeView treeView, string[] folderNames, bool select) {
            // Clearing first means a repeated call rebuilds the tree instead of appending to it.
            treeView.Nodes.Clear();
            TreeNode rootNode = CreateFolderNode(EmbeddedStringReader.ReadString(14332));
            treeView.Nodes.Add(rootNode);
            if (select) {
                rootNode.Nodes.Add(CreateFolderNode(EmbeddedStringReader.ReadString(21361)));
            }
            PopulateNode(rootNode, folderNames);
        }

        /// <summary>
        /// At the root, names are kept by whether they contain a character read from embedded data.
        /// Below the root, only names that FolderPaths.GetSubFolders lists for the node's
        /// transformed path are kept. Each kept name is recursed into, and every level scans the
        /// whole array. The extra node from PopulateFolder never gets children.
        /// </summary>
        private static void PopulateNode(TreeNode tNode, string[] folderNames) {
            string path = (string)tNode.Tag;
            IEnumerable<string> fNames;
            if (string.Equals(path, EmbeddedStringReader.ReadString(14332))) {
                fNames = folderNames.Where(folderName => (folderName.Contains((char)EmbeddedDataReader.ReadInt32(80400)) ? 1 : 0) == EmbeddedDataReader.ReadInt32(80404));
            }
            else {
                string[] allowedPaths = FolderPaths.GetSubFolders(TransformInventorPath(path), folderNames, EmbeddedDataReader.ReadInt32(72308) != 0);
                fNames = folderNames.Where(folderName => allowedPaths.Contains(folderName));
            }
            foreach (string folderName in fNames) {
                TreeNode newNode = CreateFolderNode(folderName);
                tNode.Nodes.Add(newNode);
                PopulateNode(newNode, folderNames);
            }
        }

        private static TreeNode CreateFolderNode(string name) {
            // LastIndexOf returns -1 when the character is absent, so the start index then becomes
            // the offset minus one.
            TreeNode node = new TreeNode(name.Substring(name.LastIndexOf((char)EmbeddedDataReader.ReadInt32(72312)) + EmbeddedDataReader.ReadInt32(72316)));
            node.Tag = name;
            node.Name = name;
            return node;
        }

        private static string TransformInventorPath(string path) {
            // Replace removes every occurrence of the root string, not only a leading one. After
            // that, a leading separator is cut by a fixed count read from embedded data.
            string modifiedVaultFilePath = path.Replace(EmbeddedStringReader.ReadString(14332), "");
            if (!modifiedVaultFilePath.StartsWith(EmbeddedStringReader.ReadString(14077))) {
                return modifiedVaultFilePath;
            }
            else {
                return modifiedVaultFilePath.Substring(EmbeddedDataReader.ReadInt32(72320));
            }
        }

        public static bool IsRootPath(string subFolderPath) {
            string subFolder = subFolderPath;
            // A null path is treated as empty, and both sides are trimmed before comparing.
            if (subFolderPath == null) subFolder = "";
            return string.Equals(subFolder.Trim(), EmbeddedStringReader.ReadString(14332).Trim());
        }

        /// <summary>
        /// A root path maps to an empty string. A path that starts with the root string loses that
        /// many leading characters, and any other path comes back unchanged.
        /// </summary>
        public static string ToDisplayPath(string path) {
            if (IsRootPath(path)) {
                return "";
            }
            else {
                if (!(path ?? "").Trim().StartsWith(EmbeddedStringReader.ReadString(14332).Trim())) {
                    return path;
                }
                else {
                    return path.Substring(EmbeddedStringReader.ReadString(14332).Length);
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every size, position, style and flag here is read from embedded data. The tree's
        /// PathSeparator is the same string used to join paths in btnCreateFolder_Click and
        /// stripped in TransformInventorPath.
        /// </summary>
        private void InitializeComponent() {
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            btnCreateFolder = new Button();
            btnCancel = new Button();
            button1 = new Button();
            infoLabel = new Label();
            folderList = new TreeView();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = EmbeddedDataReader.ReadInt32(72324);
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle((SizeType)EmbeddedDataReader.ReadInt32(72328), EmbeddedDataReader.ReadSingle(72332)));
            tableLayoutPanel1.Controls.Add(panel1, EmbeddedDataReader.ReadInt32(72336), EmbeddedDataReader.ReadInt32(72340));
            tableLayoutPanel1.Controls.Add(infoLabel, EmbeddedDataReader.ReadInt32(72344), EmbeddedDataReader.ReadInt32(72348));
            tableLayoutPanel1.Controls.Add(folderList, EmbeddedDataReader.ReadInt32(72352), EmbeddedDataReader.ReadInt32(72356));
            tableLayoutPanel1.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(72360);
            tableLayoutPanel1.Location = new Point(EmbeddedDataReader.ReadInt32(72364), EmbeddedDataReader.ReadInt32(72368));
            tableLayoutPanel1.Name = EmbeddedStringReader.ReadString(25750);
            tableLayoutPanel1.RowCount = EmbeddedDataReader.ReadInt32(72372);
            tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(72376), EmbeddedDataReader.ReadSingle(72380)));
            tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(72384), EmbeddedDataReader.ReadSingle(72388)));
            tableLayoutPanel1.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(72392), EmbeddedDataReader.ReadSingle(72396)));
            tableLayoutPanel1.Size = new Size(EmbeddedDataReader.ReadInt32(72400), EmbeddedDataReader.ReadInt32(72404));
            tableLayoutPanel1.TabIndex = EmbeddedDataReader.ReadInt32(72408);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnCreateFolder);

            // 
            // panel1
            // 
            panel1.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(72412);
            panel1.Location = new Point(EmbeddedDataReader.ReadInt32(72416), EmbeddedDataReader.ReadInt32(72420));
            panel1.Name = EmbeddedStringReader.ReadString(25791);
            panel1.Size = new Size(EmbeddedDataReader.ReadInt32(72424), EmbeddedDataReader.ReadInt32(72428));
            panel1.TabIndex = EmbeddedDataReader.ReadInt32(72432);
            // 
            // btnCreateFolder
            // 
            btnCreateFolder.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(72436);
            btnCreateFolder.Location = new Point(EmbeddedDataReader.ReadInt32(72440), EmbeddedDataReader.ReadInt32(72444));
            btnCreateFolder.Name = EmbeddedStringReader.ReadString(269678);
            btnCreateFolder.Size = new Size(EmbeddedDataReader.ReadInt32(72448), EmbeddedDataReader.ReadInt32(72452));
            btnCreateFolder.TabIndex = EmbeddedDataReader.ReadInt32(72456);
            btnCreateFolder.Text = EmbeddedStringReader.ReadString(269709);
            btnCreateFolder.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(72460) != 0;
            btnCreateFolder.Click += btnCreateFolder_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(72464);
            btnCancel.Location = new Point(EmbeddedDataReader.ReadInt32(72468), EmbeddedDataReader.ReadInt32(72472));
            btnCancel.Name = EmbeddedStringReader.ReadString(25854);
            btnCancel.Size = new Size(EmbeddedDataReader.ReadInt32(72476), EmbeddedDataReader.ReadInt32(72480));
            btnCancel.TabIndex = EmbeddedDataReader.ReadInt32(72484);
            btnCancel.Text = EmbeddedStringReader.ReadString(25873);
            btnCancel.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(72488) != 0;
            btnCancel.Click += btnCancel_Click;
            // 
            // button1
            // 
            button1.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(72492);
            button1.DialogResult = (DialogResult)EmbeddedDataReader.ReadInt32(72496);
            button1.Location = new Point(EmbeddedDataReader.ReadInt32(72500), EmbeddedDataReader.ReadInt32(72504));
            button1.Name = EmbeddedStringReader.ReadString(26071);
            button1.Size = new Size(EmbeddedDataReader.ReadInt32(72508), EmbeddedDataReader.ReadInt32(72512));
            button1.TabIndex = EmbeddedDataReader.ReadInt32(72516);
            button1.Text = EmbeddedStringReader.ReadString(25841);
            button1.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(72520) != 0;
            // 
            // infoLabel
            // 
            infoLabel.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(72524);
            infoLabel.Location = new Point(EmbeddedDataReader.ReadInt32(72528), EmbeddedDataReader.ReadInt32(72532));
            infoLabel.Name = EmbeddedStringReader.ReadString(138403);
            infoLabel.Size = new Size(EmbeddedDataReader.ReadInt32(72536), EmbeddedDataReader.ReadInt32(72540));
            infoLabel.TabIndex = EmbeddedDataReader.ReadInt32(72544);
            // 
            // folderList
            // 
            folderList.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(72548);
            folderList.Location = new Point(EmbeddedDataReader.ReadInt32(72552), EmbeddedDataReader.ReadInt32(72556));
            folderList.Name = EmbeddedStringReader.ReadString(138436);
            folderList.PathSeparator = EmbeddedStringReader.ReadString(14077);
            folderList.Size = new Size(EmbeddedDataReader.ReadInt32(72560), EmbeddedDataReader.ReadInt32(72564));
            folderList.TabIndex = EmbeddedDataReader.ReadInt32(72568);
            // 
            // FolderPickerForm
            // 
            this.CancelButton = button1;
            this.AutoScaleDimensions = new SizeF(EmbeddedDataReader.ReadSingle(72572), EmbeddedDataReader.ReadSingle(72576));
            this.AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(72580);
            this.ClientSize = new Size(EmbeddedDataReader.ReadInt32(72584), EmbeddedDataReader.ReadInt32(72588));
            this.Controls.Add(tableLayoutPanel1);
            this.FormBorderStyle = (FormBorderStyle)EmbeddedDataReader.ReadInt32(72592);
            this.MaximumSize = new Size(EmbeddedDataReader.ReadInt32(72596), EmbeddedDataReader.ReadInt32(72600));
            this.Name = EmbeddedStringReader.ReadString(269740);
            this.Padding = new Padding(EmbeddedDataReader.ReadInt32(72604));
            this.StartPosition = (FormStartPosition)EmbeddedDataReader.ReadInt32(72608);
            this.Text = EmbeddedStringReader.ReadString(269781);
            this.Shown += FolderPickerForm_Shown;
            tableLayoutPanel1.ResumeLayout(EmbeddedDataReader.ReadInt32(72612) != 0);
            panel1.ResumeLayout(EmbeddedDataReader.ReadInt32(72616) != 0);
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(72620) != 0);
        }
    }
}
