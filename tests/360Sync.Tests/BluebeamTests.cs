using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	public class BluebeamTests
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "bluebeam-" + Guid.NewGuid().ToString("N"));

		/// <summary>A store with the built-in application, Ann signing in (if withUser) and project P1 with folder 1 "Plans".</summary>
		private string LayOutStore(bool withUser)
		{
			string folder = Path.Combine(root, "store", "bluebeam");
			Directory.CreateDirectory(Path.Combine(folder, "projects", "P1", "Plans"));
			File.WriteAllText(Path.Combine(folder, "clients.txt"), "360sync-bluebeam\tbluebeam-secret\thttps://localhost/360sync/bluebeam\n");
			File.WriteAllText(Path.Combine(folder, "projects.txt"), "P1\tDrawings\n");
			File.WriteAllText(Path.Combine(folder, "projects", "P1.index"), "1\t1\t0\tPlans\n");
			File.WriteAllText(Path.Combine(folder, "users.txt"), "42\tann@example.com\tAnn\n");
			if (withUser) File.WriteAllText(Path.Combine(folder, "signin.txt"), "ann@example.com");
			return Path.Combine(root, "store");
		}

		private static int Run(string folder, string from, string to, bool toBluebeam, out string output)
		{
			int exitCode = ProgramRun.RunMapping(folder, m =>
			{
				var local = toBluebeam ? m.Source : m.Destination;
				var bluebeam = toBluebeam ? m.Destination : m.Source;
				local.Name = "Windows File Sync";
				local.ProjectId = local.FolderId = toBluebeam ? from : to;
				bluebeam.Name = "Bluebeam Studio Projects";
				bluebeam.ProjectId = "P1";
				bluebeam.FolderId = "1";
			}, out output);
			return exitCode;
		}

		// The settings file of the exe that ProgramRun starts.
		private static readonly string Settings = Path.Combine(Path.GetDirectoryName(ProgramRun.Exe), "9360Sync.cfg");

		/// <summary>Runs the body with the exe's settings naming the given Bluebeam e-mail, then puts the settings back.</summary>
		private static void WithEmail(string email, Action body)
		{
			using (new KeptSettings())
			{
				File.WriteAllText(Settings, "<ApplicationSettings><BluebeamConnection><Email>" + email + "</Email></BluebeamConnection></ApplicationSettings>");
				body();
			}
		}

		/// <summary>Ann signed in before: her refresh token is kept (in the test host the sign-in form would reset the app settings).</summary>
		private static void KeepAnnsRefreshToken(string store)
		{
			Directory.CreateDirectory(Path.Combine(store, "bluebeam", "tokens"));
			File.WriteAllText(Path.Combine(store, "bluebeam", "tokens", "kept"), "refresh\t360sync-bluebeam\t42");
			UserConnectionData.Load().SaveRefreshToken("ann@example.com", "360sync-bluebeam", "kept");
		}

		/// <summary>Connects Bluebeam in this process for Ann with her kept refresh token, as the main window does.</summary>
		private static IIntegrationConnection ConnectAsAnn()
		{
			Program.Settings = ApplicationSettings.Load();
			Program.Settings.BluebeamConnection.Email = "ann@example.com";
			var source = new OAuthIntegration();
			Assert.True(source.TryConnect(new FileSync(), new IIntegrationConnection[0], out _));
			return source.CreateConnection();
		}

		[Fact]
		public void SignInUploadCheckInAChangeUploadNothingTwiceAndBringBack()
		{
			string store = LayOutStore(true), plans = Path.Combine(store, "bluebeam", "projects", "P1", "Plans");
			string local = Path.Combine(root, "local"), back = Path.Combine(root, "back");
			Directory.CreateDirectory(local);
			Directory.CreateDirectory(back);
			File.WriteAllText(Path.Combine(local, "a.pdf"), "one");
			File.WriteAllText(Path.Combine(local, "b.pdf"), "two");
			using (new StandIn(store, ("bluebeam", 18086)))
			WithEmail("", () =>
			{
				Program.Settings = ApplicationSettings.Load();
				var page = new ConnectionConfigurationControl();
				page.LoadConfiguration();
				string output;
				Assert.True(Run(root, local, "", true, out output) == 0, output);
				Assert.Equal("one", File.ReadAllText(Path.Combine(plans, "a.pdf")));
				Assert.Contains("<Email>ann@example.com</Email>", File.ReadAllText(Settings));

				// The main window, whose settings the sign-in changed, saves the page it shows when the editor closes.
				Program.Settings = ApplicationSettings.Load();
				page.SaveConfiguration();
				Program.Settings.Save();

				// From now on the sign-in page refuses: the later runs sign in with the kept refresh token.
				File.Delete(Path.Combine(store, "bluebeam", "signin.txt"));
				File.WriteAllText(Path.Combine(local, "a.pdf"), "one, changed");
				Assert.True(Run(root, local, "", true, out output) == 0, output);
				Assert.Equal("one, changed", File.ReadAllText(Path.Combine(plans, "a.pdf")));
				string index = File.ReadAllText(Path.Combine(store, "bluebeam", "projects", "P1.index"));
				Assert.Contains("\t2\t0\tPlans/a.pdf", index);
				Assert.Contains("\t1\t0\tPlans/b.pdf", index);

				Assert.True(Run(root, local, "", true, out output) == 0, output);
				Assert.Equal(index, File.ReadAllText(Path.Combine(store, "bluebeam", "projects", "P1.index")));

				Assert.True(Run(root, "", back, false, out output) == 0, output);
				Assert.Equal("one, changed", File.ReadAllText(Path.Combine(back, "a.pdf")));
				Assert.Equal("two", File.ReadAllText(Path.Combine(back, "b.pdf")));
			});
		}

		[Fact]
		public void ARefusedSignInIsLoggedWithTheProgramsMessage()
		{
			string store = LayOutStore(false), local = Path.Combine(root, "local");
			Directory.CreateDirectory(local);
			File.WriteAllText(Path.Combine(local, "a.pdf"), "one");
			using (new StandIn(store, ("bluebeam", 18086)))
			WithEmail("nobody-" + Guid.NewGuid().ToString("N") + "@example.com", () =>
			{
				string output;
				Run(root, local, "", true, out output);
				Assert.Contains("Not connected: Bluebeam Studio Projects (An authorization code is required.)", output);
				Assert.False(File.Exists(Path.Combine(store, "bluebeam", "projects", "P1", "Plans", "a.pdf")));
			});
		}

		[Fact]
		public void ThePickerShowsProjectNamesKeepsTheSavedProjectAndItsBrowserListsTheFolders()
		{
			string store = LayOutStore(true);
			File.AppendAllText(Path.Combine(store, "bluebeam", "projects.txt"), "P2\tAlpha Site\n");
			KeepAnnsRefreshToken(store);
			using (new KeptSettings())
			using (new StandIn(store, ("bluebeam", 18086)))
			{
				IIntegrationConnection connection = ConnectAsAnn();
				var panel = (ConnectionPanel)FileSync.FindIntegration("Bluebeam Studio Projects").Connect(new[] { connection });
				panel.ProjectId = "P1";
				using (var form = new Form())
				{
					form.Controls.Add(panel);
					form.Show();
					Assert.Equal("Drawings", panel.projectComboBox.Text);
					Assert.Equal("P1", panel.ProjectId);
				}
				using (var browser = new FolderBrowserForm3((BluebeamClient)connection.Connection, "P1"))
				{
					browser.Show();
					TreeNode root = browser.Controls.OfType<TreeView>().Single().Nodes[0];
					root.Expand();
					Assert.Equal("Drawings", root.Text);
					Assert.Equal(new[] { "Plans" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
				}
			}
		}

		[Fact]
		public void AFileThatAViewerHoldsOpenIsUploaded()
		{
			string store = LayOutStore(true), local = Path.Combine(root, "a.pdf");
			File.WriteAllText(local, "one");
			KeepAnnsRefreshToken(store);
			using (new KeptSettings())
			using (new StandIn(store, ("bluebeam", 18086)))
			using (new FileStream(local, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				Assert.True(((BluebeamClient)ConnectAsAnn().Connection).UploadFile(local, "a.pdf", "P1", out _, "", 1));
				Assert.Equal("one", File.ReadAllText(Path.Combine(store, "bluebeam", "projects", "P1", "Plans", "a.pdf")));
			}
		}

		[Fact]
		public void AnAccessTokenCountsAsExpiredThreeMinutesBeforeItsLifetimeEnds()
		{
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			Assert.True(new BluebeamClient.AuthToken { expires_in = 3600, created_at = now - 3600 + 60 }.IsExpired());
			Assert.True(new BluebeamClient.AuthToken { expires_in = 3600, created_at = now - 3600 - 60 }.IsExpired());
			Assert.False(new BluebeamClient.AuthToken { expires_in = 3600, created_at = now - 3000 }.IsExpired());
		}

		[Fact]
		public void ThePickerNamesTheFolderOfTheProjectNowChosen()
		{
			string store = LayOutStore(true);
			File.AppendAllText(Path.Combine(store, "bluebeam", "projects.txt"), "P2\tAlpha Site\n");
			Directory.CreateDirectory(Path.Combine(store, "bluebeam", "projects", "P2", "Specs"));
			File.WriteAllText(Path.Combine(store, "bluebeam", "projects", "P2.index"), "1\t1\t0\tSpecs\n");
			KeepAnnsRefreshToken(store);
			using (new KeptSettings())
			using (new StandIn(store, ("bluebeam", 18086)))
			{
				var panel = (ConnectionPanel)FileSync.FindIntegration("Bluebeam Studio Projects").Connect(new[] { ConnectAsAnn() });
				panel.ProjectId = "P1";
				panel.FolderId = "1";
				Assert.Equal("/Plans", panel.GetFolderName());
				panel.ProjectId = "P2";
				Assert.Equal("/Specs", panel.GetFolderName());
			}
		}
	}
}
