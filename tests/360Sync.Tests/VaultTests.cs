using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using App;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	public class VaultTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "360Sync-vault-" + Guid.NewGuid().ToString("N"));
		private readonly KeptSettings keptSettings = new KeptSettings();
		private readonly string server, vault;

		public VaultTests()
		{
			server = Path.Combine(root, "server");
			vault = Path.Combine(server, "Vault");
			Directory.CreateDirectory(Path.Combine(vault, "Designs"));
			File.WriteAllText(Path.Combine(vault, ".vault.xml"), "<vault nextId='10'><user name='alice' password='secret'/>"
				+ "<lifeCycle id='1' name='Release'><state id='2' name='Work'/><state id='3' name='Released'/></lifeCycle></vault>");
			ApplicationSettings settings = ApplicationSettings.Load();
			settings.VaultConnection.Server = server;
			settings.VaultConnection.VaultName = "Vault";
			settings.VaultConnection.UserName = "alice";
			settings.VaultConnection.Password = Program.BuildConnectionString("secret", true, false);
			settings.DisabledDataSources = 0;
			settings.Save();
			Program.Settings = settings;
		}

		public void Dispose()
		{
			keptSettings.Dispose();
			Directory.Delete(root, true);
		}

		private int Run(string from, string fromFolder, string to, string toFolder, out string output)
		{
			return ProgramRun.RunMapping(root, m =>
			{
				m.Source.Name = from; m.Source.ProjectId = m.Source.FolderId = fromFolder;
				m.Destination.Name = to; m.Destination.ProjectId = m.Destination.FolderId = toFolder;
			}, out output);
		}

		[Fact]
		public void FilesAreCheckedInAChangedOneAsANewVersionRemovedOnesDeletedAndComeBack()
		{
			string local = Path.Combine(root, "local"), back = Path.Combine(root, "back"), output;
			Directory.CreateDirectory(Path.Combine(local, "sub"));
			Directory.CreateDirectory(back);
			File.WriteAllText(Path.Combine(local, "a.txt"), "one");
			File.WriteAllText(Path.Combine(local, "sub", "b.txt"), "bee");

			Assert.True(0 == Run("Windows File Sync", local, "Vault", "$/Designs", out output), output);
			Assert.Equal("one", File.ReadAllText(Path.Combine(vault, "Designs", "a.txt")));
			Assert.Equal("bee", File.ReadAllText(Path.Combine(vault, "Designs", "sub", "b.txt")));
			File.WriteAllText(Path.Combine(local, "a.txt"), "two");
			Directory.Delete(Path.Combine(local, "sub"), true);
			File.WriteAllText(Path.Combine(vault, "Designs", "old.txt"), "old");
			Assert.True(0 == Run("Windows File Sync", local, "Vault", "$/Designs", out output), output);
			Assert.Equal("two", File.ReadAllText(Path.Combine(vault, "Designs", "a.txt")));
			Assert.False(File.Exists(Path.Combine(vault, "Designs", "old.txt")));
			Assert.False(Directory.Exists(Path.Combine(vault, "Designs", "sub")));
			XElement a = XDocument.Load(Path.Combine(vault, ".vault.xml")).Root.Elements("file").Single(f => (string)f.Attribute("path") == "Designs/a.txt");
			Assert.Equal(2, a.Elements("version").Count());

			Assert.True(0 == Run("Vault", "$/Designs", "Windows File Sync", back, out output), output);
			Assert.Equal("two", File.ReadAllText(Path.Combine(back, "a.txt")));
			Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(back).Select(Path.GetFileName).Where(n => n.EndsWith(".txt")));
		}

		/// <summary>The caption of the message box that <paramref name="action"/> shows (closed at once).</summary>
		private static string Caption(Action action)
		{
			string caption = null;
			var timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) { caption = form.Text; form.Close(); } };
			timer.Start();
			action();
			timer.Stop();
			return caption;
		}

		[Fact]
		public void ThePageTestLogsInAndAWrongPasswordGivesTheLoginError()
		{
			var page = new VaultConfigurationControl();
			page.LoadConfiguration();
			Assert.Equal("Vault Login", Caption(page.TestConnection));
			Program.Settings.VaultConnection.Password = Program.BuildConnectionString("wrong", true, false);
			page.LoadConfiguration();
			Assert.Equal("Vault Login Error", Caption(page.TestConnection));
		}

		[Fact]
		public void AMappingsLifecycleStatesAreKept()
		{
			var connection = new IntegrationConnection(VaultServiceHelper.LogIn(server, "Vault", false, "alice", "secret"), "alice");
			var panel = (LifecycleStatePanel)new VaultIntegration().Connect(new IIntegrationConnection[] { connection });
			string saved = string.Join("~", new[] { "True~" + "Release - Released".ToBase64(), "False" }.Select(x => x.ToBase64()));

			panel.AdditionalData = saved;

			Assert.Equal(new[] { "Release - Released" }, panel.SelectedStates);
			Assert.Equal(saved, panel.AdditionalData);
		}
	}
}
