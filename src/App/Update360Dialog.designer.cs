#region

using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace App
{
    internal sealed partial class DocumentPickerForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentPickerForm));
            this.windows_TreeView1 = new System.Windows.Forms.TreeView();
            this._Image_List = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ReceiverUserText = new System.Windows.Forms.TextBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.Enter_360_Name_Btn = new System.Windows.Forms.Button();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // windows_TreeView1
            // 
            this.windows_TreeView1.Anchor =
                (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(74372);
            this.windows_TreeView1.ImageKey = EmbeddedStringReader.ReadString(139022);
            this.windows_TreeView1.ImageList = this._Image_List;
            this.windows_TreeView1.Location = new System.Drawing.Point(
                EmbeddedDataReader.ReadInt32(74376),
                EmbeddedDataReader.ReadInt32(74380));
            this.windows_TreeView1.Margin = new System.Windows.Forms.Padding(
                EmbeddedDataReader.ReadInt32(74384),
                EmbeddedDataReader.ReadInt32(74388),
                EmbeddedDataReader.ReadInt32(74392),
                EmbeddedDataReader.ReadInt32(74396));
            this.windows_TreeView1.Name = EmbeddedStringReader.ReadString(280275);
            this.windows_TreeView1.SelectedImageKey = EmbeddedStringReader.ReadString(139022);
            this.windows_TreeView1.Size = new System.Drawing.Size(
                EmbeddedDataReader.ReadInt32(74400),
                EmbeddedDataReader.ReadInt32(74404));
            this.windows_TreeView1.TabIndex = EmbeddedDataReader.ReadInt32(74408);
            this.windows_TreeView1.AfterSelect +=
                new System.Windows.Forms.TreeViewEventHandler(this.Windows_TreeView1_AfterSelect);
            // 
            // _Image_List
            // 
            this._Image_List.ImageStream =
                (System.Windows.Forms.ImageListStreamer)resources.GetObject(EmbeddedStringReader.ReadString(139070));
            this._Image_List.TransparentColor = System.Drawing.Color.Transparent;
            this._Image_List.Images.SetKeyName(
                EmbeddedDataReader.ReadInt32(74412), EmbeddedStringReader.ReadString(139022));
            this._Image_List.Images.SetKeyName(
                EmbeddedDataReader.ReadInt32(74416), EmbeddedStringReader.ReadString(138779));
            this._Image_List.Images.SetKeyName(
                EmbeddedDataReader.ReadInt32(74420), EmbeddedStringReader.ReadString(279993));
            this._Image_List.Images.SetKeyName(
                EmbeddedDataReader.ReadInt32(74424), EmbeddedStringReader.ReadString(279972));
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor =
                (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(74428);
            this.groupBox1.Controls.Add(this.ReceiverUserText);
            this.groupBox1.Location = new System.Drawing.Point(
                EmbeddedDataReader.ReadInt32(74432),
                EmbeddedDataReader.ReadInt32(74436));
            this.groupBox1.Margin = new System.Windows.Forms.Padding(
                EmbeddedDataReader.ReadInt32(74440),
                EmbeddedDataReader.ReadInt32(74444),
                EmbeddedDataReader.ReadInt32(74448),
                EmbeddedDataReader.ReadInt32(74452));
            this.groupBox1.Name = EmbeddedStringReader.ReadString(139173);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(
                EmbeddedDataReader.ReadInt32(74456),
                EmbeddedDataReader.ReadInt32(74460),
                EmbeddedDataReader.ReadInt32(74464),
                EmbeddedDataReader.ReadInt32(74468));
            this.groupBox1.Size
                = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(74472), EmbeddedDataReader.ReadInt32(74476));
            this.groupBox1.TabIndex = EmbeddedDataReader.ReadInt32(74480);
            this.groupBox1.TabStop = EmbeddedDataReader.ReadInt32(74484) != 0;
            this.groupBox1.Text = EmbeddedStringReader.ReadString(139214);
            // 
            // ReceiverUserText
            // 
            this.ReceiverUserText.BackColor = System.Drawing.Color.FromArgb(
                EmbeddedDataReader.ReadInt32(74488),
                EmbeddedDataReader.ReadInt32(74492),
                EmbeddedDataReader.ReadInt32(74496));
            this.ReceiverUserText.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(74500);
            this.ReceiverUserText.Location = new System.Drawing.Point(
                EmbeddedDataReader.ReadInt32(74504),
                EmbeddedDataReader.ReadInt32(74508));
            this.ReceiverUserText.Margin = new System.Windows.Forms.Padding(
                EmbeddedDataReader.ReadInt32(74512),
                EmbeddedDataReader.ReadInt32(74516),
                EmbeddedDataReader.ReadInt32(74520),
                EmbeddedDataReader.ReadInt32(74524));
            this.ReceiverUserText.Name = EmbeddedStringReader.ReadString(139241);
            this.ReceiverUserText.ReadOnly = EmbeddedDataReader.ReadInt32(74528) != 0;
            this.ReceiverUserText.Size
                = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(74532), EmbeddedDataReader.ReadInt32(74536));
            this.ReceiverUserText.TabIndex = EmbeddedDataReader.ReadInt32(74540);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoEllipsis = EmbeddedDataReader.ReadInt32(74544) != 0;
            this.StatusLabel.ImeMode = (System.Windows.Forms.ImeMode)EmbeddedDataReader.ReadInt32(74548);
            this.StatusLabel.Location = new System.Drawing.Point(
                EmbeddedDataReader.ReadInt32(74552),
                EmbeddedDataReader.ReadInt32(74556));
            this.StatusLabel.Margin = new System.Windows.Forms.Padding(
                EmbeddedDataReader.ReadInt32(74560),
                EmbeddedDataReader.ReadInt32(74564),
                EmbeddedDataReader.ReadInt32(74568),
                EmbeddedDataReader.ReadInt32(74572));
            this.StatusLabel.Name = EmbeddedStringReader.ReadString(138403);
            this.StatusLabel.Size
                = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(74576), EmbeddedDataReader.ReadInt32(74580));
            this.StatusLabel.TabIndex = EmbeddedDataReader.ReadInt32(74584);
            this.StatusLabel.Text = EmbeddedStringReader.ReadString(139280);
            // 
            // Enter_360_Name_Btn
            // 
            this.Enter_360_Name_Btn.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(74588);
            this.Enter_360_Name_Btn.ImeMode = (System.Windows.Forms.ImeMode)EmbeddedDataReader.ReadInt32(74592);
            this.Enter_360_Name_Btn.Location = new System.Drawing.Point(
                EmbeddedDataReader.ReadInt32(74596),
                EmbeddedDataReader.ReadInt32(74600));
            this.Enter_360_Name_Btn.Margin = new System.Windows.Forms.Padding(
                EmbeddedDataReader.ReadInt32(74604),
                EmbeddedDataReader.ReadInt32(74608),
                EmbeddedDataReader.ReadInt32(74612),
                EmbeddedDataReader.ReadInt32(74616));
            this.Enter_360_Name_Btn.Name = EmbeddedStringReader.ReadString(139313);
            this.Enter_360_Name_Btn.Size
                = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(74620), EmbeddedDataReader.ReadInt32(74624));
            this.Enter_360_Name_Btn.TabIndex = EmbeddedDataReader.ReadInt32(74628);
            this.Enter_360_Name_Btn.Text = EmbeddedStringReader.ReadString(139356);
            this.Enter_360_Name_Btn.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(74632) != 0;
            this.Enter_360_Name_Btn.Click += new System.EventHandler(this.Enter_360_Name_Btn_Click);
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(74636);
            this.OK_Button.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedDataReader.ReadInt32(74640);
            this.OK_Button.ImeMode = (System.Windows.Forms.ImeMode)EmbeddedDataReader.ReadInt32(74644);
            this.OK_Button.Location = new System.Drawing.Point(
                EmbeddedDataReader.ReadInt32(74648),
                EmbeddedDataReader.ReadInt32(74652));
            this.OK_Button.Margin = new System.Windows.Forms.Padding(
                EmbeddedDataReader.ReadInt32(74656),
                EmbeddedDataReader.ReadInt32(74660),
                EmbeddedDataReader.ReadInt32(74664),
                EmbeddedDataReader.ReadInt32(74668));
            this.OK_Button.Name = EmbeddedStringReader.ReadString(25814);
            this.OK_Button.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(74672), EmbeddedDataReader.ReadInt32(74676));
            this.OK_Button.TabIndex = EmbeddedDataReader.ReadInt32(74680);
            this.OK_Button.Text = EmbeddedStringReader.ReadString(25841);
            this.OK_Button.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(74684) != 0;
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(74688);
            this.Cancel_Button.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedDataReader.ReadInt32(74692);
            this.Cancel_Button.ImeMode = (System.Windows.Forms.ImeMode)EmbeddedDataReader.ReadInt32(74696);
            this.Cancel_Button.Location = new System.Drawing.Point(
                EmbeddedDataReader.ReadInt32(74700),
                EmbeddedDataReader.ReadInt32(74704));
            this.Cancel_Button.Margin = new System.Windows.Forms.Padding(
                EmbeddedDataReader.ReadInt32(74708),
                EmbeddedDataReader.ReadInt32(74712),
                EmbeddedDataReader.ReadInt32(74716),
                EmbeddedDataReader.ReadInt32(74720));
            this.Cancel_Button.Name = EmbeddedStringReader.ReadString(139377);
            this.Cancel_Button.Size
                = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(74724), EmbeddedDataReader.ReadInt32(74728));
            this.Cancel_Button.TabIndex = EmbeddedDataReader.ReadInt32(74732);
            this.Cancel_Button.Text = EmbeddedStringReader.ReadString(25873);
            this.Cancel_Button.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(74736) != 0;
            // 
            // DocumentPickerForm
            // 
            this.AutoScaleDimensions
                = new System.Drawing.SizeF(
                    EmbeddedDataReader.ReadSingle(74740),
                    EmbeddedDataReader.ReadSingle(74744));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(74748);
            this.ClientSize = new System.Drawing.Size(
                EmbeddedDataReader.ReadInt32(74752),
                EmbeddedDataReader.ReadInt32(74756));
            this.Controls.Add(this.Enter_360_Name_Btn);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.windows_TreeView1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.StatusLabel);
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedDataReader.ReadInt32(74760);
            this.Margin = new System.Windows.Forms.Padding(
                EmbeddedDataReader.ReadInt32(74764),
                EmbeddedDataReader.ReadInt32(74768),
                EmbeddedDataReader.ReadInt32(74772),
                EmbeddedDataReader.ReadInt32(74776));
            this.Name = EmbeddedStringReader.ReadString(139394);
            this.Text = EmbeddedStringReader.ReadString(280310);
            this.groupBox1.ResumeLayout(EmbeddedDataReader.ReadInt32(74780) != 0);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(74784) != 0);
            this.PerformLayout();
        }

        #endregion

        private IContainer components;
        private TreeView windows_TreeView1;
        private GroupBox groupBox1;
        private TextBox ReceiverUserText;
        public Label StatusLabel;
        private ImageList _Image_List;
        private Button Enter_360_Name_Btn;
        private Button OK_Button;
        private Button Cancel_Button;
    }
}
