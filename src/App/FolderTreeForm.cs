using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The dialog the platform folder browsers share: a line of information, the folder tree and OK/Cancel.
	/// OK is enabled for a node that holds a folder and hands that node to <see cref="Choose"/>.
	/// </summary>
	internal abstract class FolderTreeForm : Form
	{
		protected TreeView folderTree;
		protected Label infoLabel;
		private Panel buttonPanel;
		private Button okButton;
		private Button cancelButton;

		protected FolderTreeForm(string name, string text, string pathSeparator, int height)
		{
			InitializeComponent(name, text, pathSeparator, height);
		}

		/// <summary>Keeps the folder of the chosen node (its Tag is set).</summary>
		protected abstract void Choose(TreeNode node);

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
			Choose(node);
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent(string name, string text, string pathSeparator, int height)
		{
			folderTree = new TreeView();
			buttonPanel = new Panel();
			okButton = new Button();
			cancelButton = new Button();
			infoLabel = new Label();
			buttonPanel.SuspendLayout();
			SuspendLayout();
			infoLabel.Dock = DockStyle.Top;
			infoLabel.Name = "infoLabel";
			infoLabel.Padding = new Padding(3);
			infoLabel.Size = new Size(384, 24);
			infoLabel.Text = "Select a folder";
			folderTree.Dock = DockStyle.Fill;
			folderTree.HideSelection = false;
			folderTree.Name = "folderTree";
			folderTree.PathSeparator = pathSeparator;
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
			ClientSize = new Size(384, height);
			Controls.Add(folderTree);
			Controls.Add(buttonPanel);
			Controls.Add(infoLabel);
			MinimizeBox = false;
			Name = name;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = text;
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
