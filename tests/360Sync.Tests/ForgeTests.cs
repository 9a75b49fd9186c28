using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using Talnelia._360Sync.WindowsSync;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	public class ForgeTests : IDisposable
	{
		private const string Hub = "b.acme", Project = "b.tower", Root = "urn:adsk.wipprod:fs.folder:co.b.acme:b.tower";
		private readonly string root = Path.Combine(Path.GetTempPath(), "360Sync-forge-" + Guid.NewGuid().ToString("N"));
		private readonly string tokens = Path.Combine(Program.UserDataPath, "360Sync.UserConnectionData");
		private readonly KeptSettings kept = new KeptSettings();
		private readonly StandIn standIn;

		/// <summary>A store with the two built-in applications, one user, and a Docs project whose root holds remote.txt.</summary>
		public ForgeTests()
		{
			string forge = Path.Combine(root, "forge");
			Directory.CreateDirectory(Path.Combine(forge, "apps"));
			Directory.CreateDirectory(Path.Combine(forge, "hubs", Hub, Project));
			File.WriteAllText(Path.Combine(forge, "apps", "360sync-teamdocs"), "teamdocs-secret\nhttps://localhost/360sync/teamdocs\n");
			File.WriteAllText(Path.Combine(forge, "apps", "360sync-hq"), "hq-secret\n");
			File.WriteAllText(Path.Combine(forge, "users"), "bob@example.com\tUID-BOB\n");
			File.WriteAllText(Path.Combine(ProjectFolder, "remote.txt"), "remote");
			File.Delete(tokens);
			ApplicationSettings settings = ApplicationSettings.Load();
			settings.Bim360Connection.UserName = "bob@example.com";
			settings.Save();
			standIn = new StandIn(root, ("forge", 18081));
		}

		private string ProjectFolder => Path.Combine(root, "forge", "hubs", Hub, Project);

		public void Dispose()
		{
			standIn.Dispose();
			kept.Dispose();
			File.Delete(tokens);
			Directory.Delete(root, true);
		}

		private int Run(string local, bool up, out string output) => ProgramRun.RunMapping(root, m =>
		{
			var (forge, folder) = up ? (m.Destination, m.Source) : (m.Source, m.Destination);
			forge.Name = "BIM 360 Team/Docs";
			forge.ProjectId = Project;
			forge.FolderId = Root;
			forge.AdditionalData = Hub;
			folder.Name = "Windows File Sync";
			folder.ProjectId = folder.FolderId = local;
		}, out output);

		[Fact]
		public void ARunUploadsAChangedFileAsANewVersionAndBringsTheFilesBack()
		{
			string local = Path.Combine(root, "local"), back = Path.Combine(root, "back");
			Directory.CreateDirectory(local);
			Directory.CreateDirectory(back);
			File.WriteAllText(Path.Combine(local, "a.txt"), "one");
			string output;
			Assert.True(Run(local, true, out output) == 0, output);
			Assert.Equal("one", File.ReadAllText(Path.Combine(ProjectFolder, "a.txt")));

			File.WriteAllText(Path.Combine(local, "a.txt"), "two");
			File.SetLastWriteTimeUtc(Path.Combine(local, "a.txt"), DateTime.UtcNow.AddMinutes(1));
			Assert.True(Run(local, true, out output) == 0, output);
			Assert.Equal("two", File.ReadAllText(Path.Combine(ProjectFolder, "a.txt")));
			Assert.Equal("one", File.ReadAllText(Path.Combine(ProjectFolder, ".versions", "a.txt~1")));

			Assert.True(Run(back, false, out output) == 0, output);
			Assert.Equal("two", File.ReadAllText(Path.Combine(back, "a.txt")));
			Assert.Equal("remote", File.ReadAllText(Path.Combine(back, "remote.txt")));
			// Signed in once through the form; each later run traded the kept refresh token for a new one.
			Assert.Single(Directory.GetFiles(Path.Combine(root, "forge", "tokens")));
		}
	

		[Fact]
		public void HQConnectsWithTheClientCredentialsOfThePageAndAWrongSecretIsRefused()
		{
			string local = Path.Combine(root, "local");
			Directory.CreateDirectory(local);
			foreach (var (secret, connects) in new[] { ("hq-secret", true), ("wrong", false) })
			{
				ApplicationSettings settings = ApplicationSettings.Load();
				settings.Bim360Connection.ForgeHQClientId = "360sync-hq";
				settings.Bim360Connection.ForgeHQClientSecret = Program.BuildConnectionString(secret, true, false);
				settings.Save();
				string output;
				ProgramRun.RunMapping(root, m =>
				{
					m.Source.Name = m.Destination.Name = "Windows File Sync";
					m.Source.ProjectId = m.Source.FolderId = m.Destination.ProjectId = m.Destination.FolderId = local;
				}, out output);
				output = output.Substring(output.LastIndexOf("Run by user"));   // the log of this run
				Assert.Equal(connects, output.Contains("Connected: BIM 360 HQ"));
				if (!connects) Assert.Contains("Forge request failed.\nSystem.Net.WebException: The remote server returned an error: (401) Unauthorized.", output);
			}
		}
	

		/// <summary>Signs in through an unattended run (which keeps the refresh token), then readies this process as the program's
		/// start does and connects Team/Docs and HQ as Program.GetConnections does (only these: no other service is called).</summary>
		private IIntegrationConnection[] SignedInInProcess(IIntegration sync)
		{
			string output;
			ProgramRun.RunMapping(root, m => m.Source.Name = m.Destination.Name = "Windows File Sync", out output);
			Program.Settings = ApplicationSettings.Load();
			StandIn.UseProgramConfiguration();
			var connections = new List<IIntegrationConnection>();
			string error;
			foreach (IIntegrationSource source in new IIntegrationSource[] { new UserConnectionIntegration(), new CredentialIntegration() })
				if (source.TryConnect(sync, connections, out error)) connections.Add(source.CreateConnection());
			return connections.ToArray();
		}

		[Fact]
		public void ThePickerListsTheHubsProjectsAndFolders()
		{
			Directory.CreateDirectory(Path.Combine(ProjectFolder, "Plans", "Level 1"));
			var picker = (ItemPickerControl)FileSync.FindIntegration("BIM 360 Team/Docs").Connect(SignedInInProcess(new FileSync()));
			Assert.NotNull(picker);
			using (var form = new Form())
			{
				form.Controls.Add(picker);
				form.Show();
				Assert.Contains("(Docs) acme", picker.folderCombo.Items.Cast<object>().Select(picker.folderCombo.GetItemText));
				picker.folderCombo.SelectedIndex = picker.folderCombo.FindStringExact("(Docs) acme");
				Assert.Contains("tower", picker.projectCombo.Items.Cast<object>().Select(picker.projectCombo.GetItemText));
			}
			using (var browser = new ProjectBrowserForm(picker.Source, picker.Source.FindItem(Hub, Project), null, new[] { "items", "folders" }))   // as the picker opens it on a Docs hub
			{
				browser.Show();
				TreeNode tower = browser.FileTree.Nodes[0], plans = tower.Nodes.Cast<TreeNode>().Single(n => n.Text == "Plans");
				Assert.Equal("tower", tower.Text);
				plans.Expand();   // a folder's children are loaded when it opens
				Assert.Equal("Level 1", plans.Nodes[0].Text);
			}
		}
	

		[Fact]
		public void APublishModelConfigurationMadeInItsEditorPublishesTheModel()
		{
			File.WriteAllText(Path.Combine(ProjectFolder, "model.rvt"), "revit");
			var sync = new FileSync();
			string file = Path.Combine(root, "publish.xml");
			Program.ConfigureIntegration(sync, file, true, false);
			sync.SetConnections(SignedInInProcess(sync));
			sync.Host.ConfigPublishModel.CreateDefaultEnableForPublish(true);   // as OpenPublishModelConfigEditor does for a new one
			MessageDialogs.NoticeOverride = (text, caption) => { };
			using (var editor = new Talnelia._360Sync.WindowsSync.Configuration.PublishModelConfig(sync, text => { }))
			{
				editor.Show();
				var picker = (ItemPickerControl)((IntegrationBase)FileSync.FindIntegration("BIM 360 Team/Docs")).ConnectWithPriority(sync.Host.Connections);
				using (var settings = new PublishSettingsForm("BIM 360 Team/Docs", picker, null, "", ProjectSettingsHolder.Settings) { Owner = editor })
				{
					picker.AdditionalData = Hub;   // what the picker's hub, project and browsed model set
					picker.ProjectId = Project;
					picker.FolderId = Root;
					settings.Show();
					picker.ItemId = "urn:adsk.wipprod:dm.lineage:b.acme:b.tower:model.rvt";
					settings.pathTextBox.Text = "Tower model";
					((Button)settings.Controls.Find("btnOK", true)[0]).PerformClick();
					Assert.Equal(DialogResult.OK, settings.DialogResult);
					editor.ApplyMapping(settings, settings._existingRow);
				}
				((ToolStrip)editor.Controls.Find("toolStrip1", true)[0]).Items["btnSaveChanges"].PerformClick();
			}
			string message;
			Program.SyncContext = new FeatureLockRegistry();   // behind the licence gate: the run's integration, as the run hands it on once the gate lets it through
			Program.ConfigureIntegration(sync, file, true, false);
			Assert.True(sync.DoIntegration(out message, true), message);
			Assert.Equal("b.acme/b.tower/model.rvt\n", File.ReadAllText(Path.Combine(root, "forge", "published")));
		}

		[Fact]
		public void AnUnlicensedUnattendedRunOfAPublishConfigurationIsRefusedAndPublishesNothing()
		{
			File.WriteAllText(Path.Combine(ProjectFolder, "model.rvt"), "revit");
			SignedInInProcess(new FileSync());
			var config = new ConfigPublishModel();
			config.Mappings.Add(new ConfigPublishModelMapping { Name = "Tower model", Enabled = true, Source = new ConfigPublishModelMappingEndPoint
				{ Name = "BIM 360 Team/Docs", Enabled = true, HubId = Hub, ProjectId = Project, FolderId = Root, ItemId = "urn:adsk.wipprod:dm.lineage:b.acme:b.tower:model.rvt", ItemName = "model.rvt" } });
			string file = Path.Combine(root, "publish.xml"), log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "publish.log"), output;
			File.WriteAllText(file, XmlExtensions.ToXml(config));
			File.Delete(log);
			Assert.Equal(1, ProgramRun.Run("\"" + file + "\" /log:\"publish\"", out output));
			Assert.Contains("Not included in the licence", File.ReadAllText(log));
			Assert.False(File.Exists(Path.Combine(root, "forge", "published")));
		}
	}
}
