/*
 * A WinForms control for choosing a folder: a group box holds a path text box and a Browse button
 * that fills the text box from a folder dialog. FolderId reads and writes the text box itself, so
 * callers always see the current path. TryGetCredential validates that text box and joins any
 * errors into one message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
	internal sealed class FolderSelectorControl : UserControl, IProjectConnection
	{
		private IIntegrationExtension endPoint;

		private string projectId;

		private string additionalData;

		private System.ComponentModel.IContainer components;

		internal GroupBox FolderGroup;

		private TableLayoutPanel layoutPanel;

		internal TextBox FolderPathBox;

		private Button browseButton;

		public IIntegrationExtension EndPoint
		{
			get
			{
				return endPoint;
			}
			set
			{
				endPoint = value;
			}
		}

		public string ProjectId
		{
			get
			{
				return projectId;
			}
			set
			{
				projectId = value;
			}
		}

		/// <summary>
		/// There is no backing field, so getting or setting goes straight to the text box and
		/// reflects edits made in the UI.
		/// </summary>
		public string FolderId
		{
			get
			{
				return FolderPathBox.Text;
			}
			set
			{
				FolderPathBox.Text = value;
			}
		}

		public string AdditionalData
		{
			get
			{
				return additionalData;
			}
			set
			{
				additionalData = value;
			}
		}

		public FolderSelectorControl()
		{
			InitializeComponent();
		}

		internal void Initialize(IIntegrationExtension integration)
		{
			EndPoint = integration;
		}

		public string GetProjectName()
		{
			return "";
		}

		public string GetFolderName()
		{
			return SlotHolder068.Invoke(this);
		}

		/// <summary>
		/// Both arguments are ignored, and the result comes only from a stored flag.
		/// </summary>
		public bool ValidateReferences(MappingDialog mappingDialog, FileSyncForm fileSyncForm)
		{
			return EmbeddedDataReader.ReadInt32(6584) != 0;
		}

		public bool TryGetCredential(out string message)
		{
			// The array is sized from stored data, then one slot is filled with the path box
			// paired with the group caption.
			Tuple<Control, string>[] array = ControlTupleArrayFactory.CreateControlTupleArray(EmbeddedDataReader.ReadInt32(6588));
			array[EmbeddedDataReader.ReadInt32(6592)] = Tuple.Create((Control)FolderPathBox, FolderGroup.Text);
			List<string> errors;
			bool isValid = ControlExtensions.ValidateControls(array, EmbeddedDataReader.ReadInt32(6596) != 0, null, out errors, EmbeddedDataReader.ReadInt32(6600) != 0);
			// The errors from ValidateControls are joined with a stored separator, and isValid is
			// returned as it is.
			message = string.Join(EmbeddedStringReader.ReadString(14807), errors);
			return isValid;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			FolderGroup = new GroupBox();
			layoutPanel = new TableLayoutPanel();
			FolderPathBox = new TextBox();
			browseButton = new Button();
			FolderGroup.SuspendLayout();
			layoutPanel.SuspendLayout();
			SuspendLayout();
			FolderGroup.Controls.Add(layoutPanel);
			FolderGroup.Dock = DockStyle.Fill;
			FolderGroup.Location = new System.Drawing.Point(0, 0);
			FolderGroup.Name = "grpSettings";
			FolderGroup.Padding = new Padding(10);
			FolderGroup.Size = new System.Drawing.Size(332, 113);
			FolderGroup.TabIndex = 0;
			FolderGroup.TabStop = false;
			FolderGroup.Text = "Folder Location";
			layoutPanel.ColumnCount = 2;
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
			layoutPanel.Controls.Add(FolderPathBox, 0, 0);
			layoutPanel.Controls.Add(browseButton, 1, 0);
			layoutPanel.Dock = DockStyle.Fill;
			layoutPanel.Location = new System.Drawing.Point(10, 23);
			layoutPanel.Name = "tableLayoutPanel1";
			layoutPanel.RowCount = 1;
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			layoutPanel.Size = new System.Drawing.Size(312, 80);
			layoutPanel.TabIndex = 0;
			FolderPathBox.Dock = DockStyle.Fill;
			FolderPathBox.Location = new System.Drawing.Point(0, 0);
			FolderPathBox.Name = "txt_SyncFolder";
			FolderPathBox.Size = new System.Drawing.Size(232, 20);
			FolderPathBox.TabIndex = 0;
			browseButton.Anchor = AnchorStyles.Right;
			browseButton.Location = new System.Drawing.Point(233, 3);
			browseButton.Name = "btn_SelectSyncFolder";
			browseButton.Size = new System.Drawing.Size(75, 23);
			browseButton.TabIndex = 1;
			browseButton.Text = "Browse";
			browseButton.UseVisualStyleBackColor = true;
			browseButton.Click += BrowseButton_Click;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(FolderGroup);
			base.Name = "ListPropertyFenvovelController";
			base.Size = new System.Drawing.Size(332, 113);
			FolderGroup.ResumeLayout(false);
			layoutPanel.ResumeLayout(false);
			layoutPanel.PerformLayout();
			ResumeLayout(false);
		}

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = EmbeddedStringReader.ReadString(19914);
			// Seeding SelectedPath with the current text makes the dialog open at the path already
			// entered.
			folderBrowserDialog.SelectedPath = FolderPathBox.Text;
			folderBrowserDialog.ShowNewFolderButton = EmbeddedDataReader.ReadInt32(6576) != 0;
			// The using block disposes the dialog once it has closed.
			using (FolderBrowserDialog folderBrowserDialog2 = folderBrowserDialog)
			{
				// On Cancel the text box keeps its previous value.
				if (folderBrowserDialog2.ShowDialog(this) == DialogResult.OK)
				{
					FolderPathBox.Text = folderBrowserDialog2.SelectedPath;
				}
			}
		}
	}
}
