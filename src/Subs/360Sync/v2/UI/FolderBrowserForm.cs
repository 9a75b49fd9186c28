using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talnelia.Asite.Dto.Folder;
using Talnelia.Asite.Dto.Workspace;

namespace App
{
	/// <summary>
	/// Lets the user pick a folder of an Asite workspace (opened by WorkspaceControl's browse button).
	/// </summary>
	internal sealed class FolderBrowserForm : Form
	{
		private readonly FolderService folders;
		private readonly AsiteWorkspace workspace;
		private readonly string initialFolderId;

		private TreeView folderTree;
		private Panel buttonPanel;
		private Button okButton;
		private Button cancelButton;
		internal Label InfoLabel;

		public FolderBrowserForm(FolderService folders, AsiteWorkspace workspace, string folderId)
		{
			InitializeComponent();
			this.folders = folders;
			this.workspace = workspace;
			initialFolderId = folderId;
		}

		/// <summary>The path of the chosen folder, starting with the workspace name.</summary>
		internal string SelectedNodePath { get; private set; }

		/// <summary>The id of the chosen folder (the name of its tree node).</summary>
		internal string SelectedNodeName { get; private set; }

		private static TreeNode CreateNode(AsiteFolder folder)
		{
			TreeNode node = new TreeNode(folder.FolderName);
			node.Name = folder.FolderID;
			node.Tag = folder;
			if (folder.Folders != null)
			{
				foreach (AsiteFolder child in folder.Folders.OrderBy(item => item.FolderName))
				{
					node.Nodes.Add(CreateNode(child));
				}
			}
			return node;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				TreeNode rootNode = new TreeNode(workspace.Workspace_Name);
				AsiteFolder root = folders.LoadRootFolder(workspace, true);
				if (root != null && root.Folders != null)
				{
					foreach (AsiteFolder folder in root.Folders.OrderBy(item => item.FolderName))
					{
						rootNode.Nodes.Add(CreateNode(folder));
					}
				}
				folderTree.Nodes.Add(rootNode);
				rootNode.Expand();
				TreeNode initial = string.IsNullOrEmpty(initialFolderId) ? null : rootNode.Nodes.Find(initialFolderId, true).FirstOrDefault();
				folderTree.SelectedNode = initial ?? rootNode;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void OnAfterSelect(object sender, TreeViewEventArgs e)
		{
			okButton.Enabled = e.Node != null && e.Node.Tag != null;
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			TreeNode node = folderTree.SelectedNode;
			if (node == null || node.Tag == null)
			{
				return;
			}
			SelectedNodeName = node.Name;
			SelectedNodePath = node.FullPath;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			folderTree = new TreeView();
			buttonPanel = new Panel();
			okButton = new Button();
			cancelButton = new Button();
			InfoLabel = new Label();
			buttonPanel.SuspendLayout();
			SuspendLayout();
			InfoLabel.Dock = DockStyle.Top;
			InfoLabel.Name = "InfoLabel";
			InfoLabel.Padding = new Padding(3);
			InfoLabel.Size = new Size(384, 24);
			InfoLabel.Text = "Select a folder";
			folderTree.Dock = DockStyle.Fill;
			folderTree.HideSelection = false;
			folderTree.Name = "folderTree";
			folderTree.PathSeparator = "\\";
			folderTree.TabIndex = 0;
			folderTree.AfterSelect += new TreeViewEventHandler(OnAfterSelect);
			buttonPanel.Controls.Add(okButton);
			buttonPanel.Controls.Add(cancelButton);
			buttonPanel.Dock = DockStyle.Bottom;
			buttonPanel.Name = "buttonPanel";
			buttonPanel.Size = new Size(384, 36);
			okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			okButton.Enabled = false;
			okButton.Location = new Point(222, 6);
			okButton.Name = "okButton";
			okButton.Size = new Size(75, 25);
			okButton.TabIndex = 1;
			okButton.Text = "OK";
			okButton.Click += new EventHandler(OnOkClick);
			cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(303, 6);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(75, 25);
			cancelButton.TabIndex = 2;
			cancelButton.Text = "Cancel";
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(384, 420);
			Controls.Add(folderTree);
			Controls.Add(InfoLabel);
			Controls.Add(buttonPanel);
			MinimizeBox = false;
			MaximizeBox = false;
			Name = "FolderBrowserForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Asite folders";
			Load += new EventHandler(OnLoad);
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
