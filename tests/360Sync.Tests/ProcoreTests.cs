using System;
using System.IO;
using System.Linq;
using System.Net;
using Talnelia._360Sync.Platform;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	public class ProcoreTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "360Sync-procore-" + Guid.NewGuid().ToString("N"));
		private readonly KeptSettings kept = new KeptSettings();
		private readonly string keptTokens = File.Exists(TokensFile) ? File.ReadAllText(TokensFile) : null;
		private readonly StandIn standIn;

		private static string TokensFile => Path.Combine(Program.UserDataPath, "360Sync.UserConnectionData");

		private string Store => Path.Combine(root, "store", "procore");

		/// <summary>A Procore store with the built-in application, its user, company Acme (1) and project Tower (10) with
		/// a Drawings folder (100); the settings name the user.</summary>
		public ProcoreTests()
		{
			Directory.CreateDirectory(Path.Combine(Store, "companies", "1 Acme"));
			Directory.CreateDirectory(Path.Combine(Store, "projects", "1", "10 Tower", "100 Drawings"));
			File.WriteAllText(Path.Combine(Store, "applications.txt"), "360sync-procore\tprocore-secret\thttps://localhost/360sync/procore\n");
			File.WriteAllText(Path.Combine(Store, "user.txt"), "5\tbob@example.com\tBob Builder\n");
			ApplicationSettings settings = ApplicationSettings.Load();
			settings.ProcoreConnection = new ProcoreConnectionSettings { Email = "bob@example.com" };
			settings.Save();
			standIn = new StandIn(Path.Combine(root, "store"), ("procore", 18087));
		}

		public void Dispose()
		{
			standIn.Dispose();
			kept.Dispose();
			if (keptTokens == null) File.Delete(TokensFile); else File.WriteAllText(TokensFile, keptTokens);
			Directory.Delete(root, true);
		}

		[Fact]
		public void AFolderIsSyncedToAProjectFolderAsFilesAndNewVersionsAndBack()
		{
			string local = Path.Combine(root, "local"), back = Path.Combine(root, "back");
			Directory.CreateDirectory(local);
			Directory.CreateDirectory(back);
			File.WriteAllText(Path.Combine(local, "plan.txt"), "first");
			SeedRefreshToken();
			string output;
			Assert.Equal(0, ProgramRun.RunMapping(root, m => { Windows(m.Source, local); Procore(m.Destination); }, out output));
			string file = Directory.GetDirectories(Path.Combine(Store, "projects", "1", "10 Tower", "100 Drawings"), "* plan.txt").Single();
			Assert.Equal("first", File.ReadAllText(Directory.GetFiles(file).Single()));

			File.WriteAllText(Path.Combine(local, "plan.txt"), "second");
			File.SetLastWriteTimeUtc(Path.Combine(local, "plan.txt"), DateTime.UtcNow.AddMinutes(1));
			Assert.Equal(0, ProgramRun.RunMapping(root, m => { Windows(m.Source, local); Procore(m.Destination); }, out output));
			Assert.Equal(new[] { "first", "second" }, Directory.GetFiles(file).OrderBy(v => long.Parse(Path.GetFileName(v))).Select(File.ReadAllText));

			Assert.Equal(0, ProgramRun.RunMapping(root, m => { Procore(m.Source); Windows(m.Destination, back); }, out output));
			Assert.Equal("second", File.ReadAllText(Path.Combine(back, "plan.txt")));
		}

		private static void Windows(WindowsSync.ConfigFileSyncMappingEndPoint side, string folder)
		{
			side.Name = "Windows File Sync";
			side.ProjectId = side.FolderId = folder;
		}

		private static void Procore(WindowsSync.ConfigFileSyncMappingEndPoint side)
		{
			side.Name = "Procore";
			side.ProjectId = "10";
			side.FolderId = "100";
			side.AdditionalData = "FolderType=ProcoreFolderStructure;DownloadBehavior=0;UploadBehavior=0";
		}

		private static void SeedRefreshToken()
		{
			var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:18087/oauth/authorize?response_type=code&client_id=360sync-procore&redirect_uri=" + Uri.EscapeDataString("https://localhost/360sync/procore"));
			request.AllowAutoRedirect = false;
			string location;
			using (var response = (HttpWebResponse)request.GetResponse()) location = response.Headers["Location"];
			string code = location.Split('=')[1].Split('&')[0];
			using (var web = new WebClient())
			{
				web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
				string json = web.UploadString("http://127.0.0.1:18087/oauth/token", "grant_type=authorization_code&client_id=360sync-procore&client_secret=procore-secret&redirect_uri=" + Uri.EscapeDataString("https://localhost/360sync/procore") + "&code=" + code);
				string refresh = json.Split(new[] { "\"refresh_token\":\"" }, StringSplitOptions.None)[1].Split('"')[0];
				UserConnectionData.Load().SaveRefreshToken("bob@example.com", "360sync-procore", refresh);
			}
		}
	}
}
