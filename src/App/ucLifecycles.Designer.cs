namespace App
{
    partial class LifecycleStatePanel
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbDirectorySettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button sfindFolderBrowse;
        internal System.Windows.Forms.TextBox folderIdBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbUpdateExisting;
        private System.Windows.Forms.Label lbMissingExists;
        private System.Windows.Forms.Panel panControls;
        private System.Windows.Forms.Panel panTree;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbDecendanted;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckedListBox clbFileTypes;


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated Component Configuration

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LifecycleStatePanel));
            this.gbDirectorySettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.folderIdBox = new System.Windows.Forms.TextBox();
            this.sfindFolderBrowse = new System.Windows.Forms.Button();
            this.cbUpdateExisting = new System.Windows.Forms.CheckBox();
            this.lbMissingExists = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panControls = new System.Windows.Forms.Panel();
            this.panTree = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDecendanted = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clbFileTypes = new System.Windows.Forms.CheckedListBox();
            this.gbDirectorySettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panControls.SuspendLayout();
            this.panTree.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDirectorySettings
            // 
            this.gbDirectorySettings.Controls.Add(this.tableLayoutPanel1);
            this.gbDirectorySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDirectorySettings.Location = new System.Drawing.Point(0, 0);
            this.gbDirectorySettings.Name = "gbDirectorySettings";
            this.gbDirectorySettings.Padding = new System.Windows.Forms.Padding(3);
            this.gbDirectorySettings.Size = new System.Drawing.Size(600, 400);
            this.gbDirectorySettings.TabIndex = 0;
            this.gbDirectorySettings.TabStop = false;
            this.gbDirectorySettings.Text = "Vault";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel1.Controls.Add(this.folderIdBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.sfindFolderBrowse, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbUpdateExisting, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbMissingExists, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panControls, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(594, 381);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // folderIdBox
            // 
            this.folderIdBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderIdBox.Location = new System.Drawing.Point(92, 3);
            this.folderIdBox.Name = "lblFolderPath";
            this.folderIdBox.Size = new System.Drawing.Size(418, 20);
            this.folderIdBox.TabIndex = 1;
            // 
            // sfindFolderBrowse
            // 
            this.sfindFolderBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sfindFolderBrowse.Location = new System.Drawing.Point(869, 0);
            this.sfindFolderBrowse.Name = "sfindFolderBrowse";
            this.sfindFolderBrowse.Size = new System.Drawing.Size(75, 23);
            this.sfindFolderBrowse.TabIndex = 2;
            this.sfindFolderBrowse.Text = "...";
            this.sfindFolderBrowse.UseVisualStyleBackColor = true;
            this.sfindFolderBrowse.Click += new System.EventHandler(this.SfindFolderBrowse_Click);
            // 
            // cbUpdateExisting
            // 
            this.cbUpdateExisting.AutoSize = true;
            this.cbUpdateExisting.Location = new System.Drawing.Point(4, 43);
            this.cbUpdateExisting.Name = "cbUpdateExisting";
            this.cbUpdateExisting.Size = new System.Drawing.Size(241, 17);
            this.cbUpdateExisting.TabIndex = 9;
            this.cbUpdateExisting.Text = "Update Existing Objects uploaded with this rule:";
            this.cbUpdateExisting.UseVisualStyleBackColor = true;
            // 
            // lbMissingExists
            // 
            this.lbMissingExists.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lbMissingExists.AutoSize = true;
            this.lbMissingExists.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMissingExists.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMissingExists.ForeColor = System.Drawing.Color.Red;
            this.lbMissingExists.Location = new System.Drawing.Point(92, 55);
            this.lbMissingExists.Name = "lbMissingExists";
            this.lbMissingExists.Size = new System.Drawing.Size(300, 13);
            this.lbMissingExists.TabIndex = 3;
            this.lbMissingExists.Text = "Some lifecycle states are missing. Click to reload.";
            this.lbMissingExists.Click += new System.EventHandler(this.lbMissingExists_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 30);
            this.label7.TabIndex = 0;
            this.label7.Text = "Vault Folder:";
            // 
            // panControls
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panControls, 3);
            this.panControls.Controls.Add(this.panTree);
            this.panControls.Controls.Add(this.groupBox1);
            this.panControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panControls.Location = new System.Drawing.Point(3, 83);
            this.panControls.Name = "panControls";
            this.panControls.Size = new System.Drawing.Size(588, 295);
            this.panControls.TabIndex = 4;
            // 
            // panTree
            // 
            this.panTree.Controls.Add(this.label1);
            this.panTree.Controls.Add(this.cbDecendanted);
            this.panTree.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panTree.Location = new System.Drawing.Point(0, 215);
            this.panTree.Name = "panTree";
            this.panTree.Size = new System.Drawing.Size(588, 80);
            this.panTree.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(588, 50);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // cbDecendanted
            // 
            this.cbDecendanted.AutoSize = true;
            this.cbDecendanted.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbDecendanted.Location = new System.Drawing.Point(0, 50);
            this.cbDecendanted.Name = "cbDecendanted";
            this.cbDecendanted.Padding = new System.Windows.Forms.Padding(3);
            this.cbDecendanted.Size = new System.Drawing.Size(588, 23);
            this.cbDecendanted.TabIndex = 1;
            this.cbDecendanted.Text = "Include descendant folders";
            this.cbDecendanted.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clbFileTypes);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(588, 215);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lifecycle States";
            // 
            // clbFileTypes
            // 
            this.clbFileTypes.CheckOnClick = true;
            this.clbFileTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbFileTypes.FormattingEnabled = true;
            this.clbFileTypes.Location = new System.Drawing.Point(3, 16);
            this.clbFileTypes.Name = "clbFileTypes";
            this.clbFileTypes.Size = new System.Drawing.Size(582, 196);
            this.clbFileTypes.TabIndex = 0;
            // 
            // LifecycleStatePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDirectorySettings);
            this.Name = "ucLifecycles";
            this.Size = new System.Drawing.Size(600, 400);
            this.Load += new System.EventHandler(this.LifecycleStatePanel_Load);
            this.gbDirectorySettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panControls.ResumeLayout(false);
            this.panTree.ResumeLayout(false);
            this.panTree.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
