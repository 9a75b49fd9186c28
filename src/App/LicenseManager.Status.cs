using Talnelia._360Sync.Platform;

namespace App
{
	internal sealed partial class LicenseManager
	{
		/// <summary>
		/// Reports once what the licence state asks of the user: a missing or invalid activation, an expired
		/// licence or a due interval check, or a licence that expires within the warning days.
		/// </summary>
		private void EvaluateLicenseStatus(bool checkTrial, bool trialWarning, bool licenseWarning)
		{
			if (WarningsHaveBeenDisplayed || !(trialWarning || licenseWarning))
			{
				return;
			}
			PromptMessages.UserPrompt? prompt = null;
			switch (CurrentLicenseStatus)
			{
				case PromptMessages.LicenseStatus.NotActivated:
				case PromptMessages.LicenseStatus.NotRegistered:
					prompt = checkTrial ? PromptMessages.UserPrompt.ActivationIsMissing : (PromptMessages.UserPrompt?)null;
					break;
				case PromptMessages.LicenseStatus.InvalidActivationOnDisk:
					prompt = PromptMessages.UserPrompt.ActivationDataIsInvalidOnDisk;
					break;
				case PromptMessages.LicenseStatus.InvalidActivationOnSystem:
					prompt = PromptMessages.UserPrompt.ActivationDataIsInvalidForSystem;
					break;
				case PromptMessages.LicenseStatus.InvalidRegistrationOnDisk:
					prompt = PromptMessages.UserPrompt.RegistrationDataIsInvalidOnDisk;
					break;
				case PromptMessages.LicenseStatus.InvalidRegistrationOnSystem:
					prompt = PromptMessages.UserPrompt.RegistrationDataIsInvalidForSystem;
					break;
				case PromptMessages.LicenseStatus.IsRegisteredButExpired:
					prompt = PromptMessages.UserPrompt.LicenseHasExpired;
					break;
				case PromptMessages.LicenseStatus.IntervalCheckRequired:
					prompt = PromptMessages.UserPrompt.IntervalSyncRequired;
					break;
				case PromptMessages.LicenseStatus.IsRegisteredAndCurrent:
					if (licenseWarning && (ExpiryDate - System.DateTime.Now).TotalDays <= DefaultWarningDays)
					{
						prompt = PromptMessages.UserPrompt.ExistingRegistrationInfo;
					}
					break;
			}
			if (prompt.HasValue)
			{
				WarningsHaveBeenDisplayed = true;
				Program.Logger.Warn(PromptMessages.GetPromptMessage(prompt.Value, this));
			}
		}
	}
}
