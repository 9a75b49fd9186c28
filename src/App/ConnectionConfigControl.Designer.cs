namespace App
{
    partial class ConnectionConfigControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTrackerURL;
        private System.Windows.Forms.Label lblTrackerDatabase;
        private System.Windows.Forms.TextBox txtTrackerURL;
        private System.Windows.Forms.TextBox txtTrackerDatabase;
        private System.Windows.Forms.Label lblTrackerUsername;
        private System.Windows.Forms.TextBox txtTrackerUsername;
        private System.Windows.Forms.Label lblTrackerPassword;
        private System.Windows.Forms.TextBox txtTrackerPassword;
        private System.Windows.Forms.CheckBox chkSendEmailOnProcess;
        private System.Windows.Forms.GroupBox grpEmailNotifCreds;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTrackerURL = new System.Windows.Forms.Label();
            this.lblTrackerDatabase = new System.Windows.Forms.Label();
            this.txtTrackerURL = new System.Windows.Forms.TextBox();
            this.txtTrackerDatabase = new System.Windows.Forms.TextBox();
            this.lblTrackerUsername = new System.Windows.Forms.Label();
            this.txtTrackerUsername = new System.Windows.Forms.TextBox();
            this.lblTrackerPassword = new System.Windows.Forms.Label();
            this.txtTrackerPassword = new System.Windows.Forms.TextBox();
            this.chkSendEmailOnProcess = new System.Windows.Forms.CheckBox();
            this.grpEmailNotifCreds = new System.Windows.Forms.GroupBox();
            this.grpEmailNotifCreds.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTrackerURL
            // 
            this.lblTrackerURL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblTrackerURL.AutoSize = true;
            this.lblTrackerURL.Location = new System.Drawing.Point(6, 55);
            this.lblTrackerURL.Name = "lblTrackerURL";
            this.lblTrackerURL.Size = new System.Drawing.Size(96, 13);
            this.lblTrackerURL.TabIndex = 1;
            this.lblTrackerURL.Text = "Server Endpoint URL";
            // 
            // lblTrackerDatabase
            // 
            this.lblTrackerDatabase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblTrackerDatabase.AutoSize = true;
            this.lblTrackerDatabase.Location = new System.Drawing.Point(0, 4);
            this.lblTrackerDatabase.Margin = new System.Windows.Forms.Padding(0, 4, 3, 0);
            this.lblTrackerDatabase.Name = "lblTrackerDatabase";
            this.lblTrackerDatabase.Size = new System.Drawing.Size(70, 13);
            this.lblTrackerDatabase.TabIndex = 2;
            this.lblTrackerDatabase.Text = "Database Site";
            // 
            // txtTrackerURL
            // 
            this.txtTrackerURL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTrackerURL.Location = new System.Drawing.Point(9, 70);
            this.txtTrackerURL.Name = "txtTrackerURL";
            this.txtTrackerURL.Size = new System.Drawing.Size(379, 20);
            this.txtTrackerURL.TabIndex = 3;
            // 
            // txtTrackerDatabase
            // 
            this.txtTrackerDatabase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTrackerDatabase.Location = new System.Drawing.Point(3, 19);
            this.txtTrackerDatabase.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.txtTrackerDatabase.Name = "txtTrackerDatabase";
            this.txtTrackerDatabase.Size = new System.Drawing.Size(395, 20);
            this.txtTrackerDatabase.TabIndex = 4;
            // 
            // lblTrackerUsername
            // 
            this.lblTrackerUsername.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblTrackerUsername.AutoSize = true;
            this.lblTrackerUsername.Location = new System.Drawing.Point(6, 15);
            this.lblTrackerUsername.Name = "lblTrackerUsername";
            this.lblTrackerUsername.Size = new System.Drawing.Size(58, 13);
            this.lblTrackerUsername.TabIndex = 5;
            this.lblTrackerUsername.Text = "Username";
            // 
            // txtTrackerUsername
            // 
            this.txtTrackerUsername.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.txtTrackerUsername.Location = new System.Drawing.Point(9, 30);
            this.txtTrackerUsername.Name = "txtTrackerUsername";
            this.txtTrackerUsername.Size = new System.Drawing.Size(185, 20);
            this.txtTrackerUsername.TabIndex = 6;
            // 
            // lblTrackerPassword
            // 
            this.lblTrackerPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.lblTrackerPassword.AutoSize = true;
            this.lblTrackerPassword.Location = new System.Drawing.Point(200, 15);
            this.lblTrackerPassword.Name = "lblTrackerPassword";
            this.lblTrackerPassword.Size = new System.Drawing.Size(53, 13);
            this.lblTrackerPassword.TabIndex = 7;
            this.lblTrackerPassword.Text = "Password";
            // 
            // txtTrackerPassword
            // 
            this.txtTrackerPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.txtTrackerPassword.Location = new System.Drawing.Point(203, 30);
            this.txtTrackerPassword.Name = "txtTrackerPassword";
            this.txtTrackerPassword.Size = new System.Drawing.Size(185, 20);
            this.txtTrackerPassword.TabIndex = 8;
            this.txtTrackerPassword.UseSystemPasswordChar = true;
            // 
            // chkSendEmailOnProcess
            // 
            this.chkSendEmailOnProcess.AutoSize = true;
            this.chkSendEmailOnProcess.Location = new System.Drawing.Point(3, 45);
            this.chkSendEmailOnProcess.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.chkSendEmailOnProcess.Name = "chkSendEmailOnProcess";
            this.chkSendEmailOnProcess.Size = new System.Drawing.Size(171, 17);
            this.chkSendEmailOnProcess.TabIndex = 9;
            this.chkSendEmailOnProcess.Text = "Send Approval Email On Process";
            this.chkSendEmailOnProcess.UseVisualStyleBackColor = true;
            this.chkSendEmailOnProcess.CheckedChanged += new System.EventHandler(this.chkSendEmailOnProcess_CheckedChanged);
            // 
            // grpEmailNotifCreds
            // 
            this.grpEmailNotifCreds.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpEmailNotifCreds.Controls.Add(this.txtTrackerURL);
            this.grpEmailNotifCreds.Controls.Add(this.lblTrackerURL);
            this.grpEmailNotifCreds.Controls.Add(this.txtTrackerUsername);
            this.grpEmailNotifCreds.Controls.Add(this.lblTrackerUsername);
            this.grpEmailNotifCreds.Controls.Add(this.txtTrackerPassword);
            this.grpEmailNotifCreds.Controls.Add(this.lblTrackerPassword);
            this.grpEmailNotifCreds.Location = new System.Drawing.Point(3, 68);
            this.grpEmailNotifCreds.Name = "grpEmailNotifCreds";
            this.grpEmailNotifCreds.Size = new System.Drawing.Size(395, 100);
            this.grpEmailNotifCreds.TabIndex = 10;
            this.grpEmailNotifCreds.TabStop = false;
            // 
            // ConnectionConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSendEmailOnProcess);
            this.Controls.Add(this.grpEmailNotifCreds);
            this.Controls.Add(this.lblTrackerDatabase);
            this.Controls.Add(this.txtTrackerDatabase);
            this.Name = "ConnectionConfigControl";
            this.Size = new System.Drawing.Size(401, 171);
            this.grpEmailNotifCreds.ResumeLayout(false);
            this.grpEmailNotifCreds.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
