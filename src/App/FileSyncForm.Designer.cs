using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	internal sealed partial class FileSyncForm
	{
		private DataGridViewTextBoxColumn orderColumn;
		private DataGridViewTextBoxColumn nameColumn;
		private DataGridViewCheckBoxColumn enabledColumn;
		private DataGridViewTextBoxColumn sourceColumn;
		private DataGridViewTextBoxColumn sourceProjectIdColumn;
		private DataGridViewTextBoxColumn sourceProjectColumn;
		private DataGridViewTextBoxColumn sourceFolderIdColumn;
		private DataGridViewTextBoxColumn sourceFolderColumn;
		private DataGridViewTextBoxColumn sourceAdditionalDataColumn;
		private DataGridViewTextBoxColumn destinationColumn;
		private DataGridViewTextBoxColumn destinationProjectIdColumn;
		private DataGridViewTextBoxColumn destinationProjectColumn;
		private DataGridViewTextBoxColumn destinationFolderIdColumn;
		private DataGridViewTextBoxColumn destinationFolderColumn;
		private DataGridViewTextBoxColumn destinationAdditionalDataColumn;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolStripHost = new ToolStripContainer();
			this.mainToolStrip = new ToolStrip();
			this.openButton = new ToolStripButton();
			this.saveButton = new ToolStripButton();
			this.stopButton = new ToolStripButton();
			this.firstSeparator = new ToolStripSeparator();
			this.toolsDropDown = new ToolStripDropDownButton();
			this.SaveItem = new ToolStripMenuItem();
			this.addRowItem = new ToolStripMenuItem();
			this.removeMenuItem = new ToolStripMenuItem();
			this.closeMenuItem = new ToolStripMenuItem();
			this.clearItem = new ToolStripMenuItem();
			this.exitItem = new ToolStripMenuItem();
			this.menuSeparator = new ToolStripSeparator();
			this.fileMenu = new ToolStripMenuItem();
			this.secondSeparator = new ToolStripSeparator();
			this.exportButton = new ToolStripButton();
			this.exitSeparator = new ToolStripSeparator();
			this.countLabel2 = new ToolStripLabel();
			this.elapsedLabel = new ToolStripLabel();
			this.versionLabel = new ToolStripLabel();
			this.layoutPanel = new TableLayoutPanel();
			this.leftPanel = new Panel();
			this.logoBox = new PictureBox();
			this.mappingGrid = new DataGridView();
			this.orderColumn = new DataGridViewTextBoxColumn();
			this.nameColumn = new DataGridViewTextBoxColumn();
			this.enabledColumn = new DataGridViewCheckBoxColumn();
			this.sourceColumn = new DataGridViewTextBoxColumn();
			this.sourceProjectIdColumn = new DataGridViewTextBoxColumn();
			this.sourceProjectColumn = new DataGridViewTextBoxColumn();
			this.sourceFolderIdColumn = new DataGridViewTextBoxColumn();
			this.sourceFolderColumn = new DataGridViewTextBoxColumn();
			this.sourceAdditionalDataColumn = new DataGridViewTextBoxColumn();
			this.destinationColumn = new DataGridViewTextBoxColumn();
			this.destinationProjectIdColumn = new DataGridViewTextBoxColumn();
			this.destinationProjectColumn = new DataGridViewTextBoxColumn();
			this.destinationFolderIdColumn = new DataGridViewTextBoxColumn();
			this.destinationFolderColumn = new DataGridViewTextBoxColumn();
			this.destinationAdditionalDataColumn = new DataGridViewTextBoxColumn();
			this.bottomPanel = new Panel();
			this.countLabel = new Label();
			this.statusLabel = new Label();
			this.toolStripHost.ContentPanel.SuspendLayout();
			this.toolStripHost.TopToolStripPanel.SuspendLayout();
			this.toolStripHost.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			this.layoutPanel.SuspendLayout();
			this.leftPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.logoBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.mappingGrid).BeginInit();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// toolStripHost
			this.toolStripHost.ContentPanel.Controls.Add(this.layoutPanel);
			this.toolStripHost.ContentPanel.Size = new Size(984, 486);
			this.toolStripHost.Dock = DockStyle.Fill;
			this.toolStripHost.Location = new Point(0, 0);
			this.toolStripHost.Name = "toolStripHost";
			this.toolStripHost.Size = new Size(984, 511);
			this.toolStripHost.TabIndex = 0;
			this.toolStripHost.TopToolStripPanel.Controls.Add(this.mainToolStrip);
			// mainToolStrip
			this.mainToolStrip.Dock = DockStyle.None;
			this.mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
				this.openButton,
				this.saveButton,
				this.stopButton,
				this.firstSeparator,
				this.toolsDropDown,
				this.secondSeparator,
				this.exportButton,
				this.exitSeparator,
				this.elapsedLabel,
				this.versionLabel,
				this.countLabel2});
			this.mainToolStrip.Location = new Point(0, 0);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.Size = new Size(984, 25);
			this.mainToolStrip.Stretch = true;
			this.mainToolStrip.TabIndex = 0;
			// openButton
			this.openButton.Name = "openButton";
			this.openButton.Text = "Add Mapping...";
			this.openButton.ToolTipText = "Add a folder mapping";
			this.openButton.Click += new EventHandler(this.OnShowFolderDialog);
			// saveButton
			this.saveButton.Name = "saveButton";
			this.saveButton.Text = "Edit Mapping...";
			this.saveButton.ToolTipText = "Edit the selected mapping";
			this.saveButton.Click += new EventHandler(this.OnEditSelected);
			// stopButton
			this.stopButton.Name = "stopButton";
			this.stopButton.Text = "Remove Mapping";
			this.stopButton.ToolTipText = "Remove the selected mapping";
			this.stopButton.Click += new EventHandler(this.RefreshGrid);
			// firstSeparator
			this.firstSeparator.Name = "firstSeparator";
			// toolsDropDown
			this.toolsDropDown.DropDownItems.AddRange(new ToolStripItem[] {
				this.SaveItem,
				this.addRowItem,
				this.removeMenuItem,
				this.closeMenuItem,
				this.clearItem,
				this.exitItem,
				this.menuSeparator,
				this.fileMenu});
			this.toolsDropDown.Name = "toolsDropDown";
			this.toolsDropDown.Text = "Options";
			// SaveItem
			this.SaveItem.CheckOnClick = true;
			this.SaveItem.Name = "SaveItem";
			this.SaveItem.Text = "Keep Files in Destination";
			this.SaveItem.ToolTipText = "Do not delete destination files that no longer exist in the source";
			// addRowItem
			this.addRowItem.CheckOnClick = true;
			this.addRowItem.Name = "addRowItem";
			this.addRowItem.Text = "Show Statistics";
			// removeMenuItem
			this.removeMenuItem.CheckOnClick = true;
			this.removeMenuItem.Name = "removeMenuItem";
			this.removeMenuItem.Text = "Retry Failed Transfers";
			// closeMenuItem
			this.closeMenuItem.CheckOnClick = true;
			this.closeMenuItem.Name = "closeMenuItem";
			this.closeMenuItem.Text = "Normalize File Names";
			// clearItem
			this.clearItem.CheckOnClick = true;
			this.clearItem.Name = "clearItem";
			this.clearItem.Text = "Store Windows Metadata Locally";
			// exitItem
			this.exitItem.CheckOnClick = true;
			this.exitItem.Name = "exitItem";
			this.exitItem.Text = "Set Metadata for Existing Files";
			this.exitItem.Click += new EventHandler(this.ConfirmRemove);
			// menuSeparator
			this.menuSeparator.Name = "menuSeparator";
			// fileMenu
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Text = "Delete Sync Marker Files...";
			this.fileMenu.Click += new EventHandler(this.ChooseFolderAndSync);
			// secondSeparator
			this.secondSeparator.Name = "secondSeparator";
			// exportButton
			this.exportButton.Font = new Font(this.Font, FontStyle.Bold);
			this.exportButton.Name = "exportButton";
			this.exportButton.Text = "Save";
			this.exportButton.ToolTipText = "Save the configuration";
			this.exportButton.Click += new EventHandler(this.ReloadMappings);
			// exitSeparator
			this.exitSeparator.Name = "exitSeparator";
			// elapsedLabel
			this.elapsedLabel.Alignment = ToolStripItemAlignment.Right;
			this.elapsedLabel.IsLink = true;
			this.elapsedLabel.Name = "elapsedLabel";
			this.elapsedLabel.Text = "Help";
			this.elapsedLabel.Click += new EventHandler(this.OpenHelp);
			// versionLabel
			this.versionLabel.Alignment = ToolStripItemAlignment.Right;
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Text = "";
			// countLabel2
			this.countLabel2.Name = "countLabel2";
			this.countLabel2.Text = "Drag rows to change the processing order";
			// layoutPanel
			this.layoutPanel.ColumnCount = 2;
			this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
			this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.layoutPanel.Controls.Add(this.leftPanel, 0, 0);
			this.layoutPanel.Controls.Add(this.mappingGrid, 1, 0);
			this.layoutPanel.Controls.Add(this.bottomPanel, 0, 1);
			this.layoutPanel.SetColumnSpan(this.bottomPanel, 2);
			this.layoutPanel.Dock = DockStyle.Fill;
			this.layoutPanel.Location = new Point(0, 0);
			this.layoutPanel.Name = "layoutPanel";
			this.layoutPanel.RowCount = 2;
			this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.layoutPanel.Size = new Size(984, 486);
			this.layoutPanel.TabIndex = 0;
			// leftPanel
			this.leftPanel.Controls.Add(this.logoBox);
			this.leftPanel.Dock = DockStyle.Fill;
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.TabIndex = 0;
			// logoBox
			this.logoBox.Dock = DockStyle.Top;
			this.logoBox.Name = "logoBox";
			this.logoBox.Size = new Size(134, 120);
			this.logoBox.SizeMode = PictureBoxSizeMode.Zoom;
			this.logoBox.TabIndex = 0;
			this.logoBox.TabStop = false;
			// mappingGrid
			this.mappingGrid.AllowDrop = true;
			this.mappingGrid.AllowUserToAddRows = false;
			this.mappingGrid.AllowUserToDeleteRows = false;
			this.mappingGrid.AllowUserToResizeRows = false;
			this.mappingGrid.BackgroundColor = SystemColors.Window;
			this.mappingGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mappingGrid.Columns.AddRange(new DataGridViewColumn[] {
				this.orderColumn,
				this.nameColumn,
				this.enabledColumn,
				this.sourceColumn,
				this.sourceProjectIdColumn,
				this.sourceProjectColumn,
				this.sourceFolderIdColumn,
				this.sourceFolderColumn,
				this.sourceAdditionalDataColumn,
				this.destinationColumn,
				this.destinationProjectIdColumn,
				this.destinationProjectColumn,
				this.destinationFolderIdColumn,
				this.destinationFolderColumn,
				this.destinationAdditionalDataColumn});
			this.mappingGrid.Dock = DockStyle.Fill;
			this.mappingGrid.MultiSelect = false;
			this.mappingGrid.Name = "mappingGrid";
			this.mappingGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.mappingGrid.TabIndex = 1;
			this.mappingGrid.CellClick += new DataGridViewCellEventHandler(this.ToggleCellMapping);
			this.mappingGrid.CellEndEdit += new DataGridViewCellEventHandler(this.CommitCellEdit);
			this.mappingGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.AttachEditingHandler);
			this.mappingGrid.DragDrop += new DragEventHandler(this.GridDragDrop);
			this.mappingGrid.DragOver += new DragEventHandler(this.SetDragEffect);
			this.mappingGrid.MouseDown += new MouseEventHandler(this.StartDragTracking);
			this.mappingGrid.MouseMove += new MouseEventHandler(this.HandleGridMouseDown);
			InitializeColumn(this.orderColumn, "Order", "Process Order", true);
			InitializeColumn(this.nameColumn, "Name", "Name", true);
			InitializeColumn(this.enabledColumn, "Enabled", "Enabled", true);
			InitializeColumn(this.sourceColumn, "Source", "Source", true);
			InitializeColumn(this.sourceProjectIdColumn, "SourceProjectId", "SourceProjectId", false);
			InitializeColumn(this.sourceProjectColumn, "Source Project", "Source Project", true);
			InitializeColumn(this.sourceFolderIdColumn, "SourceFolder", "SourceFolder", false);
			InitializeColumn(this.sourceFolderColumn, "Source Folder", "Source Folder", true);
			InitializeColumn(this.sourceAdditionalDataColumn, "Source Additional Data", "Source Additional Data", false);
			InitializeColumn(this.destinationColumn, "Destination", "Destination", true);
			InitializeColumn(this.destinationProjectIdColumn, "DestinationProjectId", "DestinationProjectId", false);
			InitializeColumn(this.destinationProjectColumn, "Destination Project", "Destination Project", true);
			InitializeColumn(this.destinationFolderIdColumn, "DestinationFolder", "DestinationFolder", false);
			InitializeColumn(this.destinationFolderColumn, "Destination Folder", "Destination Folder", true);
			InitializeColumn(this.destinationAdditionalDataColumn, "Destination Additional Data", "Destination Additional Data", false);
			// bottomPanel
			this.bottomPanel.Controls.Add(this.countLabel);
			this.bottomPanel.Controls.Add(this.statusLabel);
			this.bottomPanel.Dock = DockStyle.Fill;
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.TabIndex = 2;
			// countLabel
			this.countLabel.Dock = DockStyle.Fill;
			this.countLabel.ForeColor = Color.DarkRed;
			this.countLabel.Name = "countLabel";
			this.countLabel.TabIndex = 1;
			this.countLabel.TextAlign = ContentAlignment.MiddleRight;
			// statusLabel
			this.statusLabel.AutoSize = true;
			this.statusLabel.Dock = DockStyle.Left;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Padding = new Padding(0, 6, 0, 0);
			this.statusLabel.TabIndex = 0;
			this.statusLabel.Text = "Mappings are processed in the order shown_new";
			// FileSyncForm
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(984, 511);
			this.Controls.Add(this.toolStripHost);
			this.MinimumSize = new Size(640, 360);
			this.Name = "FileSyncForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Direct File Sync";
			this.Load += new EventHandler(this.OnFormLoad);
			this.toolStripHost.ContentPanel.ResumeLayout(false);
			this.toolStripHost.TopToolStripPanel.ResumeLayout(false);
			this.toolStripHost.TopToolStripPanel.PerformLayout();
			this.toolStripHost.ResumeLayout(false);
			this.toolStripHost.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.layoutPanel.ResumeLayout(false);
			this.leftPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.logoBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.mappingGrid).EndInit();
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		private static void InitializeColumn(DataGridViewColumn column, string dataPropertyName, string headerText, bool visible)
		{
			column.DataPropertyName = dataPropertyName;
			column.HeaderText = headerText;
			column.Name = dataPropertyName;
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			column.Visible = visible;
		}
	}
}
