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
	internal sealed class FolderBrowserForm5 : Form
	{
		private readonly WebServiceManager serviceManager;

		private TreeView folderTree;
		private Panel buttonPanel;
		private Button okButton;
		private Button cancelButton;
		internal Label statusLabel;

		public FolderBrowserForm5(WebServiceManager serviceManager, Folder[] folders)
		{
			InitializeComponent();
			this.serviceManager = serviceManager;
			FolderArray = folders ?? LoadFolders(serviceManager);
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
			SelectedFolderName = ((Folder)node.Tag).FullName;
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
			Name = "FolderBrowserForm5";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Vault Folders";
			Load += new EventHandler(OnLoad);
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
