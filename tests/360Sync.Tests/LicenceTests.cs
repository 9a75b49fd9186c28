using System;
using System.IO;
using App;
using Talnelia._360Sync.WindowsSync;
using Xunit;
using File = System.IO.File;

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

		[Fact]
		public void TheLicenceServiceAnswersButRefusesAKeyAndTheMachineStaysUnlicensed()
		{
			string store = Path.Combine(Path.GetTempPath(), "360Sync-licence-" + Guid.NewGuid().ToString("N"));
			using (new StandIn(store, ("licence", 18080)))
			{
				var licence = new LicenseManager(FileSync.LicenseTag);
				string message = null;

				Assert.True(LicenseManager.CheckSafely());
				Exception refusal = Assert.ThrowsAny<Exception>(() => licence.RequestLicense("AAAA-BBBB-CCCC-DDDD", info => { }, out message));
				Assert.Equal("Licence service error: Licence key not found", refusal.Message);
				Assert.Contains("GET /api/licenses/AAAA-BBBB-CCCC-DDDD", File.ReadAllText(Path.Combine(store, "licence", "requests.log")));
				Assert.False(licence.CheckLicense(true, true, false));
				Assert.Equal(PromptMessages.LicenseStatus.NotActivated, licence.CurrentLicenseStatus);
			}
			Directory.Delete(store, true);
		}
	
		[Fact]
		public void AnUnattendedRunWithoutLicenceKeepsTheTrialLimitOfFilesPerFolder()
		{
			string root = Path.Combine(Path.GetTempPath(), "360Sync-limit-" + Guid.NewGuid().ToString("N"));
			string source = Path.Combine(root, "source"), target = Path.Combine(root, "target");
			Directory.CreateDirectory(source);
			Directory.CreateDirectory(target);
			for (int i = 0; i < 12; i++)
				File.WriteAllText(Path.Combine(source, "file" + i.ToString("00") + ".txt"), i.ToString());
			var mapping = new ConfigFileSyncMapping { Name = "limited", Enabled = true };
			mapping.Source.Name = mapping.Destination.Name = "Windows File Sync";
			mapping.Source.FolderId = source;
			mapping.Destination.FolderId = target;
			var config = new ConfigFileSync();
			config.Mappings.Add(mapping);
			string file = Path.Combine(root, "limited.xml");
			File.WriteAllText(file, XmlExtensions.ToXml(config));
			try
			{
				string output;
				ProgramRun.Run("\"" + file + "\" /log:\"limited\"", out output);
				Assert.Equal(10, Directory.GetFiles(target).Length);
			}
			finally
			{
				Directory.Delete(root, true);
			}
		}
	}
}
