using System;
using static App.PromptMessages;

namespace App
{
	internal sealed partial class ActivationForm
	{
		/// <summary>Activates the licence key entered (after a check has enabled the button).</summary>
		void submitButton_Click(object sender, EventArgs e)
		{
			if (ValidateInput(true))
			{
				RunActivation();
			}
		}

		/// <summary>Deactivates this machine's licence.</summary>
		void actionButton_Click(object sender, EventArgs e)
		{
			RunDeactivation();
		}

		/// <summary>Writes the message of a prompt, with the error and detail given, to the log box.</summary>
		void LogPrompt(UserPrompt prompt, Exception ex, string detail)
		{
			string text = PromptMessages.GetPromptMessage(prompt, licenseManager);
			if (ex != null)
			{
				text = string.Concat(text, Environment.NewLine, ex.Message);
			}
			if (!string.IsNullOrEmpty(detail))
			{
				text = string.Concat(text, Environment.NewLine, detail);
			}
			logTextBox.AppendText(string.Concat(text, Environment.NewLine));
		}
	}
}
