namespace App
{
    sealed partial class DatabaseConfigurationControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.internalTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelSiteUrl = new System.Windows.Forms.Label();
            this.labelFolder = new System.Windows.Forms.Label();
            this.textBoxSiteUrl = new System.Windows.Forms.TextBox();
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.internalTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // internalTableLayoutPanel
            // 
            this.internalTableLayoutPanel.ColumnCount = 2;
            this.internalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.internalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.internalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.internalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.internalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.internalTableLayoutPanel.Controls.Add(this.labelUserName, 0, 1);
            this.internalTableLayoutPanel.Controls.Add(this.textBoxUserName, 1, 1);
            this.internalTableLayoutPanel.Controls.Add(this.textBoxPassword, 1, 2);
            this.internalTableLayoutPanel.Controls.Add(this.labelPassword, 0, 2);
            this.internalTableLayoutPanel.Controls.Add(this.labelSiteUrl, 0, 0);
            this.internalTableLayoutPanel.Controls.Add(this.labelFolder, 0, 3);
            this.internalTableLayoutPanel.Controls.Add(this.textBoxSiteUrl, 1, 0);
            this.internalTableLayoutPanel.Controls.Add(this.textBoxFolder, 1, 3);
            this.internalTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.internalTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.internalTableLayoutPanel.Name = EmbeddedStringReader.ReadString(42131);
            this.internalTableLayoutPanel.RowCount = 4;
            this.internalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.internalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.internalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.internalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.internalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.internalTableLayoutPanel.Size = new System.Drawing.Size(300, 104);
            this.internalTableLayoutPanel.TabIndex = 0;
            // 
            // labelUserName
            // 
            this.labelUserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(3, 32);
            this.labelUserName.Name = EmbeddedStringReader.ReadString(37478);
            this.labelUserName.Size = new System.Drawing.Size(60, 13);
            this.labelUserName.TabIndex = 2;
            this.labelUserName.Text = EmbeddedStringReader.ReadString(42164);
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUserName.Location = new System.Drawing.Point(153, 29);
            this.textBoxUserName.Name = EmbeddedStringReader.ReadString(37540);
            this.textBoxUserName.Size = new System.Drawing.Size(144, 20);
            this.textBoxUserName.TabIndex = 3;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPassword.Location = new System.Drawing.Point(153, 55);
            this.textBoxPassword.Name = EmbeddedStringReader.ReadString(37571);
            this.textBoxPassword.Size = new System.Drawing.Size(144, 20);
            this.textBoxPassword.TabIndex = 5;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelPassword
            // 
            this.labelPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(3, 58);
            this.labelPassword.Name = EmbeddedStringReader.ReadString(37602);
            this.labelPassword.Size = new System.Drawing.Size(53, 13);
            this.labelPassword.TabIndex = 4;
            this.labelPassword.Text = EmbeddedStringReader.ReadString(37629);
            // 
            // labelSiteUrl
            // 
            this.labelSiteUrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSiteUrl.AutoSize = true;
            this.labelSiteUrl.Location = new System.Drawing.Point(3, 6);
            this.labelSiteUrl.Name = EmbeddedStringReader.ReadString(42183);
            this.labelSiteUrl.Size = new System.Drawing.Size(47, 13);
            this.labelSiteUrl.TabIndex = 0;
            this.labelSiteUrl.Text = EmbeddedStringReader.ReadString(42212);
            // 
            // labelFolder
            // 
            this.labelFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new System.Drawing.Point(3, 84);
            this.labelFolder.Name = EmbeddedStringReader.ReadString(42233);
            this.labelFolder.Size = new System.Drawing.Size(36, 13);
            this.labelFolder.TabIndex = 6;
            this.labelFolder.Text = EmbeddedStringReader.ReadString(42274);
            this.toolTip.SetToolTip(this.labelFolder, EmbeddedStringReader.ReadString(42309));
            // 
            // textBoxSiteUrl
            // 
            this.internalTableLayoutPanel.SetColumnSpan(this.textBoxSiteUrl, 1);
            this.textBoxSiteUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSiteUrl.Location = new System.Drawing.Point(153, 3);
            this.textBoxSiteUrl.Name = EmbeddedStringReader.ReadString(42493);
            this.textBoxSiteUrl.Size = new System.Drawing.Size(144, 20);
            this.textBoxSiteUrl.TabIndex = 1;
            // 
            // textBoxFolder
            // 
            this.internalTableLayoutPanel.SetColumnSpan(this.textBoxFolder, 1);
            this.textBoxFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxFolder.Location = new System.Drawing.Point(153, 81);
            this.textBoxFolder.Name = EmbeddedStringReader.ReadString(42526);
            this.textBoxFolder.Size = new System.Drawing.Size(144, 20);
            this.textBoxFolder.TabIndex = 7;
            this.toolTip.SetToolTip(this.textBoxFolder, EmbeddedStringReader.ReadString(42309));
            // 
            // DatabaseConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.internalTableLayoutPanel);
            this.Name = EmbeddedStringReader.ReadString(42571);
            this.Size = new System.Drawing.Size(300, 104);
            this.internalTableLayoutPanel.ResumeLayout(false);
            this.internalTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel internalTableLayoutPanel;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelSiteUrl;
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.TextBox textBoxSiteUrl;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
