/*
 * A dialog that shows a project's folder tree, loads folder contents when a node is expanded, and
 * records the chosen node in a text box. The constructor builds the controls, then LoadTree
 * creates the project root node, and CreateProjectNode and PopulateChildren add folder nodes
 * recursively. A folder whose ChildFolders is null gets a child named "LOADING" with a null Tag;
 * NodeTree_AfterExpand finds that child, asks the client to refresh the folder, rebuilds its
 * children and removes the child. Selecting a node writes a path into pathTextBox.Text and the
 * node's Id into pathTextBox.Tag, which FilterText later returns. The add button uses that Id and
 * a prompted value to create a node under the current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	internal sealed class ProjectBrowserForm : Form
	{
		public const string ProjectRootMarker = "<ProjectRoot>";

		private ForgeProjectClient client;

		/// <summary>
		/// Its Folders list is filled on first load and kept on the project, so a later form for
		/// the same project reuses it without a root refresh.
		/// </summary>
		private Project3 project;

		/// <summary>
		/// When non-null, expansion uses the filtered refresh and PopulateChildren also lists file
		/// entries after the subfolders.
		/// </summary>
		public string[] includePatterns;

		/// <summary>
		/// Passed only to the first refresh of the root folder, when project.Folders is still null.
		/// </summary>
		public string[] defaultPatterns;

		public TreeView FileTree;

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel;

		private ImageList imageList;

		private Panel buttonPanel;

		private Button okButton;

		private GroupBox groupBox;

		private TextBox pathTextBox;

		/// <summary>
		/// Cleared in the constructor; the shown code does not write to it again.
		/// </summary>
		public Label StatusLabel;

		private Button addButton;

		internal TreeView nodeTree;

		internal Button cancelButton;

		public ProjectBrowserForm(ForgeProjectClient client, Project3 project, string[] includePatterns = null, string[] defaultPatterns = null)
		{
			this.InitializeComponent();
			this.StatusLabel.Text = "";
			this.client = client;
			this.project = project;
			this.includePatterns = includePatterns;
			this.defaultPatterns = defaultPatterns;
			this.FileTree = this.nodeTree;
			this.LoadTree();
			// AfterExpand is attached only after LoadTree has built the first tree; AfterSelect is
			// attached in InitializeComponent.
			this.nodeTree.AfterExpand += this.NodeTree_AfterExpand;
		}

		private void NodeTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Placeholder nodes have a null Tag, so selecting one leaves the text box unchanged.
			if (e.Node.Tag == null)
			{
				return;
			}
			// The replacement strings, separator character, not-found value and offset all come
			// from embedded data; the text box gets either a fixed embedded string or the part of
			// the path after the separator.
			string path = e.Node.FullPath.Replace(EmbeddedStringReader.ReadString(62792), EmbeddedStringReader.ReadString(14077));
			int separatorIndex = path.IndexOf((char)EmbeddedDataReader.ReadInt32(73120));
			if (separatorIndex == EmbeddedDataReader.ReadInt32(73124))
			{
				this.pathTextBox.Text = EmbeddedStringReader.ReadString(14332);
			}
			else
			{
				this.pathTextBox.Text = path.Substring(separatorIndex + EmbeddedDataReader.ReadInt32(73128));
			}
			// The types are compared exactly, so the Tag is set only for a Folder2 or a FileEntry;
			// any other tag keeps the previous Id.
			if (e.Node.Tag.GetType() == typeof(Folder2))
			{
				this.pathTextBox.Tag = ((Folder2)e.Node.Tag).Id;
				return;
			}
			if (e.Node.Tag.GetType() == typeof(FileEntry))
			{
				this.pathTextBox.Tag = ((FileEntry)e.Node.Tag).Id;
			}
		}

		private void NodeTree_AfterExpand(object sender, TreeViewEventArgs e)
		{
			// A null sender forces a refresh even without a placeholder; in that case the expanded
			// node must carry a Folder2 tag for the cast below.
			if (HasLoadingPlaceholder() || sender == null)
			{
				Application.DoEvents();
				// The placeholder is captured first because PopulateChildren may clear or append
				// children, and after that index 0 no longer identifies it.
				TreeNode loadingNode = (HasLoadingPlaceholder() ? e.Node.Nodes[0] : null);
				Folder2 folder = (Folder2)e.Node.Tag;
				if (this.includePatterns != null)
				{
					this.client.RequestRefreshFiltered(folder, EmbeddedDataReader.ReadInt32(73136) != 0, this.includePatterns);
				}
				else
				{
					this.client.RequestRefresh(folder, null);
				}
				this.PopulateChildren(e.Node, folder);
				if (loadingNode != null)
				{
					e.Node.Nodes.Remove(loadingNode);
				}
			}

			bool HasLoadingPlaceholder()
			{
				if (e.Node.Nodes.Count > 0)
				{
					// Compares against a fresh placeholder's name, so any first child named
					// "LOADING" counts as unloaded.
					return string.Equals(e.Node.Nodes[0].Name, this.CreateNode((Folder2)null).Name);
				}
				return false;
			}
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.FilterText))
			{
				return;
			}
			// For project type 0, the root folder's Id cannot be used as the target.
			if ((int)this.project.ProjectType == 0 && this.IsRootFolder(this.FilterText))
			{
				MessageDialogs.ShowError("Can't add an assembly or drawing to a parts list!", "Error");
				return;
			}
			string text = ControlExtensions.PromptForInput(string.Concat("Please enter a new change order:", this.ProjectPath), EmbeddedStringReader.ReadString(138932), "");
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// An empty result is turned into an exception so that the catch below shows it in
				// the same error dialog as client failures.
				string newNodeId = this.client.ReadAttribute(this.project.Id, this.FilterText, text);
				if (string.IsNullOrEmpty(newNodeId))
				{
					throw new InvalidOperationException("You didn't select an assembly files, it has to be an assembly or part..");
				}
				Folder2 folder = this.client.GetNode(this.project.Id, newNodeId);
				this.nodeTree.SelectedNode.Nodes.Add(this.CreateNode(folder));
			}
			catch (Exception ex)
			{
				MessageDialogs.ShowError(ex.Message, "Error");
			}
			finally
			{
				// Runs on success and on error, so the wait cursor never stays on.
				this.Cursor = Cursors.Default;
			}
		}

		private void LoadTree()
		{
			this.nodeTree.Nodes.Clear();
			Folder2 rootFolder = this.client.GetNode(this.project.Id, this.project.RootFolderId);
			if (this.project.Folders == null)
			{
				this.client.RequestRefresh(rootFolder, this.defaultPatterns);
				this.project.Folders = new List<Folder2>();
				this.project.Folders.AddRange(rootFolder.ChildFolders);
			}
			TreeNode treeNode = this.CreateProjectNode(this.project, rootFolder);
			this.nodeTree.Nodes.Add(treeNode);
		}

		/// <summary>
		/// Searches depth-first from the root when nodes is null; file and placeholder nodes count
		/// as having a null Id.
		/// </summary>
		private bool SelectNodeById(string id, TreeNodeCollection nodes)
		{
			if (nodes == null)
			{
				nodes = this.nodeTree.Nodes;
			}
			foreach (TreeNode treeNode in nodes)
			{
				Folder2 folder = treeNode.Tag as Folder2;
				string text;
				if (folder == null)
				{
					text = null;
				}
				else
				{
					text = folder.Id;
				}
				if (string.Equals(text, id))
				{
					this.nodeTree.SelectedNode = treeNode;
					return true;
				}
				if (this.SelectNodeById(id, treeNode.Nodes))
				{
					// Ancestors are expanded as the recursion unwinds so the match is visible;
					// each Expand raises AfterExpand and may load a placeholder folder.
					treeNode.Expand();
					return true;
				}
			}
			return false;
		}

		private TreeNode CreateProjectNode(Project3 project, Folder2 rootFolder)
		{
			TreeNode treeNode2;
			try
			{
				TreeNode treeNode = new global::System.Windows.Forms.TreeNode();
				treeNode.Text = project.Name;
				treeNode.Name = project.Name;
				// Image 19 is used for every node kind: project, folder and file.
				treeNode.ImageIndex = 19;
				treeNode.SelectedImageIndex = 19;
				treeNode.Tag = rootFolder;
				TreeNode treeNode3 = treeNode;
				// project.Folders must be non-null here; LoadTree guarantees this.
				foreach (Folder2 folder in project.Folders)
				{
					TreeNode treeNode4 = this.CreateNode(folder);
					treeNode3.Nodes.Add(treeNode4);
					this.PopulateChildren(treeNode4, folder);
				}
				treeNode2 = treeNode3;
			}
			catch
			{
				throw;
			}
			return treeNode2;
		}

		/// <summary>
		/// Folders that are not loaded get a placeholder; loaded folders have their whole subtree
		/// rebuilt recursively, so earlier children are discarded.
		/// </summary>
		private void PopulateChildren(TreeNode parentNode, Folder2 folder)
		{
			if (folder.ChildFolders == null)
			{
				parentNode.Nodes.Add(this.CreateNode((Folder2)null));
				return;
			}
			parentNode.Nodes.Clear();
			foreach (Folder2 childFolder in folder.ChildFolders)
			{
				TreeNode treeNode = this.CreateNode(childFolder);
				parentNode.Nodes.Add(treeNode);
				this.PopulateChildren(treeNode, childFolder);
			}
			if (this.includePatterns != null)
			{
				foreach (FileEntry file in folder.ChildItems)
				{
					parentNode.Nodes.Add(this.CreateNode(file));
				}
			}
		}

		private bool IsRootFolder(string id)
		{
			return string.Equals(this.project.RootFolderId, id);
		}

		/// <summary>
		/// A null folder produces the "LOADING" placeholder, which has no text and a null Tag;
		/// HasLoadingPlaceholder depends on this name.
		/// </summary>
		private TreeNode CreateNode(Folder2 folder)
		{
			if (folder == null)
			{
				global::System.Windows.Forms.TreeNode treeNode = new global::System.Windows.Forms.TreeNode();
				treeNode.Name = "LOADING";
				treeNode.Tag = null;
				return treeNode;
			}
			TreeNode treeNode2 = new global::System.Windows.Forms.TreeNode();
			treeNode2.Text = folder.Name;
			treeNode2.Name = folder.Name;
			treeNode2.ImageIndex = 19;
			treeNode2.SelectedImageIndex = 19;
			treeNode2.Tag = folder;
			return treeNode2;
		}

		private TreeNode CreateNode(FileEntry file)
		{
			if (file == null)
			{
				global::System.Windows.Forms.TreeNode treeNode = new global::System.Windows.Forms.TreeNode();
				treeNode.Name = "LOADING";
				treeNode.Tag = null;
				return treeNode;
			}
			TreeNode treeNode2 = new global::System.Windows.Forms.TreeNode();
			treeNode2.Text = file.DisplayName;
			treeNode2.Name = file.DisplayName;
			treeNode2.ImageIndex = 19;
			treeNode2.SelectedImageIndex = 19;
			treeNode2.Tag = file;
			return treeNode2;
		}

		/// <summary>
		/// Setter: if the client cannot resolve the path, Tag becomes null and Text is cleared, and
		/// the selection search runs with a null Id.
		/// </summary>
		public string ProjectPath
		{
			get
			{
				return this.pathTextBox.Text;
			}
			set
			{
				Folder2 folder = this.client.ResolveNode(this.project, value);
				string text = ((folder == null) ? null : folder.Id);
				this.pathTextBox.Tag = text;
				this.pathTextBox.Text = (!string.IsNullOrEmpty(text) ? value : "");
				this.SelectNodeById(text, null);
			}
		}

		/// <summary>
		/// Getter returns the selected node's Id from the Tag, or "" when nothing has been chosen.
		/// </summary>
		public string FilterText
		{
			get
			{
				object text = this.pathTextBox.Tag;
				if (text == null)
				{
					text = "";
				}
				return (string)text;
			}
			set
			{
				// The setter does not write the Tag itself; if selecting the matching node raises
				// AfterSelect, that handler replaces this display text and sets the Tag.
				Folder2 folder = this.client.GetNode(this.project.Id, value);
				global::System.Windows.Forms.TextBox text = this.pathTextBox;
				string text2 = this.client.GetNodeDisplayName(this.project, folder);
				if (text2 == null)
				{
					text2 = "";
				}
				text.Text = text2;
				bool flag = this.SelectNodeById(value, null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out three rows: the tree (275 px), the button panel (auto) and the group box (100
		/// px). Enter triggers addButton through AcceptButton, Escape triggers cancelButton, and OK
		/// closes the form with DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(ProjectBrowserForm));
			this.tableLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
			this.nodeTree = new global::System.Windows.Forms.TreeView();
			this.imageList = new global::System.Windows.Forms.ImageList(this.components);
			this.buttonPanel = new global::System.Windows.Forms.Panel();
			this.addButton = new global::System.Windows.Forms.Button();
			this.okButton = new global::System.Windows.Forms.Button();
			this.cancelButton = new global::System.Windows.Forms.Button();
			this.groupBox = new global::System.Windows.Forms.GroupBox();
			this.pathTextBox = new global::System.Windows.Forms.TextBox();
			this.StatusLabel = new global::System.Windows.Forms.Label();
			this.tableLayoutPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.groupBox.SuspendLayout();
			base.SuspendLayout();
			this.tableLayoutPanel.Controls.Add(this.nodeTree, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.buttonPanel, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.groupBox, 0, 2);
			this.tableLayoutPanel.Dock = DockStyle.Fill;
			this.tableLayoutPanel.Location = new global::System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel1";
			global::System.Windows.Forms.ColumnStyle columnStyle = new global::System.Windows.Forms.ColumnStyle(SizeType.Percent, 50f);
			this.tableLayoutPanel.ColumnStyles.Add(columnStyle);
			global::System.Windows.Forms.RowStyle rowStyle = new global::System.Windows.Forms.RowStyle(SizeType.Absolute, 275f);
			this.tableLayoutPanel.RowStyles.Add(rowStyle);
			global::System.Windows.Forms.RowStyle rowStyle2 = new global::System.Windows.Forms.RowStyle();
			this.tableLayoutPanel.RowStyles.Add(rowStyle2);
			global::System.Windows.Forms.RowStyle rowStyle3 = new global::System.Windows.Forms.RowStyle(SizeType.Absolute, 100f);
			this.tableLayoutPanel.RowStyles.Add(rowStyle3);
			this.tableLayoutPanel.Size = new global::System.Drawing.Size(716, 558);
			this.tableLayoutPanel.TabIndex = 0;
			this.nodeTree.Dock = DockStyle.Fill;
			this.nodeTree.ImageIndex = 3;
			this.nodeTree.ImageList = this.imageList;
			this.nodeTree.LabelEdit = true;
			this.nodeTree.Location = new global::System.Drawing.Point(3, 3);
			this.nodeTree.Name = "treeViewAssyChildren";
			this.nodeTree.SelectedImageIndex = 3;
			this.nodeTree.Size = new global::System.Drawing.Size(710, 269);
			this.nodeTree.TabIndex = 4;
			this.nodeTree.AfterSelect += this.NodeTree_AfterSelect;
			this.imageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
			this.imageList.TransparentColor = global::System.Drawing.Color.Pink;
			this.imageList.Images.SetKeyName(0, "Pen.bmp");
			this.imageList.Images.SetKeyName(1, "Enumeration.png");
			this.imageList.Images.SetKeyName(2, "ICL.png");
			this.imageList.Images.SetKeyName(3, "ipart.ico");
			this.imageList.Images.SetKeyName(4, "iam.ico");
			this.imageList.Images.SetKeyName(5, "idw.ico");
			this.imageList.Images.SetKeyName(6, "unkFile.ico");
			this.imageList.Images.SetKeyName(7, "fusion_iam.ico");
			this.imageList.Images.SetKeyName(8, "Inventorlogo64.ico");
			this.imageList.Images.SetKeyName(9, "icon-remove-48-272695.png");
			this.imageList.Images.SetKeyName(10, "Loading.GIF");
			this.imageList.Images.SetKeyName(11, "Icon-Forward.png");
			this.imageList.Images.SetKeyName(12, "icon-10.png");
			this.imageList.Images.SetKeyName(13, "AssemblyLicense-256.png");
			this.imageList.Images.SetKeyName(14, "AssemblyLicense-32x32-trans.png");
			this.imageList.Images.SetKeyName(15, "scan.ico");
			this.imageList.Images.SetKeyName(16, "Loading.png");
			this.imageList.Images.SetKeyName(17, "Icona happy new year.png");
			this.imageList.Images.SetKeyName(18, "Open.png");
			this.imageList.Images.SetKeyName(19, "472_Layers_16x16_72.bmp");
			this.buttonPanel.Controls.Add(this.addButton);
			this.buttonPanel.Controls.Add(this.okButton);
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Dock = DockStyle.Fill;
			this.buttonPanel.Location = new global::System.Drawing.Point(3, 278);
			this.buttonPanel.Name = "panel1";
			this.buttonPanel.Size = new global::System.Drawing.Size(710, 44);
			this.buttonPanel.TabIndex = 5;
			this.addButton.DialogResult = DialogResult.None;
			this.addButton.Location = new global::System.Drawing.Point(15, 13);
			this.addButton.Name = "buttonUpOneLevel";
			this.addButton.Size = new global::System.Drawing.Size(120, 23);
			this.addButton.TabIndex = 0;
			this.addButton.Text = "Up&OneLevel";
			this.addButton.TextImageRelation = TextImageRelation.TextAboveImage;
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += this.AddButton_Click;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Dock = DockStyle.Right;
			this.okButton.Location = new global::System.Drawing.Point(635, 0);
			this.okButton.Name = "buttonOK";
			this.okButton.Size = new global::System.Drawing.Size(75, 44);
			this.okButton.TabIndex = 6;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new global::System.Drawing.Point(774, 302);
			this.cancelButton.Name = "buttonCancel";
			this.cancelButton.Size = new global::System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.groupBox.Controls.Add(this.pathTextBox);
			this.groupBox.Controls.Add(this.StatusLabel);
			this.groupBox.Dock = DockStyle.Fill;
			this.groupBox.Location = new global::System.Drawing.Point(3, 328);
			this.groupBox.Name = "groupBox1";
			this.groupBox.Size = new global::System.Drawing.Size(710, 227);
			this.groupBox.TabIndex = 7;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Quantity";
			this.pathTextBox.Location = new global::System.Drawing.Point(10, 101);
			this.pathTextBox.Name = "textBoxQuantity";
			this.pathTextBox.Size = new global::System.Drawing.Size(353, 20);
			this.pathTextBox.TabIndex = 8;
			this.StatusLabel.AutoSize = true;
			this.StatusLabel.Location = new global::System.Drawing.Point(10, 31);
			this.StatusLabel.Name = "labelCombinedQty";
			this.StatusLabel.Size = new global::System.Drawing.Size(387, 39);
			this.StatusLabel.TabIndex = 9;
			this.StatusLabel.Text = "label1";
			base.AcceptButton = this.addButton;
			this.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.cancelButton;
			base.ClientSize = new global::System.Drawing.Size(716, 558);
			base.Controls.Add(this.tableLayoutPanel);
			this.Font = new global::System.Drawing.Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 1);
			this.FormBorderStyle = FormBorderStyle.Sizable;
			base.MaximizeBox = true;
			base.MinimizeBox = true;
			this.MinimumSize = new global::System.Drawing.Size(732, 597);
			base.Name = "AddMemberPath";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select Path To Member";
			this.tableLayoutPanel.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
