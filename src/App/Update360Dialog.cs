#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Talnelia.Viewpoint.Items;
using FourProjectsAPI;

#endregion

namespace App
{
    /// <summary>
    /// A selection dialog for picking a document folder
    /// </summary>
    internal sealed partial class DocumentPickerForm : Form
    {
        /// <summary>
        /// Builds the dialog and fills the tree with the folders of the given project.
        /// </summary>
        public DocumentPickerForm(
            ProjectsClient connection,
            Guid projectId,
            Guid filterId,
            Guid? initialId = null)
        {
            // Draw the window
            this.InitializeComponent();

            // Assign variables
            this._Connection = connection;
            this._RootSite = connection.Query
                .GetProjectRows(projectId, ItemTypeResolver.CreateItemTypePredicate((ItemType)EmbeddedDataReader.ReadInt32(74788)))
                .First(x => x.Id == filterId || filterId == Guid.Empty);

            // Draw tree of nodes
            TreeNode rootNode = this.CreateTreeNode(this._RootSite);
            this.windows_TreeView1.Nodes.Add(rootNode);
            this.windows_TreeView1.PathSeparator = EmbeddedStringReader.ReadString(14077);

            this.FormClosing += this.DocumentPickerForm_FormClosing;
            this.windows_TreeView1.AfterExpand += this.Windows_TreeView1_AfterExpand;

            if (!initialId.HasValue)
            {
                return;
            }

            this.Load += (sender, e) =>
            {
                // Open the tree along the path of the initial folder
                string path = this._Connection.GetDocumentContainerName(initialId.Value);
                char[] separators = new char[EmbeddedDataReader.ReadInt32(80864)];
                separators[EmbeddedDataReader.ReadInt32(80868)] = (char)EmbeddedDataReader.ReadInt32(80872);
                IEnumerable<string> segments = path.Split(separators)
                    .Skip(EmbeddedDataReader.ReadInt32(80876))
                    .Select(s => s.Trim());

                if (!rootNode.Text.Equals(segments.First()))
                {
                    return;
                }

                TreeNode current = rootNode;
                foreach (string segment in segments.Skip(EmbeddedDataReader.ReadInt32(80880)))
                {
                    current.Expand();
                    TreeNode child = current.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text.Equals(segment));
                    if (child == null)
                    {
                        break;
                    }

                    child.Expand();
                    current = child;
                }

                this.windows_TreeView1.SelectedNode = current;
            };
        }

        /// <summary>
        /// The selected node, kept for after the dialog closes (Mono's tree forgets its selection with its handle).
        /// </summary>
        private TreeNode _SelectedNode;

        /// <summary>
        /// Gets or sets the root folder of the tree.
        /// </summary>
        private ItemTreeNode _RootSite { get; set; }

        /// <summary>
        /// Gets the sub-nodes of the given folder.
        /// </summary>
        /// <param name="irFolder">The folder to get sub-nodes for</param>
        /// <returns>The sub-nodes at the given folder</returns>
        private IEnumerable<ItemTreeNode> _Get_360_SubNodes(ItemTreeNode irFolder)
        {
            return irFolder.GetChildren(this._Connection.Query) ?? Array.Empty<ItemTreeNode>();
        }

        /// <summary>
        /// Gets or sets the connection
        /// </summary>
        private ProjectsClient _Connection { get; set; }

        /// <summary>
        /// Fires when the dialog is closing; keeps it open while no valid folder is selected
        /// </summary>
        /// <param name="sender">The dialog</param>
        /// <param name="e">Event arguments</param>
        private void DocumentPickerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            TreeNode selectedNode = this.windows_TreeView1.SelectedNode;
            object tag = selectedNode == null ? null : selectedNode.Tag;
            ItemTreeNode item = tag as ItemTreeNode;

            if (item == null)
            {
                if ((int)this.DialogResult == EmbeddedDataReader.ReadInt32(74312))
                {
                    MessageDialogs.ShowWarning(EmbeddedStringReader.ReadString(138711), EmbeddedStringReader.ReadString(1152));
                    e.Cancel = EmbeddedDataReader.ReadInt32(74316) != 0;
                }
            }

