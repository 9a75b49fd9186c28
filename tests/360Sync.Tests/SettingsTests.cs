using System.IO;
using Talnelia._360Sync.Platform;
using Xunit;
using Requirements = Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements;

namespace Talnelia._360Sync.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void ADataSourceTurnedOffStaysOffAfterARestart()
		{
			using (new KeptSettings())
			{
				ApplicationSettings settings = ApplicationSettings.Load();
				settings.DisabledDataSources = (ulong)Requirements.Procore;
				settings.Save();

				ApplicationSettings reloaded = ApplicationSettings.Load();
				Assert.True(reloaded.HasRequirement(Requirements.Procore));
				Assert.False(reloaded.HasRequirement(Requirements.SharePoint));
			}
		}
	}
}
