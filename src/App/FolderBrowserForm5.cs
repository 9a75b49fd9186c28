using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Connectivity.WebServices;
using Autodesk.Connectivity.WebServicesTools;

namespace App
{
	/// <summary>
	/// Lets the user pick a folder of an Autodesk Vault ("$/..."); the vault's folder list is read once and kept in
	/// <see cref="FolderArray"/> so that the caller can hand it to the next browser.
	/// </summary>
	internal sealed class FolderBrowserForm5 : FolderTreeForm
	{
		private readonly WebServiceManager serviceManager;


		public FolderBrowserForm5(WebServiceManager serviceManager, Folder[] folders)
			: base("FolderBrowserForm5", "Vault Folders", "/", 461)
		{
			Load += new EventHandler(OnLoad);
			this.serviceManager = serviceManager;
			FolderArray = folders ?? LoadFolders(serviceManager);
		}

		internal Label statusLabel
		{
			get { return infoLabel; }
		}

		/// <summary>All folders of the vault, the root first.</summary>
		internal Folder[] FolderArray { get; private set; }

		/// <summary>The full vault path of the selected folder; set it before showing to preselect a folder.</summary>
		internal string SelectedFolderName { get; set; }

		private static Folder[] LoadFolders(WebServiceManager serviceManager)
		{
			Folder root = serviceManager.DocumentService.GetFolderRoot();
			List<Folder> folders = new List<Folder> { root };
			Folder[] children = serviceManager.DocumentService.GetFoldersByParentId(root.Id, true);
			if (children != null)
			{
				folders.AddRange(children);
			}
			return folders.ToArray();
		}

		private TreeNode CreateNode(Folder folder)
		{
			TreeNode node = new TreeNode(folder.Name);
			node.Tag = folder;
			foreach (Folder child in FolderArray.Where(item => item.ParId == folder.Id && item.Id != folder.Id).OrderBy(item => item.Name))
			{
				node.Nodes.Add(CreateNode(child));
			}
			return node;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				if (FolderArray == null || FolderArray.Length == 0)
				{
					FolderArray = LoadFolders(serviceManager);
				}
				Folder root = FolderArray.FirstOrDefault(item => item.FullName == "$") ?? FolderArray[0];
				TreeNode rootNode = CreateNode(root);
				folderTree.Nodes.Add(rootNode);
				rootNode.Expand();
				folderTree.SelectedNode = FindNode(rootNode, SelectedFolderName) ?? rootNode;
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

		private static TreeNode FindNode(TreeNode node, string fullName)
		{
			if (string.IsNullOrEmpty(fullName))
			{
				return null;
			}
			if (string.Equals(((Folder)node.Tag).FullName, fullName.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
			{
				return node;
			}
			foreach (TreeNode child in node.Nodes)
			{
				TreeNode found = FindNode(child, fullName);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		protected override void Choose(TreeNode node)
		{
			SelectedFolderName = ((Folder)node.Tag).FullName;
		}
	}
}
