using App;
using Xunit;

namespace Talnelia._360Sync.Tests
{
	public class LicenceTests
	{
		[Fact]
		public void AMachineWithoutActivationIsNotLicensed()
		{
			var licence = new LicenseManager("AAAA-BBBB-CCCC-DDDD");

			Assert.False(licence.CheckLicense(true, true, false));
			Assert.Equal(PromptMessages.LicenseStatus.NotActivated, licence.CurrentLicenseStatus);
			Assert.True(licence.IsLicenseExpired);
		}
	}
}
