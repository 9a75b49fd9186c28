/*
 * A Windows Forms control that lets a user pick a project from a combo box and a folder path
 * inside it, exposed through the IProjectConnection properties. The project list comes from the
 * FieldClient and is cached in static fields that every instance shares. The constructor only
 * fetches when that cache is empty, and clicking the refresh label fetches again and rebinds. The
 * browse button opens a FolderPickerForm for the selected project and writes the chosen path back.
 * The validation methods check required fields and ask for confirmation when a destination folder
 * is a root path.
 */
using Talnelia._360Sync.WindowsSync;
using Talnelia.Bim360.Field;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
	internal sealed class FolderSelectionControl : UserControl, IProjectConnection
	{
		public FolderSelectionControl(FieldClient helper)
		{
			this.InitializeComponent();
			this.helper = helper;
			// Because the cache is static, only a control built while it is empty calls the
			// service; later instances reuse the same array and table.
			bool flag = FolderSelectionControl.resultBim360Projects == null || FolderSelectionControl.resultbim360Folders == null;
			if (flag)
			{
				this.UpdateProjects(this.refreshLabel, EventArgs.Empty);
			}
			this.resultArray = FolderSelectionControl.resultBim360Projects;
			this.resultDT = FolderSelectionControl.resultbim360Folders;
			// Each control gets its own DataView over the shared table, sorted by project name.
			this.projectComboBox.DataSource = new DataView(this.resultDT, "", "ProjectName", DataViewRowState.CurrentRows);
			this.projectComboBox.DisplayMember = "ProjectName";
			this.projectComboBox.ValueMember = "ProjectId";
			// A folder chosen under one project does not belong to another, so changing the
			// project clears the path.
			this.projectComboBox.SelectedIndexChanged += delegate(object sender, EventArgs e)
			{
				this.folderTextBox.Text = "";
			};
		}

		private void bRefresh_360_Click(object sender, EventArgs e)
		{
			// The blank first row added by UpdateProjects also counts as no project here.
			bool flag = string.IsNullOrEmpty(this.projectComboBox.Text);
			if (flag)
			{
				MessageDialogs.ShowWarning(string.Format(EmbeddedStringReader.ReadString(18473), this.projectLabel.Text), EmbeddedStringReader.ReadString(1152));
			}
			else
			{
				// The guard above matters because First throws when no project id matches the
				// selected value.
				ProjectName projectName = this.resultArray.First((ProjectName c) => c.Id == (string)this.projectComboBox.SelectedValue);
				FolderPickerForm folderPicker = new FolderPickerForm(this.helper, projectName.Id, EmbeddedDataReader.ReadInt32(5720) != 0);
				try
				{
					folderPicker.infoLabel.Text = string.Format(EmbeddedStringReader.ReadString(13066), this.groupBox.Text);
					// Seeding the picker with the current text lets it open at the folder already
					// chosen.
					folderPicker.SelectedPath = this.folderTextBox.Text;
					bool flag2 = folderPicker.ShowDialog(this) == DialogResult.OK;
					if (flag2)
					{
						this.folderTextBox.Text = folderPicker.SelectedPath;
					}
				}
				finally
				{
					// The dialog is disposed even when ShowDialog throws.
					bool flag3 = folderPicker != null;
					if (flag3)
					{
						((IDisposable)folderPicker).Dispose();
					}
				}
			}
		}

		private void UpdateProjects(object sender, EventArgs e)
		{
			// Both static caches are rebuilt, but only this instance is rebound; other live
			// controls keep views over the previous table.
			FolderSelectionControl.resultBim360Projects = this.helper.GetProjectNames();
			FolderSelectionControl.resultbim360Folders = new DataTable();
			FolderSelectionControl.resultbim360Folders.Columns.Add("ProjectId", typeof(string));
			FolderSelectionControl.resultbim360Folders.Columns.Add("ProjectName", typeof(string));
			// The empty row gives the combo box a no-selection entry, and it sorts first because
			// an empty name precedes any other.
			FolderSelectionControl.resultbim360Folders.Rows.Add(new object[] { "", "" });
			foreach (ProjectName project in FolderSelectionControl.resultBim360Projects)
			{
				FolderSelectionControl.resultbim360Folders.Rows.Add(new object[] { project.Id, project.Name });
			}
			this.resultArray = FolderSelectionControl.resultBim360Projects;
			this.resultDT = FolderSelectionControl.resultbim360Folders;
			this.projectComboBox.DataSource = new DataView(this.resultDT, "", "ProjectName", DataViewRowState.CurrentRows);
		}

		public IIntegrationExtension EndPoint
		{
			get
			{
				return this.dataConnection;
			}
			set
			{
				this.dataConnection = value;
			}
		}

		public string ProjectId
		{
			get
			{
				return Convert.ToString(this.projectComboBox.SelectedValue);
			}
			set
			{
				// A null id becomes "", which selects the blank row.
				this.projectComboBox.SelectedValue = value ?? "";
			}
		}

		public string FolderId
		{
			get
			{
				return this.folderTextBox.Text;
			}
			set
			{
				this.folderTextBox.Text = value;
			}
		}

		public string AdditionalData
		{
			get
			{
				return this.additionalData;
			}
			set
			{
				this.additionalData = value;
			}
		}

		public string GetProjectName()
		{
			// The name is read from the table rather than the combo text; it yields null when no
			// row has the current id and "" for the blank row.
			return this.resultDT.AsEnumerable()
				.Where((DataRow row) => Convert.ToString(row["ProjectId"]) == this.ProjectId)
				.Select((DataRow row) => Convert.ToString(row["ProjectName"]))
				.FirstOrDefault();
		}

		public string GetFolderName()
		{
			// EndPoint must be assigned before this is called.
			return this.EndPoint.ReadText(this.FolderId);
		}

		public bool ValidateReferences(MappingDialog dialog, FileSyncForm syncForm)
		{
			// A warning is only possible when this control is the dialog's destination, its folder
			// is a root path and the save item is unchecked; in every other case the result is
			// true.
			bool flag = object.ReferenceEquals(this, dialog.destinationItem);
			if (flag)
			{
				bool flag2 = FolderPickerForm.IsRootPath(this.folderTextBox.Text);
				if (flag2)
				{
					bool flag3 = !syncForm.SaveItem.Checked;
					if (flag3)
					{
						return MessageDialogs.Confirm(string.Format(EmbeddedStringReader.ReadString(14386), this.groupBox.Text, FileSync.LookupTextFive), EmbeddedStringReader.ReadString(14778));
					}
				}
			}
			return true;
		}

		public bool TryGetCredential(out string errorControlName)
		{
			Tuple<Control, string>[] controls = new Tuple<Control, string>[]
			{
				Tuple.Create<Control, string>(this.projectComboBox, this.projectLabel.Text),
				Tuple.Create<Control, string>(this.folderTextBox, this.folderLabel.Text)
			};
			List<string> errorCtl;
			// The label texts are the names reported for the controls that fail, and they are
			// joined into one message string.
			bool result = ControlExtensions.ValidateControls(controls, true, null, out errorCtl, false);
			errorControlName = string.Join(EmbeddedStringReader.ReadString(14807), errorCtl);
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox = new GroupBox();
			this.refreshLabel = new Label();
			this.tableLayoutPanel = new TableLayoutPanel();
			this.projectLabel = new Label();
			this.browseButton = new Button();
			this.projectComboBox = new ComboBox();
			this.folderTextBox = new TextBox();
			this.folderLabel = new Label();
			this.groupBox.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			this.groupBox.Controls.Add(this.tableLayoutPanel);
			this.groupBox.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(5784);
			this.groupBox.Location = new Point(EmbeddedDataReader.ReadInt32(5788), EmbeddedDataReader.ReadInt32(5792));
			this.groupBox.Name = EmbeddedStringReader.ReadString(18545);
			this.groupBox.Padding = new Padding(EmbeddedDataReader.ReadInt32(5796));
			this.groupBox.Size = new Size(EmbeddedDataReader.ReadInt32(5800), EmbeddedDataReader.ReadInt32(5804));
			this.groupBox.TabIndex = EmbeddedDataReader.ReadInt32(5808);
			this.groupBox.TabStop = false;
			this.groupBox.Text = EmbeddedStringReader.ReadString(18572);
			this.refreshLabel.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(5816);
			this.refreshLabel.AutoSize = true;
			this.refreshLabel.Cursor = Cursors.Hand;
			this.refreshLabel.Font = new Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(5824), (FontStyle)EmbeddedDataReader.ReadInt32(5828), (GraphicsUnit)EmbeddedDataReader.ReadInt32(5832), (byte)EmbeddedDataReader.ReadInt32(5836));
			this.refreshLabel.ForeColor = SystemColors.HotTrack;
			this.refreshLabel.Location = new Point(EmbeddedDataReader.ReadInt32(5840), EmbeddedDataReader.ReadInt32(5844));
			this.refreshLabel.Name = EmbeddedStringReader.ReadString(17101);
			this.refreshLabel.Size = new Size(EmbeddedDataReader.ReadInt32(5848), EmbeddedDataReader.ReadInt32(5852));
			this.refreshLabel.TabIndex = EmbeddedDataReader.ReadInt32(5856);
			this.refreshLabel.Text = EmbeddedStringReader.ReadString(752);
			this.refreshLabel.Click += this.UpdateProjects;
			this.tableLayoutPanel.ColumnCount = EmbeddedDataReader.ReadInt32(5860);
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)EmbeddedDataReader.ReadInt32(5864), EmbeddedDataReader.ReadSingle(5868)));
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)EmbeddedDataReader.ReadInt32(5872), EmbeddedDataReader.ReadSingle(5876)));
			this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)EmbeddedDataReader.ReadInt32(5880), EmbeddedDataReader.ReadSingle(5884)));
			this.tableLayoutPanel.Controls.Add(this.refreshLabel, EmbeddedDataReader.ReadInt32(5888), EmbeddedDataReader.ReadInt32(5892));
			this.tableLayoutPanel.Controls.Add(this.projectLabel, EmbeddedDataReader.ReadInt32(5896), EmbeddedDataReader.ReadInt32(5900));
			this.tableLayoutPanel.Controls.Add(this.browseButton, EmbeddedDataReader.ReadInt32(5904), EmbeddedDataReader.ReadInt32(5908));
			this.tableLayoutPanel.Controls.Add(this.projectComboBox, EmbeddedDataReader.ReadInt32(5912), EmbeddedDataReader.ReadInt32(5916));
			this.tableLayoutPanel.Controls.Add(this.folderTextBox, EmbeddedDataReader.ReadInt32(5920), EmbeddedDataReader.ReadInt32(5924));
			this.tableLayoutPanel.Controls.Add(this.folderLabel, EmbeddedDataReader.ReadInt32(5928), EmbeddedDataReader.ReadInt32(5932));
			this.tableLayoutPanel.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(5936);
			this.tableLayoutPanel.Location = new Point(EmbeddedDataReader.ReadInt32(5940), EmbeddedDataReader.ReadInt32(5944));
			this.tableLayoutPanel.Name = EmbeddedStringReader.ReadString(14922);
			this.tableLayoutPanel.RowCount = EmbeddedDataReader.ReadInt32(5948);
			this.tableLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(5952), EmbeddedDataReader.ReadSingle(5956)));
			this.tableLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(5960), EmbeddedDataReader.ReadSingle(5964)));
			this.tableLayoutPanel.Size = new Size(EmbeddedDataReader.ReadInt32(5968), EmbeddedDataReader.ReadInt32(5972));
			this.tableLayoutPanel.TabIndex = EmbeddedDataReader.ReadInt32(5976);
			this.projectLabel.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(5980);
			this.projectLabel.AutoSize = true;
			this.projectLabel.Location = new Point(EmbeddedDataReader.ReadInt32(5988), EmbeddedDataReader.ReadInt32(5992));
			this.projectLabel.Name = EmbeddedStringReader.ReadString(18599);
			this.projectLabel.Size = new Size(EmbeddedDataReader.ReadInt32(5996), EmbeddedDataReader.ReadInt32(6000));
			this.projectLabel.TabIndex = EmbeddedDataReader.ReadInt32(6004);
			this.projectLabel.Text = EmbeddedStringReader.ReadString(15033);
			this.browseButton.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(6008);
			this.browseButton.Location = new Point(EmbeddedDataReader.ReadInt32(6012), EmbeddedDataReader.ReadInt32(6016));
			this.browseButton.Name = EmbeddedStringReader.ReadString(18634);
			this.browseButton.Size = new Size(EmbeddedDataReader.ReadInt32(6020), EmbeddedDataReader.ReadInt32(6024));
			this.browseButton.TabIndex = EmbeddedDataReader.ReadInt32(6028);
			this.browseButton.Text = EmbeddedStringReader.ReadString(533);
			this.browseButton.UseVisualStyleBackColor = true;
			this.browseButton.Click += this.bRefresh_360_Click;
			this.projectComboBox.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(6036);
			this.projectComboBox.DropDownStyle = (ComboBoxStyle)EmbeddedDataReader.ReadInt32(6040);
			this.projectComboBox.FormattingEnabled = true;
			this.projectComboBox.Location = new Point(EmbeddedDataReader.ReadInt32(6048), EmbeddedDataReader.ReadInt32(6052));
			this.projectComboBox.Name = EmbeddedStringReader.ReadString(18669);
			this.projectComboBox.Size = new Size(EmbeddedDataReader.ReadInt32(6056), EmbeddedDataReader.ReadInt32(6060));
			this.projectComboBox.TabIndex = EmbeddedDataReader.ReadInt32(6064);
			this.folderTextBox.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(6068);
			this.folderTextBox.Location = new Point(EmbeddedDataReader.ReadInt32(6072), EmbeddedDataReader.ReadInt32(6076));
			this.folderTextBox.Name = EmbeddedStringReader.ReadString(18710);
			this.folderTextBox.Size = new Size(EmbeddedDataReader.ReadInt32(6080), EmbeddedDataReader.ReadInt32(6084));
			this.folderTextBox.TabIndex = EmbeddedDataReader.ReadInt32(6088);
			this.folderLabel.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(6092);
			this.folderLabel.AutoSize = true;
			this.folderLabel.Location = new Point(EmbeddedDataReader.ReadInt32(6100), EmbeddedDataReader.ReadInt32(6104));
			this.folderLabel.Name = EmbeddedStringReader.ReadString(18747);
			this.folderLabel.Size = new Size(EmbeddedDataReader.ReadInt32(6108), EmbeddedDataReader.ReadInt32(6112));
			this.folderLabel.TabIndex = EmbeddedDataReader.ReadInt32(6116);
			this.folderLabel.Text = EmbeddedStringReader.ReadString(632);
			this.AutoScaleDimensions = new SizeF(EmbeddedDataReader.ReadSingle(6120), EmbeddedDataReader.ReadSingle(6124));
			this.AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(6128);
			this.Controls.Add(this.groupBox);
			this.Name = EmbeddedStringReader.ReadString(18780);
			this.Size = new Size(EmbeddedDataReader.ReadInt32(6132), EmbeddedDataReader.ReadInt32(6136));
			this.groupBox.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		private FieldClient helper;

		private ProjectName[] resultArray;

		/// <summary>
		/// Shared by every instance and filled by UpdateProjects.
		/// </summary>
		private static ProjectName[] resultBim360Projects;

		private DataTable resultDT;

		private static DataTable resultbim360Folders;

		private IIntegrationExtension dataConnection;

		private string additionalData;

		private IContainer components;

		private GroupBox groupBox;

		private TableLayoutPanel tableLayoutPanel;

		private Label projectLabel;

		private Button browseButton;

		internal ComboBox projectComboBox;

		internal TextBox folderTextBox;

		private Label folderLabel;

		private Label refreshLabel;
	}
}
