using System;
using System.IO;
using App;
using Microsoft.SharePoint.Client;
using Talnelia._360Sync.Platform;
using Xunit;
using File = System.IO.File;
using Requirements = Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements;

namespace Talnelia._360Sync.Tests
{
	public class SharePointTests : IDisposable
	{
		private const string Site = "https://contoso.example/sites/team";
		private readonly string root = Path.Combine(Path.GetTempPath(), "360Sync-sp-" + Guid.NewGuid().ToString("N"));
		private readonly KeptSettings keptSettings = new KeptSettings();
		private readonly string library;

		public SharePointTests()
		{
			string site = Path.Combine(root, "store", "contoso.example", "sites", "team");
			library = Path.Combine(site, "Shared Documents");
			Directory.CreateDirectory(library);
			File.WriteAllText(Path.Combine(site, ".spusers"), "alice\tsecret\n");
			Environment.SetEnvironmentVariable("SHAREPOINT_STORE", Path.Combine(root, "store"));
			UseSettings("secret", 0);
		}

		public void Dispose()
		{
			keptSettings.Dispose();
			Directory.Delete(root, true);
		}

		private static void UseSettings(string password, Requirements disabled)
		{
			ApplicationSettings settings = ApplicationSettings.Load();
			settings.SharePointConnection.ServerUrl = Site;
			settings.SharePointConnection.UserName = "alice";
			settings.SharePointConnection.Password = Program.BuildConnectionString(password, true, false);
			settings.DisabledDataSources = (ulong)disabled;
			settings.Save();
		}

		private string LibraryId()
		{
			using (var client = new SharePointClient(Site, "alice", "secret"))
			{
				client.LoadWebContents(client.Web);
				foreach (Folder folder in client.Web.Folders)
					if (folder.Name == "Shared Documents") return folder.UniqueId.ToString();
			}
			throw new InvalidOperationException("no library");
		}

		private int Run(string from, string fromProject, string fromFolder, string to, string toProject, string toFolder, out string output)
		{
			return ProgramRun.RunMapping(root, m =>
			{
				m.Source.Name = from; m.Source.ProjectId = fromProject; m.Source.FolderId = fromFolder;
				m.Destination.Name = to; m.Destination.ProjectId = toProject; m.Destination.FolderId = toFolder;
			}, out output);
		}

		[Fact]
		public void FilesGoToTheSiteAChangedFileAgainAndComeBack()
		{
			string local = Path.Combine(root, "local"), back = Path.Combine(root, "back");
			Directory.CreateDirectory(local);
			Directory.CreateDirectory(back);
			File.WriteAllText(Path.Combine(local, "a.txt"), "one");
			string id = LibraryId(), output;

			Assert.True(0 == Run("Windows File Sync", local, local, "SharePoint", Site, id, out output), output);
			Assert.Equal("one", File.ReadAllText(Path.Combine(library, "a.txt")));
			File.WriteAllText(Path.Combine(local, "a.txt"), "two");
			Assert.Equal(0, Run("Windows File Sync", local, local, "SharePoint", Site, id, out output));
			Assert.Equal("two", File.ReadAllText(Path.Combine(library, "a.txt")));

			Assert.Equal(0, Run("SharePoint", Site, id, "Windows File Sync", back, back, out output));
			Assert.Equal("two", File.ReadAllText(Path.Combine(back, "a.txt")));
		}

		[Fact]
		public void ATurnedOffSharePointSkipsTheMapping()
		{
			UseSettings("secret", Requirements.SharePoint);
			string local = Path.Combine(root, "local"), output;
			Directory.CreateDirectory(local);
			File.WriteAllText(Path.Combine(local, "a.txt"), "one");

			Run("Windows File Sync", local, local, "SharePoint", Site, LibraryId(), out output);
			Assert.Contains("Mapping 'mapping': SharePoint (target) is not available.", output);
			Assert.False(File.Exists(Path.Combine(library, "a.txt")));
		}

		[Fact]
		public void ThePageTestConnectsWithTheSiteUserAndRefusesAWrongPassword()
		{
			Assert.True(SharePointClient.TryConnect(Site, "alice", "secret", false));
			Assert.False(SharePointClient.TryConnect(Site, "alice", "wrong", false));
		}

		[Fact]
		public void ThePickerListsTheSitesOfTheSearch()
		{
			using (var client = new SharePointClient(Site, "alice", "secret"))
				Assert.Equal(Site, client.GetWebProperties()["team"]);
		}

		[Fact]
		public void ThePickerListsTheSitesWhenAGroupSiteHasTheSameTitle()
		{
			string group = Path.Combine(root, "store", "contoso.example", "sites", "team-group");
			Directory.CreateDirectory(group);
			File.WriteAllText(Path.Combine(group, ".sptemplate"), "GROUP");
			File.WriteAllText(Path.Combine(group, ".sptitle"), "team");
			using (var client = new SharePointClient(Site, "alice", "secret"))
				Assert.Equal(Site, client.GetWebProperties()["team"]);
		}
	}
}
