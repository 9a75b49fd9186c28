using System;

namespace App
{
	sealed partial class ConfigurationPanel
	{
		/// <summary>Shows the message of a prompt, with the error and detail given, in the status box.</summary>
		private void Prompt(PromptMessages.UserPrompt prompt, Exception ex, string detail)
		{
			string text = PromptMessages.GetPromptMessage(prompt, optionFromSettings);
			if (ex != null)
			{
				text = string.Concat(text, Environment.NewLine, ex.Message);
			}
			if (!string.IsNullOrEmpty(detail))
			{
				text = string.Concat(text, Environment.NewLine, detail);
			}
			txtPathToStore.AppendText(string.Concat(text, Environment.NewLine));
		}

		/// <summary>Shows the licence state.</summary>
		private void UpdateOptions()
		{
			txtSelectedFolder.Text = optionFromSettings.CurrentLicenseStatus.ToString();
		}
	}
}
