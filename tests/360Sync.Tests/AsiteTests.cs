using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using File = System.IO.File;
using Xunit;

namespace Talnelia._360Sync.Tests
{
	public class AsiteTests : IDisposable
	{
		private readonly string store = Path.Combine(Path.GetTempPath(), "360Sync-asite-" + Guid.NewGuid().ToString("N"));

		public AsiteTests()
		{
			Directory.CreateDirectory(Path.Combine(store, "asite", "Bridge", "Drawings", "Levels"));
			Directory.CreateDirectory(Path.Combine(store, "asite", "Harbour", "Reports"));
			File.WriteAllText(Path.Combine(store, "asite", "users.txt"), "ann@example.com\tsecret\n");
		}

		public void Dispose()
		{
			Directory.Delete(store, true);
		}

		private static string TestPage(string user, string password)
		{
			var page = new SourceConfigurationControl();
			foreach (var box in new[] { ("m_UserNameBox", user), ("m_PasswordBox", password) })
				((TextBox)typeof(SourceConfigurationControl).GetField(box.Item1, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page)).Text = box.Item2;
			string shown = null;
			MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = (text, caption) => shown = text;
			try { page.TestConnection(); }
			finally { MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = null; }
			return shown;
		}

		[Fact]
		public void ThePageTestLogsInAndAWrongPasswordIsRefused()
		{
			using (new StandIn(store, ("asite", 18084)))
			{
				Assert.True(new SourceConfigurationControl().EnableTestConnectionButton);
				Assert.Equal("Successfully connected to Asite.", TestPage("ann@example.com", "secret"));
				Assert.Equal("The server refused the login. Please check the user name and password.", TestPage("ann@example.com", "wrong"));
			}
		}

		[Fact]
		public void ThePickerListsTheWorkspacesOpensAtTheSavedOneAndListsItsFolders()
		{
			using (new StandIn(store, ("asite", 18084)))
			using (var form = new Form())
			{
				var session = new AsiteSession2 { LoginCredentials = new AsiteSession2.Credentials2 { Username = "ann@example.com", Password = "secret" } };
				Assert.True(session.Login());
				var picker = (WorkspaceControl)new AsiteSyncSource().Connect(new IIntegrationConnection[] { new IntegrationConnection(session, "ann") });
				picker.ProjectId = "Harbour";
				picker.FolderId = Id("Harbour/Reports");
				form.Controls.Add(picker);
				form.Show();
				Assert.Equal(new[] { "Bridge", "Harbour" }, picker.workspaceComboBox.Items.Cast<KeyValuePair<string, string>>().Select(w => w.Key));
				Assert.Equal("Harbour", picker.ProjectId);
				Assert.Equal("Harbour/Reports", picker.detailsTextBox.Text);

				using (var browser = new FolderBrowserForm(session.FolderManager, session.WorkspaceManager.GetWorkspace("Bridge"), Id("Bridge/Drawings/Levels")))
				{
					browser.Show();
					Assert.Equal("Bridge\\Drawings\\Levels", ((TreeView)browser.Controls.Find("folderTree", true)[0]).SelectedNode.FullPath);
				}
			}
		}

		/// <summary>The stand-in's id of a folder: "F" + the hex of its path under the store.</summary>
		private static string Id(string path) => "F" + BitConverter.ToString(Encoding.UTF8.GetBytes(path)).Replace("-", "");

		private int Run(string local, bool upload, out string output)
		{
			return ProgramRun.RunMapping(store, m =>
			{
				var (windows, asite) = upload ? (m.Source, m.Destination) : (m.Destination, m.Source);
				windows.Name = "Windows File Sync";
				windows.ProjectId = windows.FolderId = local;
				asite.Name = "Asite";
				asite.ProjectId = "Harbour";
				asite.FolderId = Id("Harbour/Reports");
			}, out output);
		}

		[Fact]
		public void ARunPutsFilesIntoAsiteAChangedOneAsANewRevisionAndAnotherBringsThemBack()
		{
			using (new KeptSettings())
			using (new StandIn(store, ("asite", 18084)))
			{
				ApplicationSettings settings = ApplicationSettings.Load();
				settings.AsiteConnection.Username = "ann@example.com";
				settings.AsiteConnection.Password = Program.BuildConnectionString("secret", true, false);
				settings.Save();
				string local = Path.Combine(store, "local"), reports = Path.Combine(store, "asite", "Harbour", "Reports");
				Directory.CreateDirectory(local);
				File.WriteAllText(Path.Combine(local, "plan.txt"), "one");
				Directory.CreateDirectory(Path.Combine(local, "sub"));
				File.WriteAllText(Path.Combine(local, "sub", "note.txt"), "note");
				string output;
				Assert.True(Run(local, true, out output) == 0, output);
				Assert.Equal("one", File.ReadAllText(Path.Combine(reports, "plan.txt")));
				Assert.Equal("note", File.ReadAllText(Path.Combine(reports, "sub", "note.txt")));

				File.WriteAllText(Path.Combine(local, "plan.txt"), "two");
				File.SetLastWriteTimeUtc(Path.Combine(local, "plan.txt"), DateTime.UtcNow.AddMinutes(1));
				Assert.True(Run(local, true, out output) == 0, output);
				Assert.Equal("two", File.ReadAllText(Path.Combine(reports, "plan.txt")));
				Assert.Equal("one", File.ReadAllText(Path.Combine(reports, ".revisions", "plan.txt", "1")));

				string back = Path.Combine(store, "back");
				Directory.CreateDirectory(back);
				Assert.True(Run(back, false, out output) == 0, output);
				Assert.Equal("two", File.ReadAllText(Path.Combine(back, "plan.txt")));
				Assert.Equal("note", File.ReadAllText(Path.Combine(back, "sub", "note.txt")));
			}
		}
	}
}
