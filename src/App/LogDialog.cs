using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	// Shows the program's assembly data (title, version, copyright, company) and a log text, closed by OK.
	internal sealed class LogDialog : Form
	{
		private readonly Label titleLabel;
		private readonly Label versionLabel;
		private readonly Label copyrightLabel;
		private readonly Label companyLabel;
		private readonly TextBox logTextBox;
		private readonly Button okButton;

		public LogDialog(AssemblyInfo assemblyInfo, string logText)
		{
			this.titleLabel = new Label();
			this.versionLabel = new Label();
			this.copyrightLabel = new Label();
			this.companyLabel = new Label();
			this.logTextBox = new TextBox();
			this.okButton = new Button();
			this.SuspendLayout();
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new Font(this.Font, FontStyle.Bold);
			this.titleLabel.Location = new Point(12, 12);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Text = assemblyInfo.Title;
			this.versionLabel.AutoSize = true;
			this.versionLabel.Location = new Point(12, 34);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Text = "Version " + assemblyInfo.VersionText;
			this.copyrightLabel.AutoSize = true;
			this.copyrightLabel.Location = new Point(12, 56);
			this.copyrightLabel.Name = "copyrightLabel";
			this.copyrightLabel.Text = assemblyInfo.Copyright;
			this.companyLabel.AutoSize = true;
			this.companyLabel.Location = new Point(12, 78);
			this.companyLabel.Name = "companyLabel";
			this.companyLabel.Text = assemblyInfo.Company;
			this.logTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.logTextBox.Location = new Point(12, 104);
			this.logTextBox.Multiline = true;
			this.logTextBox.Name = "logTextBox";
			this.logTextBox.ReadOnly = true;
			this.logTextBox.ScrollBars = ScrollBars.Both;
			this.logTextBox.Size = new Size(460, 210);
			this.logTextBox.TabIndex = 1;
			this.logTextBox.WordWrap = false;
			this.logTextBox.Text = logText ?? string.Empty;
			this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(397, 326);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.AcceptButton = this.okButton;
			this.CancelButton = this.okButton;
			this.ClientSize = new Size(484, 361);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.copyrightLabel);
			this.Controls.Add(this.companyLabel);
			this.Controls.Add(this.logTextBox);
			this.Controls.Add(this.okButton);
			this.Icon = Brands.GetBrandIcon(Brands.Brand.Talnelia);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(400, 300);
			this.Name = "LogDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = assemblyInfo.Title;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
