using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	public class ProcoreTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "360Sync-procore-" + Guid.NewGuid().ToString("N"));
		private readonly ApplicationSettings keptSettings = Program.Settings;
		private readonly StandIn standIn;

		/// <summary>The kept refresh tokens of this process and of the 360Sync.exe that ProgramRun starts (the test process
		/// runs from a shadow copy).</summary>
		private static readonly string TokenFile = Path.Combine(Program.UserDataPath, "360Sync.UserConnectionData");
		private readonly string keptTokens = File.Exists(TokenFile) ? File.ReadAllText(TokenFile) : null;

		private string Store => Path.Combine(root, "store", "procore");

		/// <summary>A Procore store with the built-in application, its user, company Acme (1) and project Tower (10) with
		/// a Drawings folder (100); the settings (of this process) name the user.</summary>
		public ProcoreTests()
		{
			StandIn.UseProgramConfiguration();
			Directory.CreateDirectory(Path.Combine(Store, "companies", "1 Acme"));
			Directory.CreateDirectory(Path.Combine(Store, "projects", "1", "10 Tower", "100 Drawings"));
			File.WriteAllText(Path.Combine(Store, "applications.txt"), "360sync-procore\tprocore-secret\thttps://localhost/360sync/procore\n");
			File.WriteAllText(Path.Combine(Store, "user.txt"), "5\tbob@example.com\tBob Builder\n");
			Program.Settings = ApplicationSettings.Load();
			Program.Settings.ProcoreConnection = new ProcoreConnectionSettings { Email = "bob@example.com" };
			File.Delete(TokenFile);
			standIn = new StandIn(Path.Combine(root, "store"), ("procore", 18087));
		}

		public void Dispose()
		{
			standIn.Dispose();
			Program.Settings = keptSettings;
			if (keptTokens == null) File.Delete(TokenFile); else File.WriteAllText(TokenFile, keptTokens);
			Directory.Delete(root, true);
		}

		[Fact]
		public void TheTestPageSignsInWithItsOwnApplicationAndRefusesAWrongSecret()
		{
			File.AppendAllText(Path.Combine(Store, "applications.txt"), "my-app\tmy-secret\thttps://localhost/my-app\n");
			string shown = null;
			MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = (text, caption) => shown = text;
			try
			{
				using (var page = new ConnectionConfigControl())
				{
					foreach (string secret in new[] { "my-secret", "wrong" })
					{
						Program.Settings.ProcoreConnection = new ProcoreConnectionSettings { Email = "bob@example.com", UseCustomApplicationCredentials = true, ClientId = "my-app", ClientSecret = Program.BuildConnectionString(secret, true, true), CallbackUrl = "https://localhost/my-app" };
						page.LoadConfiguration();
						Assert.True(page.EnableTestConnectionButton);
						RetryHelper.TryInvoke(page.TestConnection, MainForm.SelectorCache.Instance.ReportException);
						Assert.StartsWith(secret == "wrong" ? "The Procore token request failed: {\"error\":\"invalid_client\"" : "Connection test succeeded.", shown);
					}
				}
			}
			finally
			{
				MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = null;
			}
		}

		[Fact]
		public void ARunSignsInAndUploadsLaterRunsUseTheKeptTokenForANewVersionAndTheWayBack()
		{
			string local = Path.Combine(root, "local"), back = Path.Combine(root, "back");
			Directory.CreateDirectory(local);
			Directory.CreateDirectory(back);
			File.WriteAllText(Path.Combine(local, "plan.txt"), "first");
			string output;
			Assert.Equal(0, ProgramRun.RunMapping(root, m => { Windows(m.Source, local); Procore(m.Destination); }, out output));
			Assert.Contains("360sync-procore", File.ReadAllText(TokenFile));
			string file = Directory.GetDirectories(Path.Combine(Store, "projects", "1", "10 Tower", "100 Drawings"), "* plan.txt").Single();
			Assert.Equal("first", File.ReadAllText(Directory.GetFiles(file).Single()));

			File.WriteAllText(Path.Combine(local, "plan.txt"), "second");
			File.SetLastWriteTimeUtc(Path.Combine(local, "plan.txt"), DateTime.UtcNow.AddMinutes(1));
			Assert.Equal(0, ProgramRun.RunMapping(root, m => { Windows(m.Source, local); Procore(m.Destination); }, out output));
			Assert.Equal(new[] { "first", "second" }, Directory.GetFiles(file).OrderBy(v => long.Parse(Path.GetFileName(v))).Select(File.ReadAllText));

			Assert.Equal(0, ProgramRun.RunMapping(root, m => { Procore(m.Source); Windows(m.Destination, back); }, out output));
			Assert.Equal("second", File.ReadAllText(Path.Combine(back, "plan.txt")));
		}

		[Fact]
		public void ThePickerListsTheCompaniesProjectsAndFolders()
		{
			Directory.CreateDirectory(Path.Combine(Store, "projects", "1", "10 Tower", "100 Drawings", "101 Details"));
			IIntegrationConnection connection = SignIn();
			using (var form = new Form())
			{
				var picker = (FolderPickerControl)new ProcoreIntegration().Connect(new[] { connection });
				form.Controls.Add(picker);
				form.Show();
				Assert.Equal("Acme", picker.projectComboBox.Text);
				Assert.Equal(new[] { "Tower", "Documents" }, picker.parentComboBox.Items.Cast<KeyValuePair<long, string>>().Select(p => p.Value));
				picker.parentComboBox.SelectedValue = 10L;
				picker.FolderId = "101";
				Assert.Equal("Tower/Drawings/Details", picker.GetFolderName());
				picker.parentComboBox.SelectedValue = -1L;
				Assert.Equal("1", picker.ProjectId);
				Assert.Equal("Acme", picker.GetProjectName());
			}
			using (var browser = new FolderBrowserForm2((ApiClient2)connection.Connection, 10, FolderBrowserForm2.ProcoreFolderType.ProcoreFolderStructure, null))
			{
				browser.Show();
				TreeNode top = ((TreeView)browser.Controls.Find("folderTree", true)[0]).Nodes[0];
				Assert.Equal("Tower", top.Text);
				top.Nodes[0].Expand();
				Assert.Equal("Details", top.Nodes[0].Nodes[0].Text);
			}
		}

		[Fact]
		public void AReopenedMappingKeepsItsCompanyProjectAndFolderAndRuns()
		{
			// Company Able (2) and its project Bridge (20) come first in the lists.
			Directory.CreateDirectory(Path.Combine(Store, "companies", "2 Able"));
			Directory.CreateDirectory(Path.Combine(Store, "projects", "2", "20 Bridge"));
			string local = Path.Combine(root, "local"), output;
			Directory.CreateDirectory(local);
			File.WriteAllText(Path.Combine(local, "plan.txt"), "first");
			using (var form = new Form())
			{
				var picker = (FolderPickerControl)new ProcoreIntegration().Connect(new[] { SignIn() });
				// Edit Mapping sets the saved mapping's Procore side before the dialog shows the picker.
				picker.ProjectId = "10";
				picker.FolderId = "100";
				picker.AdditionalData = "FolderType=ProcoreFolderStructure;DownloadBehavior=0;UploadBehavior=0";
				form.Controls.Add(picker);
				form.Show();
				Assert.Equal(new[] { "Acme", "Tower", "Tower/Drawings" }, new[] { picker.projectComboBox.Text, picker.parentComboBox.Text, picker.pathTextBox.Text });
				// OK, as the mapping dialog's FillRow reads the picker, and a run of what it saves.
				Assert.Equal(new[] { "Tower", "Tower/Drawings" }, new[] { picker.GetProjectName(), picker.GetFolderName() });
				Assert.Equal(0, ProgramRun.RunMapping(root, m => { Windows(m.Source, local); m.Destination.Name = "Procore"; m.Destination.ProjectId = picker.ProjectId; m.Destination.FolderId = picker.FolderId; m.Destination.AdditionalData = picker.AdditionalData; }, out output));
			}
			Assert.Single(Directory.GetDirectories(Path.Combine(Store, "projects", "1", "10 Tower", "100 Drawings"), "* plan.txt"));
		}

		/// <summary>Signs in as the program does when a mapping dialog or a run needs Procore, keeping the refresh token.</summary>
		private static IIntegrationConnection SignIn()
		{
			var source = new OAuthIntegration2();
			string error;
			Assert.True(source.TryConnect(new WindowsSync.FileSync(), new IIntegrationConnection[0], out error), error);
			return source.CreateConnection();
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
	}
}
