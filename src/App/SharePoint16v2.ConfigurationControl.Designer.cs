namespace App
{
    partial class SourceConfigurationControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_UserNameLabel = new System.Windows.Forms.Label();
            this.m_UserNameBox = new System.Windows.Forms.TextBox();
            this.m_PasswordLabel = new System.Windows.Forms.Label();
            this.m_PasswordBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_UserNameLabel
            // 
            this.m_UserNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_UserNameLabel.AutoSize = true;
            this.m_UserNameLabel.Location = new System.Drawing.Point(4, 75);
            this.m_UserNameLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_UserNameLabel.Name = "m_UserNameLabel";
            this.m_UserNameLabel.Size = new System.Drawing.Size(126, 13);
            this.m_UserNameLabel.TabIndex = 6;
            this.m_UserNameLabel.Text = "User Name E.g Domain\\User";
            // 
            // m_UserNameBox
            // 
            this.m_UserNameBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_UserNameBox.Location = new System.Drawing.Point(4, 94);
            this.m_UserNameBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.m_UserNameBox.Name = "m_UserNameBox";
            this.m_UserNameBox.Size = new System.Drawing.Size(200, 20);
            this.m_UserNameBox.TabIndex = 7;
            // 
            // m_PasswordLabel
            // 
            this.m_PasswordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_PasswordLabel.AutoSize = true;
            this.m_PasswordLabel.Location = new System.Drawing.Point(210, 75);
            this.m_PasswordLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.m_PasswordLabel.Name = "m_PasswordLabel";
            this.m_PasswordLabel.Size = new System.Drawing.Size(73, 13);
            this.m_PasswordLabel.TabIndex = 8;
            this.m_PasswordLabel.Text = "User Password";
            // 
            // m_PasswordBox
            // 
            this.m_PasswordBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_PasswordBox.Location = new System.Drawing.Point(210, 94);
            this.m_PasswordBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.m_PasswordBox.Name = "m_PasswordBox";
            this.m_PasswordBox.Size = new System.Drawing.Size(200, 20);
            this.m_PasswordBox.TabIndex = 9;
            this.m_PasswordBox.UseSystemPasswordChar = true;
            // 
            // SourceConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_PasswordBox);
            this.Controls.Add(this.m_PasswordLabel);
            this.Controls.Add(this.m_UserNameLabel);
            this.Controls.Add(this.m_UserNameBox);
            this.Name = "SharePointConfigurationControl";
            this.Size = new System.Drawing.Size(624, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_UserNameLabel;
        private System.Windows.Forms.TextBox m_UserNameBox;
        private System.Windows.Forms.Label m_PasswordLabel;
        private System.Windows.Forms.TextBox m_PasswordBox;
    }
}
