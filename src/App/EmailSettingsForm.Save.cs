namespace App {
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Talnelia._360Sync.Platform;
	sealed partial class EmailSettingsForm
	{
		/// <summary>Keeps the e-mail settings in the program's settings; the server address is required.</summary>
		void SaveButtonClick(object sender, EventArgs e) {
			List<string> unfilled;
			var required = new[] { Tuple.Create<Control, string>(hostTextBox, serverLabel.Text) };
			if(!ControlExtensions.ValidateControls(required, true, new string[0], out unfilled)) {
				return;
			}
			EmailSettings settings = Program.CreateEmailSettings();
			settings.Server = hostTextBox.Text;
			settings.Port = Convert.ToInt32(portUpDown.Value);
			settings.UseSSL = testModeCheckBox.Checked;
			settings.UserName = userTextBox.Text;
			settings.Password = passwordTextBox.Text;
			settings.FromEmail = tagTextBox.Text;
			settings.MailType = mailTypeTextBox.Text;
			settings.UseOwa = owaCheckBox.Checked;
			settings.UseImap = imapCheckBox.Checked;
			settings.UsePop3 = pop3CheckBox.Checked;
			Program.Settings.Save();
			dirtyTracker.ClearDirty();
		}
	}
}
