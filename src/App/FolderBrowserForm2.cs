using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Lets the user pick a Procore folder: the company documents or the folder structure of a project.
	/// </summary>
	internal sealed class FolderBrowserForm2 : Form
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

		private TreeView folderTree;
		private Panel buttonPanel;
		private Button okButton;
		private Button cancelButton;
		internal Label statusLabel;

		public FolderBrowserForm2(ApiClient2 client, long ownerId, ProcoreFolderType folderType, long? folderId)
		{
			InitializeComponent();
			this.client = client;
			this.ownerId = ownerId;
			this.folderType = folderType;
			initialFolderId = folderId;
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
			FolderItem folder = (FolderItem)node.Tag;
			SelectedFolderId = folder.id;
			SelectedFolderName = string.IsNullOrEmpty(folder.name_with_path) ? node.FullPath : folder.name_with_path;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			folderTree = new TreeView();
			buttonPanel = new Panel();
			okButton = new Button();
			cancelButton = new Button();
			statusLabel = new Label();
			buttonPanel.SuspendLayout();
			SuspendLayout();
			statusLabel.Dock = DockStyle.Top;
			statusLabel.Name = "statusLabel";
			statusLabel.Padding = new Padding(3);
			statusLabel.Size = new Size(384, 24);
			statusLabel.Text = "Select a folder";
			folderTree.Dock = DockStyle.Fill;
			folderTree.HideSelection = false;
			folderTree.Name = "folderTree";
			folderTree.PathSeparator = "/";
			folderTree.TabIndex = 0;
			folderTree.BeforeExpand += new TreeViewCancelEventHandler(OnBeforeExpand);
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
			ClientSize = new Size(384, 461);
			Controls.Add(folderTree);
			Controls.Add(buttonPanel);
			Controls.Add(statusLabel);
			MinimizeBox = false;
			Name = "FolderBrowserForm2";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Procore Folders";
			Load += new EventHandler(OnLoad);
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
