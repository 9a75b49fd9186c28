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
	internal sealed class FolderBrowserForm : FolderTreeForm
	{
		private readonly FolderService folders;
		private readonly AsiteWorkspace workspace;
		private readonly string initialFolderId;


		public FolderBrowserForm(FolderService folders, AsiteWorkspace workspace, string folderId)
			: base("FolderBrowserForm", "Asite folders", "\\", 420)
		{
			MaximizeBox = false;
			Load += new EventHandler(OnLoad);
			this.folders = folders;
			this.workspace = workspace;
			initialFolderId = folderId;
		}

		internal Label InfoLabel
		{
			get { return infoLabel; }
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

		protected override void Choose(TreeNode node)
		{
			SelectedNodeName = node.Name;
			SelectedNodePath = node.FullPath;
		}
	}
}