            if (item != null && (int)this.DialogResult == EmbeddedDataReader.ReadInt32(74320))
            {
                if ((int)item.Type != EmbeddedDataReader.ReadInt32(74324))
                {
                    MessageDialogs.ShowWarning(EmbeddedStringReader.ReadString(279869), EmbeddedStringReader.ReadString(1152));
                    e.Cancel = EmbeddedDataReader.ReadInt32(74328) != 0;
                }
            }
        }

        /// <summary>
        /// Fires when a node is expanded; replaces the placeholder with the real sub-nodes
        /// </summary>
        /// <param name="sender">The tree view</param>
        /// <param name="e">Event arguments</param>
        private void Windows_TreeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode placeholder = e.Node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag == ServiceHolder018.Payload);
            if (placeholder == null)
            {
                return;
            }

            Application.DoEvents();
            e.Node.Nodes.Remove(placeholder);

            ItemTreeNode parent = e.Node.Tag as ItemTreeNode;
            foreach (ItemTreeNode child in this._Get_360_SubNodes(parent))
            {
                if (!e.Node.Nodes.Cast<TreeNode>().Any(n => string.Equals(n.Text, child.Name)))
                {
                    e.Node.Nodes.Add(this.CreateTreeNode(child));
                }
            }
        }

        /// <summary>
        /// Fires when a node is selected; shows its path
        /// </summary>
        /// <param name="sender">The tree view</param>
        /// <param name="e">Event arguments</param>
        private void Windows_TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this._SelectedNode = e.Node;
            if (e.Node.Tag == null)
            {
                return;
            }

            if (ReferenceEquals(e.Node.Tag as ItemTreeNode, this._RootSite))
            {
                return;
            }

            this.ReceiverUserText.Text = this.SelectedText;
        }

        /// <summary>
        /// Creates a tree node for the given item, with a placeholder child for lazy loading
        /// </summary>
        /// <param name="item">The item to show</param>
        /// <returns>The new tree node</returns>
        private TreeNode CreateTreeNode(ViewpointItem item)
        {
            TreeNode node = new TreeNode();
            node.Name = item.Name;
            node.Text = item.Name;
            node.Tag = item;

            string imageKey;
            if ((int)item.Type != EmbeddedDataReader.ReadInt32(74332))
            {
                imageKey = EmbeddedStringReader.ReadString(139022);
            }
            else
            {
                imageKey = EmbeddedStringReader.ReadString(279972);
            }

            node.ImageKey = imageKey;

            switch ((int)item.Type - EmbeddedDataReader.ReadInt32(74336))
            {
                case 1:
                    node.ImageKey = EmbeddedStringReader.ReadString(279972);
                    break;
                case 0:
                    node.ImageKey = EmbeddedStringReader.ReadString(279993);
                    break;
                case 4:
                    node.ForeColor = System.Drawing.SystemColors.GrayText;
                    break;
            }

            TreeNode placeholder = new TreeNode();
            placeholder.Text = EmbeddedStringReader.ReadString(138758);
            placeholder.Tag = ServiceHolder018.Payload;
            placeholder.ImageKey = EmbeddedStringReader.ReadString(138779);
            node.Nodes.Add(placeholder);

            return node;
        }

        /// <summary>
        /// Gets the id of the currently selected item
        /// </summary>
        public Guid SelectedItemId
        {
            get
            {
                return this.SelectedItem.Id;
            }
        }

        /// <summary>
        /// Gets the path of the currently selected node
        /// </summary>
        public string SelectedText
        {
            get
            {
                return this._SelectedNode.FullPath;
            }
        }

        /// <summary>
        /// Gets the id of the folder that holds the current selection
        /// </summary>
        /// <returns>The id of the folder, or an empty id if none was found</returns>
        public Guid GetSelectedItemId()
        {
            ItemTreeNode item = this.SelectedItem;
            if ((int)item.Type == EmbeddedDataReader.ReadInt32(74340) || ((int)item.Type == 0 || (int)item.Type == EmbeddedDataReader.ReadInt32(74344)))
            {
                return item.Id;
            }

            TreeNode parentNode = this._SelectedNode.Parent;
            Guid? id = this.FindContainerId(parentNode);
            if (!id.HasValue)
            {
                return Guid.Empty;
            }

            return id.Value;
        }

        /// <summary>
        /// Walks up from the given node to the nearest folder and returns its id
        /// </summary>
        /// <param name="node">The node to start at</param>
        /// <returns>The id of the nearest folder, or null if there is none</returns>
        private Guid? FindContainerId(TreeNode node)
        {
            if (node == null)
            {
                return null;
            }

            ItemTreeNode item = node.Tag as ItemTreeNode;
            if ((int)item.Type == EmbeddedDataReader.ReadInt32(74348) || (int)item.Type == 0 || (int)item.Type == EmbeddedDataReader.ReadInt32(74352))
            {
                return item.Id;
            }

            return this.FindContainerId(node.Parent);
        }

        /// <summary>
        /// Gets the currently selected item
        /// </summary>
        private ItemTreeNode SelectedItem
        {
            get
            {
                return this._SelectedNode.Tag as ItemTreeNode;
            }
        }

        /// <summary>
        /// Fires when the new folder button is clicked
        /// </summary>
        /// <param name="sender">The new folder button</param>
        /// <param name="e">Event arguments</param>
        private void Enter_360_Name_Btn_Click(object sender, EventArgs e)
        {
            if (this.windows_TreeView1.SelectedNode?.Tag == null)
            {
                MessageDialogs.ShowWarning(EmbeddedStringReader.ReadString(138711), EmbeddedStringReader.ReadString(1152));
                return;
            }

            if ((int)this.SelectedItem.Type == EmbeddedDataReader.ReadInt32(74356))
            {
                MessageDialogs.ShowWarning(EmbeddedStringReader.ReadString(280008), EmbeddedStringReader.ReadString(1152));
                return;
            }

            if ((int)this.SelectedItem.Type != EmbeddedDataReader.ReadInt32(74360))
            {
                MessageDialogs.ShowWarning(EmbeddedStringReader.ReadString(280127), EmbeddedStringReader.ReadString(1152));
                return;
            }

            string name = ControlExtensions.PromptForInput(
                EmbeddedStringReader.ReadString(138794) + this.SelectedText,
                EmbeddedStringReader.ReadString(138932),
                "");
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            Guid containerId = this._Connection.CreateDocumentContainerForItem(this.SelectedItem, name);
            SdkDocumentContainer container = this._Connection.GetDocumentContainer(containerId);
            if (container == null)
            {
                throw new ApplicationException(EmbeddedStringReader.ReadString(138967));
            }

            ItemTreeNode newItem = new ItemTreeNode(
                container.Id,
                container.Name,
                Path.Combine(this.SelectedText, container.Name),
                (ItemType)EmbeddedDataReader.ReadInt32(74364),
                container.ParentId,
                this.SelectedItem.Type,
                EmbeddedDataReader.ReadInt32(74368) != 0);

            TreeNode newNode = this.CreateTreeNode(newItem);
            this.windows_TreeView1.SelectedNode.Nodes.Add(newNode);
            this.windows_TreeView1.SelectedNode.Expand();
        }
    }
}
