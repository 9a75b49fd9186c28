namespace App
{
    internal sealed partial class PublishSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublishSettingsForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnForce = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this._bkgWorker = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFileName = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = EmbeddedDataReader.ReadInt32(9284);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)EmbeddedDataReader.ReadInt32(9288), EmbeddedDataReader.ReadSingle(9292)));
            this.tableLayoutPanel1.Controls.Add(this.panel2, EmbeddedDataReader.ReadInt32(9296), EmbeddedDataReader.ReadInt32(9300));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, EmbeddedDataReader.ReadInt32(9304), EmbeddedDataReader.ReadInt32(9308));
            this.tableLayoutPanel1.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(9312);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9316), EmbeddedDataReader.ReadInt32(9320));
            this.tableLayoutPanel1.Name = EmbeddedStringReader.ReadString(25750);
            this.tableLayoutPanel1.RowCount = EmbeddedDataReader.ReadInt32(9324);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)EmbeddedDataReader.ReadInt32(9328), EmbeddedDataReader.ReadSingle(9332)));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9336), EmbeddedDataReader.ReadInt32(9340));
            this.tableLayoutPanel1.TabIndex = EmbeddedDataReader.ReadInt32(9344);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnForce);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9348), EmbeddedDataReader.ReadInt32(9352));
            this.panel2.Name = EmbeddedStringReader.ReadString(25791);
            this.panel2.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9356), EmbeddedDataReader.ReadInt32(9360));
            this.panel2.TabIndex = EmbeddedDataReader.ReadInt32(9364);
            // 
            // btnForce
            // 
            this.btnForce.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(9368);
            this.btnForce.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9372), EmbeddedDataReader.ReadInt32(9376));
            this.btnForce.Name = EmbeddedStringReader.ReadString(28330);
            this.btnForce.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9380), EmbeddedDataReader.ReadInt32(9384));
            this.btnForce.TabIndex = EmbeddedDataReader.ReadInt32(9388);
            this.btnForce.Text = EmbeddedStringReader.ReadString(28377);
            this.btnForce.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(9392) != 0;
            this.btnForce.Click += new System.EventHandler(this.btnForce_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(9396);
            this.btnCancel.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedDataReader.ReadInt32(9400);
            this.btnCancel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9404), EmbeddedDataReader.ReadInt32(9408));
            this.btnCancel.Name = EmbeddedStringReader.ReadString(28400);
            this.btnCancel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9412), EmbeddedDataReader.ReadInt32(9416));
            this.btnCancel.TabIndex = EmbeddedDataReader.ReadInt32(9420);
            this.btnCancel.Text = EmbeddedStringReader.ReadString(25841);
            this.btnCancel.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(9424) != 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(9428);
            this.btnOK.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9432), EmbeddedDataReader.ReadInt32(9436));
            this.btnOK.Name = EmbeddedStringReader.ReadString(28439);
            this.btnOK.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9440), EmbeddedDataReader.ReadInt32(9444));
            this.btnOK.TabIndex = EmbeddedDataReader.ReadInt32(9448);
            this.btnOK.Text = EmbeddedStringReader.ReadString(25873);
            this.btnOK.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(9452) != 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = EmbeddedDataReader.ReadInt32(9456);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)EmbeddedDataReader.ReadInt32(9460), EmbeddedDataReader.ReadSingle(9464)));
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, EmbeddedDataReader.ReadInt32(9468), EmbeddedDataReader.ReadInt32(9472));
            this.tableLayoutPanel2.Controls.Add(this.panel1, EmbeddedDataReader.ReadInt32(9476), EmbeddedDataReader.ReadInt32(9480));
            this.tableLayoutPanel2.Controls.Add(this.lblFileName, EmbeddedDataReader.ReadInt32(9484), EmbeddedDataReader.ReadInt32(9488));
            this.tableLayoutPanel2.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(9492);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9496), EmbeddedDataReader.ReadInt32(9500));
            this.tableLayoutPanel2.Name = EmbeddedStringReader.ReadString(28470);
            this.tableLayoutPanel2.RowCount = EmbeddedDataReader.ReadInt32(9504);
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)EmbeddedDataReader.ReadInt32(9508), EmbeddedDataReader.ReadSingle(9512)));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)EmbeddedDataReader.ReadInt32(9516), EmbeddedDataReader.ReadSingle(9520)));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)EmbeddedDataReader.ReadInt32(9524), EmbeddedDataReader.ReadSingle(9528)));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9532), EmbeddedDataReader.ReadInt32(9536));
            this.tableLayoutPanel2.TabIndex = EmbeddedDataReader.ReadInt32(9540);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.enabledCheckBox);
            this.groupBox1.Controls.Add(this.pathTextBox);
            this.groupBox1.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(9544);
            this.groupBox1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9548), EmbeddedDataReader.ReadInt32(9552));
            this.groupBox1.Name = EmbeddedStringReader.ReadString(28517);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(9556));
            this.groupBox1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9560), EmbeddedDataReader.ReadInt32(9564));
            this.groupBox1.TabIndex = EmbeddedDataReader.ReadInt32(9568);
            this.groupBox1.TabStop = EmbeddedDataReader.ReadInt32(9572) != 0;
            this.groupBox1.Text = EmbeddedStringReader.ReadString(28542);
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = EmbeddedDataReader.ReadInt32(9576) != 0;
            this.enabledCheckBox.Checked = EmbeddedDataReader.ReadInt32(9580) != 0;
            this.enabledCheckBox.CheckState = (System.Windows.Forms.CheckState)EmbeddedDataReader.ReadInt32(9584);
            this.enabledCheckBox.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9588), EmbeddedDataReader.ReadInt32(9592));
            this.enabledCheckBox.Name = EmbeddedStringReader.ReadString(28567);
            this.enabledCheckBox.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9596), EmbeddedDataReader.ReadInt32(9600));
            this.enabledCheckBox.TabIndex = EmbeddedDataReader.ReadInt32(9604);
            this.enabledCheckBox.Tag = EmbeddedStringReader.ReadString(28612);
            this.enabledCheckBox.Text = EmbeddedStringReader.ReadString(26404);
            this.enabledCheckBox.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(9608) != 0;
            // 
            // pathTextBox
            // 
            this.pathTextBox.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(9612);
            this.pathTextBox.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9616), EmbeddedDataReader.ReadInt32(9620));
            this.pathTextBox.Name = EmbeddedStringReader.ReadString(28641);
            this.pathTextBox.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9624), EmbeddedDataReader.ReadInt32(9628));
            this.pathTextBox.TabIndex = EmbeddedDataReader.ReadInt32(9632);
            // 
            // panel1
            // 
            this.panel1.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(9636);
            this.panel1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9640), EmbeddedDataReader.ReadInt32(9644));
            this.panel1.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(9648));
            this.panel1.Name = EmbeddedStringReader.ReadString(28678);
            this.panel1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9652), EmbeddedDataReader.ReadInt32(9656));
            this.panel1.TabIndex = EmbeddedDataReader.ReadInt32(9660);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = EmbeddedDataReader.ReadInt32(9664) != 0;
            this.lblFileName.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(9668);
            this.lblFileName.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(9672), EmbeddedDataReader.ReadInt32(9676));
            this.lblFileName.Name = EmbeddedStringReader.ReadString(28699);
            this.lblFileName.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(9680));
            this.lblFileName.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9684), EmbeddedDataReader.ReadInt32(9688));
            this.lblFileName.TabIndex = EmbeddedDataReader.ReadInt32(9692);
            this.lblFileName.Text = EmbeddedStringReader.ReadString(28748);
            this.lblFileName.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(9696);
            // 
            // PublishSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(9700), EmbeddedDataReader.ReadSingle(9704));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(9708);
            this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9712), EmbeddedDataReader.ReadInt32(9716));
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedDataReader.ReadInt32(9720);
            this.MaximumSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9724), EmbeddedDataReader.ReadInt32(9728));
            this.MinimumSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(9732), EmbeddedDataReader.ReadInt32(9736));
            this.Name = EmbeddedStringReader.ReadString(28807);
            this.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(9740));
            this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedDataReader.ReadInt32(9744);
            this.Text = EmbeddedStringReader.ReadString(28822);
            this.tableLayoutPanel1.ResumeLayout(EmbeddedDataReader.ReadInt32(9748) != 0);
            this.panel2.ResumeLayout(EmbeddedDataReader.ReadInt32(9752) != 0);
            this.tableLayoutPanel2.ResumeLayout(EmbeddedDataReader.ReadInt32(9756) != 0);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox1.ResumeLayout(EmbeddedDataReader.ReadInt32(9760) != 0);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(9764) != 0);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnForce;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.CheckBox enabledCheckBox;
        internal System.Windows.Forms.TextBox pathTextBox;
        private System.ComponentModel.BackgroundWorker _bkgWorker;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFileName;
    }
}
