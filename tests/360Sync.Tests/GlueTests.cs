using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using App;
using Talnelia._360Sync.Platform;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	/// <summary>BIM 360 Glue through the stand-in (stubs/Server --glue): company "acme", user "ann" (password "secret"),
	/// projects "Bridge" and "Tower" (folders Archive with a.nwd, and Models).</summary>
	public class GlueTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "360Sync-glue-" + Guid.NewGuid().ToString("N"));
		private readonly string glue, models;
		private readonly StandIn standIn;
		private readonly KeptSettings kept = new KeptSettings();

		public GlueTests()
		{
			glue = Path.Combine(root, "store", "glue");
			Directory.CreateDirectory(Path.Combine(glue, "apps"));
			File.WriteAllText(Path.Combine(glue, "apps", "talnelia-360sync-glue-api-key-01"), "talnelia-360sync-glue-api-secret");
			Directory.CreateDirectory(Path.Combine(glue, "acme", "users"));
			File.WriteAllText(Path.Combine(glue, "acme", "users", "ann"), "secret");
			models = Path.Combine(glue, "acme", "projects", "Tower", "Models");
			Directory.CreateDirectory(models);
			Directory.CreateDirectory(Path.Combine(glue, "acme", "projects", "Tower", "Archive"));
			Directory.CreateDirectory(Path.Combine(glue, "acme", "projects", "Bridge"));
			File.WriteAllText(Path.Combine(glue, "acme", "projects", "Tower", "Archive", "a.nwd"), "model a");
			standIn = new StandIn(Path.Combine(root, "store"), ("glue", 18083));
		}

		public void Dispose()
		{
			standIn.Dispose();
			kept.Dispose();
			Directory.Delete(root, true);
		}

		/// <summary>The stand-in's id of a project, folder or model path.</summary>
		private static string Id(string path) => new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(path))).ToString();

		private static ApplicationSettings SaveCredentials(string password)
		{
			ApplicationSettings settings = ApplicationSettings.Load();
			settings.Bim360Connection.UserName = "ann";
			settings.Bim360Connection.Password = Program.BuildConnectionString(password, true, false);
			settings.Bim360Connection.GlueCompanyId = "acme";
			settings.Save();
			return settings;
		}

		/// <summary>The Glue half of the BIM 360 page's Test.</summary>
		private static bool TestPageLogin(string password)
		{
			using (var client = new Bim360ProjectClient(new TestConnectionClient(Program.RequestFactory.RequestCreator, "ann", password, "acme"), null))
			{
				return client.Login(false);
			}
		}

		[Fact]
		public void TheTestPageLogsInAndRefusesAWrongPasswordOrApiSecret()
		{
			Assert.True(TestPageLogin("secret"));
			Assert.False(TestPageLogin("wrong"));
			File.WriteAllText(Path.Combine(glue, "apps", "talnelia-360sync-glue-api-key-01"), "another-secret");
			Assert.False(TestPageLogin("secret"));
		}

		[Fact]
		public void ThePickerListsTheProjectsAndTheirFoldersAndModels()
		{
			Program.Settings = SaveCredentials("secret");
			var connection = new ServerConnectionIntegration().CreateConnection();
			using (var browser = (BimFolderBrowser)new Bim360Connector().Connect(new[] { connection }))
			{
				var projects = ((DataView)browser.projectComboBox.DataSource).Cast<DataRowView>().Select(row => (string)row["name"]).ToArray();
				Assert.Equal(new[] { "", "Bridge", "Tower" }, projects);
				browser.ProjectId = Id("Tower");
				browser.CreateControl();
				TreeNodeCollection folders = ((TreeView)browser.Controls.Find("folderTreeView", true)[0]).Nodes;
				Assert.Equal(new[] { "Archive", "Models" }, folders.Cast<TreeNode>().Select(node => node.Text).ToArray());
				Assert.Equal("a.nwd", folders[0].Nodes[0].Text);
			}
		}

		[Fact]
		public void ARunUploadsTheModelsAndAnotherBringsThemBack()
		{
			SaveCredentials("secret");
			string local = Path.Combine(root, "local"), back = Path.Combine(root, "back");
			Directory.CreateDirectory(local);
			Directory.CreateDirectory(back);
			File.WriteAllText(Path.Combine(local, "house.nwd"), "house");
			File.WriteAllText(Path.Combine(local, "empty.rvt"), "");
			byte[] big = Enumerable.Range(0, (4 << 20) + 1000).Select(i => (byte)(i % 251)).ToArray();
			File.WriteAllBytes(Path.Combine(local, "big.ifc"), big);

			string output;
			Assert.True(Run(local, true, out output) == 0, output);
			Assert.Equal("house", File.ReadAllText(Path.Combine(models, "house.nwd")));
			Assert.Equal("", File.ReadAllText(Path.Combine(models, "empty.rvt")));
			Assert.Equal(big, File.ReadAllBytes(Path.Combine(models, "big.ifc")));
			DateTime uploaded = File.GetLastWriteTimeUtc(Path.Combine(models, "house.nwd"));
			Assert.True(Run(local, true, out output) == 0, output);
			Assert.Equal(uploaded, File.GetLastWriteTimeUtc(Path.Combine(models, "house.nwd")));

			Assert.True(Run(back, false, out output) == 0, output);
			Assert.Equal("house", File.ReadAllText(Path.Combine(back, "house.nwd")));
			Assert.Equal("", File.ReadAllText(Path.Combine(back, "empty.rvt")));
			Assert.Equal(big, File.ReadAllBytes(Path.Combine(back, "big.ifc")));
		}

		[Fact]
		public void AMappingOfATurnedOffGlueIsNotRun()
		{
			ApplicationSettings settings = SaveCredentials("secret");
			settings.DisabledDataSources = (ulong)Platform.Extension.IntegrationExtensions.Requirements.Bim360Glue;
			settings.Save();
			string local = Path.Combine(root, "local");
			Directory.CreateDirectory(local);
			File.WriteAllText(Path.Combine(local, "house.nwd"), "house");

			string output;
			Run(local, true, out output);
			Assert.False(File.Exists(Path.Combine(models, "house.nwd")));
			Assert.Contains("Mapping 'mapping': BIM 360 Glue (target) is not available.", output);
		}

		private int Run(string local, bool upload, out string output)
		{
			return ProgramRun.RunMapping(root, m =>
			{
				var glueSide = upload ? m.Destination : m.Source;
				var windows = upload ? m.Source : m.Destination;
				glueSide.Name = new Bim360Connector().ExtensionName;
				glueSide.ProjectId = Id("Tower");
				glueSide.FolderId = Id("Tower/Models");
				windows.Name = "Windows File Sync";
				windows.ProjectId = windows.FolderId = local;
			}, out output);
		}
	}
}
