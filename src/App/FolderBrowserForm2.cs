using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Lets the user pick a Procore folder: the company documents or the folder structure of a project.
	/// </summary>
	internal sealed class FolderBrowserForm2 : FolderTreeForm
	{
		internal enum ProcoreFolderType
		{
			Documents = 0,
			ProcoreFolderStructure = 1
		}

		internal enum DownloadBehavior
		{
			AllFiles = 0,
			LatestVersionOnly = 1
		}

		internal enum UploadBehavior
		{
			NewVersion = 0,
			NewFile = 1
		}

		private readonly ApiClient2 client;
		private readonly long ownerId;
		private readonly ProcoreFolderType folderType;
		private readonly long? initialFolderId;


		public FolderBrowserForm2(ApiClient2 client, long ownerId, ProcoreFolderType folderType, long? folderId)
			: base("FolderBrowserForm2", "Procore Folders", "/", 461)
		{
			folderTree.BeforeExpand += new TreeViewCancelEventHandler(OnBeforeExpand);
			Load += new EventHandler(OnLoad);
			this.client = client;
			this.ownerId = ownerId;
			this.folderType = folderType;
			initialFolderId = folderId;
		}

		internal Label statusLabel
		{
			get { return infoLabel; }
		}

		internal string SelectedFolderName { get; private set; }

		internal long SelectedFolderId { get; private set; }

		private FolderItem LoadFolder(long? folderId)
		{
			if (folderType == ProcoreFolderType.Documents)
			{
				return folderId.HasValue ? client.GetFileVersion(ownerId, folderId.Value) : client.GetFile(ownerId);
			}
			return folderId.HasValue ? client.ListFileVersions(ownerId, folderId.Value) : client.GetFolderContents(ownerId);
		}

		private static TreeNode CreateNode(FolderItem folder)
		{
			TreeNode node = new TreeNode(folder.name);
			node.Tag = folder;
			if (folder.has_children || (folder.folders != null && folder.folders.Length != 0))
			{
				node.Nodes.Add(new TreeNode());
			}
			return node;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				FolderItem root = LoadFolder(null);
				if (root == null)
				{
					return;
				}
				TreeNode rootNode = CreateNode(root);
				folderTree.Nodes.Add(rootNode);
				rootNode.Expand();
				folderTree.SelectedNode = FindNode(rootNode, initialFolderId) ?? rootNode;
			}
			catch (Exception ex)
			{
				MessageDialogs.ShowError(ex.Message, "Error");
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private TreeNode FindNode(TreeNode node, long? folderId)
		{
			if (!folderId.HasValue)
			{
				return null;
			}
			if (((FolderItem)node.Tag).id == folderId.Value)
			{
				return node;
			}
			foreach (TreeNode child in node.Nodes)
			{
				if (child.Tag != null && ((FolderItem)child.Tag).id == folderId.Value)
				{
					return child;
				}
			}
			return null;
		}

		private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null)
			{
				return;
			}
			Cursor = Cursors.WaitCursor;
			try
			{
				FolderItem folder = (FolderItem)e.Node.Tag;
				FolderItem loaded = folder.folders != null ? folder : LoadFolder(folder.id);
				e.Node.Nodes.Clear();
				if (loaded != null && loaded.folders != null)
				{
					foreach (FolderItem child in loaded.folders.OrderBy(item => item.name))
					{
						e.Node.Nodes.Add(CreateNode(child));
					}
				}
			}
			catch (Exception ex)
			{
				MessageDialogs.ShowError(ex.Message, "Error");
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		protected override void Choose(TreeNode node)
		{
			FolderItem folder = (FolderItem)node.Tag;
			SelectedFolderId = folder.id;
			SelectedFolderName = string.IsNullOrEmpty(folder.name_with_path) ? node.FullPath : folder.name_with_path;
		}
	}
}
