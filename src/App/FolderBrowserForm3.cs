/*
 * Shows a project's folders as a tree in a dialog, fetching each level from the service only when
 * a node is expanded, and lets the user pick a folder or create one under the current selection.
 * The constructor binds three delegates to one service and path, so every load and create targets
 * that project. Each folder node carries its id in Tag and starts with a placeholder child, which
 * expansion swaps for the fetched children. On Load the root gets the project name and is either
 * selected or searched for the requested parent id. The chosen node is kept in a field that
 * SelectedFolderId and SelectedPath read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// A simple form containing a tree-control. Users can drill into the project's folders and select
    /// the folder they like, or create a new one.
    /// </summary>
    internal sealed class FolderBrowserForm3 : Form
    {
        private readonly ChildrenLoader loadChildren;
        private readonly FolderLoader loadFolder;
        private readonly FolderCreator createFolder;

        private IContainer components;
        private TreeView folderTreeView;
        private GroupBox selectedPathGroupBox;
        private TextBox selectedPathTextBox;
        public Label TitleLabel;
        private ImageList folderImageList;
        private Button createFolderButton;
        private Button okButton;
        private Button cancelButton;

        public FolderBrowserForm3(BluebeamClient service, string path, long parentId = 0)
        {
            InitializeComponent();
            loadChildren = opt => service.GetFolderItems(path, opt).ToArray();
            loadFolder = opt => service.GetFolder(path, opt);
            createFolder = (name, opt) => service.FindOrCreateFolder(path, name, "", opt);

            // The root is built at once from the service; its placeholder child lets it be
            // expanded before Load renames it.
            var node = CreateNode(service.GetFolder(path, EmbeddedDataReader.ReadInt32(56696)));
            folderTreeView.Nodes.Add(node);
            // FullPath, and so SelectedPath, joins node texts with this separator, starting from
            // the root's project name.
            folderTreeView.PathSeparator = EmbeddedStringReader.ReadString(14077);

            FormClosing += OnFormClosing;
            folderTreeView.AfterExpand += OnAfterExpand;
            Load += (sender, eventArgs) =>
            {
                node.Text = service.GetProject(path).Name;
                // Setting SelectedNode raises AfterSelect, which stores the node and fills the
                // path box; if the search finds nothing, null is selected.
                folderTreeView.SelectedNode = parentId == 0 ? node : FindSelectedNode();
            };

            TreeNode FindSelectedNode()
            {
                node.Expand();
                var childNodes = node.Nodes.OfType<TreeNode>();
                return FindNode(childNodes, parentId);
            }
        }

        /// <summary>
        /// Searches level by level: each node of a level is checked, every non-matching one is
        /// expanded so OnAfterExpand loads its children, and the gathered children form the next
        /// level. For parentId 7 with root children A(3) and B(5), both are expanded and their
        /// children searched next; an empty level returns null.
        /// </summary>
        private TreeNode FindNode(IEnumerable<TreeNode> nodes, long parentId)
        {
            if (nodes.Count() == 0)
                return null;
            var childNodes = new List<TreeNode>();
            foreach (var childNode in nodes)
            {
                if ((long) childNode.Tag == parentId)
                    return childNode;

                childNode.Expand();

                childNodes.AddRange(childNode.Nodes.OfType<TreeNode>());
            }
            return FindNode(childNodes, parentId);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (folderTreeView.SelectedNode?.Tag == null &&
                (int) DialogResult == EmbeddedDataReader.ReadInt32(56396))
            {
                MessageDialogs.ShowWarning(
                    EmbeddedStringReader.ReadString(138711),
                    EmbeddedStringReader.ReadString(1152));
                e.Cancel = EmbeddedDataReader.ReadInt32(56400) != 0;
            }
        }

        private void OnAfterExpand(object sender, TreeViewEventArgs e)
        {
            // The placeholder marks a node whose children were never fetched; once it is removed,
            // later expansions return here and fetch nothing.
            var node = e.Node.Nodes.Cast<TreeNode>().FirstOrDefault(
                n => n.Tag == ServiceHolder018.Payload);

            if (node == null)
                return;

            SingletonHolder4.Invoke();
            e.Node.Nodes.Remove(node);

            var folders = loadChildren((long) e.Node.Tag);

            // Names already present are skipped, so a folder added by OnCreateFolderClick before
            // the first expansion is not listed twice.
            foreach (var child in folders)
                if (!e.Node.Nodes.Cast<TreeNode>()
                    .Any(n => string.Equals(n.Text, child.Name)))
                    e.Node.Nodes.Add(CreateNode(child));
        }

        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            selectedNode = e.Node;
            if (e.Node.Tag == null) return;
            selectedPathTextBox.Text = SelectedPath;
        }

        private TreeNode CreateNode(IComConnection folder)
        {
            var node = new TreeNode();

            node.Name = folder.Name;
            node.Text = folder.Name;

            // Holds the folder id as a long; FindNode, OnAfterExpand and SelectedFolderId cast it
            // back.
            node.Tag = folder.Id;

            var nodes = node.Nodes;

            var loadNode = new TreeNode();
            loadNode.Text = EmbeddedStringReader.ReadString(138758);
            loadNode.Tag = ServiceHolder018.Payload;

            loadNode.ImageKey = EmbeddedStringReader.ReadString(138779);

            nodes.Add(loadNode);

            return node;
        }

        // The node last selected: under Mono a tree forgets its selection once the closed dialog's handle is gone.
        private TreeNode selectedNode;

        /// <summary>
        /// Requires that a node has been selected.
        /// </summary>
        public long SelectedFolderId =>
            (long) selectedNode.Tag;

        public string SelectedPath =>
            selectedNode.FullPath;

        private void OnCreateFolderClick(object sender, EventArgs e)
        {
            if (folderTreeView.SelectedNode?.Tag == null)
            {
                MessageDialogs.ShowWarning(
                    EmbeddedStringReader.ReadString(138711), EmbeddedStringReader.ReadString(1152));
                return;
            }

            var folderName = ControlExtensions.PromptForInput(
                string.Format(EmbeddedStringReader.ReadString(138794), SelectedPath),
                EmbeddedStringReader.ReadString(138932), "");

            if (string.IsNullOrEmpty(folderName))
                return;

            // The new folder is created under the selected node's id; its node gets its own
            // placeholder so it can be expanded later.
            var folder = createFolder(folderName, SelectedFolderId);

            if (folder == null)
                throw new Exception(
                    EmbeddedStringReader.ReadString(138967));

            folderTreeView.SelectedNode.Nodes.Add(CreateNode(folder));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every position, size, flag and text below is read from embedded data rather than written
        /// inline.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FolderBrowserForm3));
            folderTreeView = new TreeView();
            folderImageList = new ImageList(components);
            selectedPathGroupBox = new GroupBox();
            selectedPathTextBox = new TextBox();
            TitleLabel = new Label();
            createFolderButton = new Button();
            okButton = new Button();
            cancelButton = new Button();
            selectedPathGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // folderTreeView
            // 
            folderTreeView.Anchor = (AnchorStyles) EmbeddedDataReader.ReadInt32(56412);
            folderTreeView.ImageKey = EmbeddedStringReader.ReadString(139022);
            folderTreeView.ImageList = folderImageList;
            folderTreeView.Location = new Point(EmbeddedDataReader.ReadInt32(56416), EmbeddedDataReader.ReadInt32(56420));
            folderTreeView.Margin = new Padding(EmbeddedDataReader.ReadInt32(56424));
            folderTreeView.Name = EmbeddedStringReader.ReadString(145172);
            folderTreeView.SelectedImageKey = EmbeddedStringReader.ReadString(139022);
            folderTreeView.Size = new Size(EmbeddedDataReader.ReadInt32(56428), EmbeddedDataReader.ReadInt32(56432));
            folderTreeView.TabIndex = EmbeddedDataReader.ReadInt32(56436);
            folderTreeView.AfterSelect += OnAfterSelect;
            // 
            // folderImageList
            // 
            folderImageList.ImageStream = (ImageListStreamer) resources.GetObject(EmbeddedStringReader.ReadString(139070));
            folderImageList.TransparentColor = Color.Transparent;
            folderImageList.Images.SetKeyName(EmbeddedDataReader.ReadInt32(56440), EmbeddedStringReader.ReadString(139113));
            folderImageList.Images.SetKeyName(EmbeddedDataReader.ReadInt32(56444), EmbeddedStringReader.ReadString(139022));
            folderImageList.Images.SetKeyName(EmbeddedDataReader.ReadInt32(56448), EmbeddedStringReader.ReadString(139134));
            folderImageList.Images.SetKeyName(EmbeddedDataReader.ReadInt32(56452), EmbeddedStringReader.ReadString(138779));
            // 
            // selectedPathGroupBox
            // 
            selectedPathGroupBox.Anchor = (AnchorStyles) EmbeddedDataReader.ReadInt32(56456);
            selectedPathGroupBox.Controls.Add(selectedPathTextBox);
            selectedPathGroupBox.Location = new Point(EmbeddedDataReader.ReadInt32(56460), EmbeddedDataReader.ReadInt32(56464));
            selectedPathGroupBox.Name = EmbeddedStringReader.ReadString(139173);
            selectedPathGroupBox.Padding = new Padding(EmbeddedDataReader.ReadInt32(56468));
            selectedPathGroupBox.Size = new Size(EmbeddedDataReader.ReadInt32(56472), EmbeddedDataReader.ReadInt32(56476));
            selectedPathGroupBox.TabIndex = EmbeddedDataReader.ReadInt32(56480);
            selectedPathGroupBox.TabStop = EmbeddedDataReader.ReadInt32(56484) != 0;
            selectedPathGroupBox.Text = EmbeddedStringReader.ReadString(139214);
            // 
            // selectedPathTextBox
            // 
            selectedPathTextBox.BackColor = Color.FromArgb(EmbeddedDataReader.ReadInt32(56488), EmbeddedDataReader.ReadInt32(56492), EmbeddedDataReader.ReadInt32(56496));
            selectedPathTextBox.Dock = (DockStyle) EmbeddedDataReader.ReadInt32(56500);
            selectedPathTextBox.Location = new Point(EmbeddedDataReader.ReadInt32(56504), EmbeddedDataReader.ReadInt32(56508));
            selectedPathTextBox.Name = EmbeddedStringReader.ReadString(139241);
            selectedPathTextBox.ReadOnly = EmbeddedDataReader.ReadInt32(56512) != 0;
            selectedPathTextBox.Size = new Size(EmbeddedDataReader.ReadInt32(56516), EmbeddedDataReader.ReadInt32(56520));
            selectedPathTextBox.TabIndex = EmbeddedDataReader.ReadInt32(56524);
            // 
            // TitleLabel
            // 
            TitleLabel.AutoSize = EmbeddedDataReader.ReadInt32(56528) != 0;
            TitleLabel.ImeMode = (ImeMode) EmbeddedDataReader.ReadInt32(56532);
            TitleLabel.Location = new Point(EmbeddedDataReader.ReadInt32(56536), EmbeddedDataReader.ReadInt32(56540));
            TitleLabel.Margin = new Padding(EmbeddedDataReader.ReadInt32(56544));
            TitleLabel.Name = EmbeddedStringReader.ReadString(138403);
            TitleLabel.Size = new Size(EmbeddedDataReader.ReadInt32(56548), EmbeddedDataReader.ReadInt32(56552));
            TitleLabel.TabIndex = EmbeddedDataReader.ReadInt32(56556);
            TitleLabel.Text = EmbeddedStringReader.ReadString(145205);
            // 
            // createFolderButton
            // 
            createFolderButton.Anchor = (AnchorStyles) EmbeddedDataReader.ReadInt32(56560);
            createFolderButton.ImeMode = (ImeMode) EmbeddedDataReader.ReadInt32(56564);
            createFolderButton.Location = new Point(EmbeddedDataReader.ReadInt32(56568), EmbeddedDataReader.ReadInt32(56572));
            createFolderButton.Name = EmbeddedStringReader.ReadString(139313);
            createFolderButton.Size = new Size(EmbeddedDataReader.ReadInt32(56576), EmbeddedDataReader.ReadInt32(56580));
            createFolderButton.TabIndex = EmbeddedDataReader.ReadInt32(56584);
            createFolderButton.Text = EmbeddedStringReader.ReadString(139356);
            createFolderButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(56588) != 0;
            createFolderButton.Click += OnCreateFolderClick;
            // 
            // okButton
            // 
            okButton.Anchor = (AnchorStyles) EmbeddedDataReader.ReadInt32(56592);
            okButton.DialogResult = (DialogResult) EmbeddedDataReader.ReadInt32(56596);
            okButton.ImeMode = (ImeMode) EmbeddedDataReader.ReadInt32(56600);
            okButton.Location = new Point(EmbeddedDataReader.ReadInt32(56604), EmbeddedDataReader.ReadInt32(56608));
            okButton.Name = EmbeddedStringReader.ReadString(25814);
            okButton.Size = new Size(EmbeddedDataReader.ReadInt32(56612), EmbeddedDataReader.ReadInt32(56616));
            okButton.TabIndex = EmbeddedDataReader.ReadInt32(56620);
            okButton.Text = EmbeddedStringReader.ReadString(25841);
            okButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(56624) != 0;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = (AnchorStyles) EmbeddedDataReader.ReadInt32(56628);
            cancelButton.DialogResult = (DialogResult) EmbeddedDataReader.ReadInt32(56632);
            cancelButton.ImeMode = (ImeMode) EmbeddedDataReader.ReadInt32(56636);
            cancelButton.Location = new Point(EmbeddedDataReader.ReadInt32(56640), EmbeddedDataReader.ReadInt32(56644));
            cancelButton.Name = EmbeddedStringReader.ReadString(139377);
            cancelButton.Size = new Size(EmbeddedDataReader.ReadInt32(56648), EmbeddedDataReader.ReadInt32(56652));
            cancelButton.TabIndex = EmbeddedDataReader.ReadInt32(56656);
            cancelButton.Text = EmbeddedStringReader.ReadString(25873);
            cancelButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(56660) != 0;
            // 
            // FolderBrowserForm3
            // 
            AutoScaleDimensions = new SizeF(EmbeddedDataReader.ReadSingle(56664), EmbeddedDataReader.ReadSingle(56668));
            AutoScaleMode = (AutoScaleMode) EmbeddedDataReader.ReadInt32(56672);
            ClientSize = new Size(EmbeddedDataReader.ReadInt32(56676), EmbeddedDataReader.ReadInt32(56680));
            Controls.Add(createFolderButton);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Controls.Add(folderTreeView);
            Controls.Add(selectedPathGroupBox);
            Controls.Add(TitleLabel);
            FormBorderStyle = (FormBorderStyle) EmbeddedDataReader.ReadInt32(56684);
            Name = EmbeddedStringReader.ReadString(139394);
            Text = EmbeddedStringReader.ReadString(145343);
            selectedPathGroupBox.ResumeLayout(EmbeddedDataReader.ReadInt32(56688) != 0);
            selectedPathGroupBox.PerformLayout();
            ResumeLayout(EmbeddedDataReader.ReadInt32(56692) != 0);
            PerformLayout();
        }

        private delegate IComConnection FolderLoader(long folderId);

        private delegate IComConnection FolderCreator(string name, long parentFolderId);

        private delegate IComConnection[] ChildrenLoader(long folderId);
    }
}
