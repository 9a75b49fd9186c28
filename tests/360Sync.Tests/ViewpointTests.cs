using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using Talnelia._360Sync.WindowsSync;
using Talnelia._360Sync.Platform;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	/// <summary>Viewpoint against the SDK stand-in and the SOAP stand-in over one store (FOURPROJECTS_STORE = DIR/viewpoint).</summary>
	public class ViewpointTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "360Sync-viewpoint-" + Guid.NewGuid().ToString("N"));
		private readonly string store, drawings;
		private readonly Guid enterprise, site, project, container;
		private readonly KeptSettings kept = new KeptSettings();
		private readonly StandIn standIn;

		public ViewpointTests()
		{
			store = Path.Combine(root, "store", "viewpoint");
			Directory.CreateDirectory(store);
			File.WriteAllText(Path.Combine(store, "users.txt"), "alice\tsecret\n");
			Environment.SetEnvironmentVariable("FOURPROJECTS_STORE", store);
			string path = store;
			enterprise = Item(ref path, "Enterprise", "Acme");
			site = Item(ref path, "Site", "London");
			project = Item(ref path, "Project", "Tower");
			container = Item(ref path, "DocumentContainer", "Drawings");
			drawings = path;
			Program.Settings = ApplicationSettings.Load();
			Program.Settings.DisabledDataSources = 0;
			Program.Settings.ViewpointConnection = new ViewpointConnectionSettings { UserName = "alice", Password = Program.BuildConnectionString("secret", true, false), AppId = Guid.NewGuid().ToString(), EnterpriseId = enterprise };
			Program.Settings.Save();
			standIn = new StandIn(Path.Combine(root, "store"), ("viewpoint", 18085));
		}

		public void Dispose()
		{
			standIn.Dispose();
			kept.Dispose();
			MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = null;
			Environment.SetEnvironmentVariable("FOURPROJECTS_STORE", null);
			Directory.Delete(root, true);
		}

		/// <summary>Lays out an item of the store under <paramref name="parent"/>, which then names the new item's folder.</summary>
		private static Guid Item(ref string parent, string type, string name)
		{
			Guid id = Guid.NewGuid();
			parent = Path.Combine(parent, id.ToString());
			Directory.CreateDirectory(parent);
			File.WriteAllLines(Path.Combine(parent, "item.properties"), new[] { "Type=" + type, "Name=" + name, "ParentType=Project" });
			return id;
		}

		[Fact]
		public void ThePageSavesItsSettingsTestLogsInAndAWrongPasswordGetsTheProgramsMessage()
		{
			string shown = null;
			MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = (text, caption) => shown = text;
			var page = new ViewpointConfigurationControl();
			page.LoadConfiguration();
			page.TestConnection();
			Assert.Equal("Login: Success", shown);

			page.SaveConfiguration();
			Program.Settings.Save();
			Assert.Equal("alice", ApplicationSettings.Load().ViewpointConnection.UserName);
			Assert.Equal(enterprise, ApplicationSettings.Load().ViewpointConnection.EnterpriseId);

			Program.Settings.ViewpointConnection.Password = Program.BuildConnectionString("wrong", true, false);
			page.LoadConfiguration();
			page.TestConnection();
			Assert.StartsWith("Unable to log in to Viewpoint: The Viewpoint login failed: ", shown);
			Assert.Contains("The user name or password is incorrect.", shown);
		}

		[Fact]
		public void ThePickerListsTheSitesProjectsAndContainers()
		{
			var client = new ProjectsClient("alice", "secret".ToSecureString(), Program.Settings.ViewpointConnection.AppId, ProjectsClient.ServerLocation.UK, null, null);
			using (var form = new Form())
			{
				var selector = new SiteSelector(client);
				form.Controls.Add(selector);
				form.Show();
				Application.DoEvents();
				Assert.Equal("London", selector.projectComboBox.Text);
				// While Browse shows the picker: open the site and the project and choose the container.
				var timer = new Timer { Interval = 200 };
				timer.Tick += (sender, e) =>
				{
					timer.Stop();
					DocumentPickerForm picker = Application.OpenForms.OfType<DocumentPickerForm>().Single();
					TreeView tree = picker.Controls.OfType<TreeView>().Single();
					TreeNode siteNode = tree.Nodes.Cast<TreeNode>().Single();
					siteNode.Expand();
					TreeNode projectNode = siteNode.Nodes.Cast<TreeNode>().Single();
					projectNode.Expand();
					tree.SelectedNode = projectNode.Nodes.Cast<TreeNode>().Single();
					picker.DialogResult = DialogResult.OK;
				};
				timer.Start();
				selector.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "Browse...").PerformClick();
				Assert.Equal("London/Tower/Drawings", selector.pathTextBox.Text);
				Assert.Equal(container.ToString(), selector.FolderId);
				Assert.Equal("Tower", selector.GetProjectName());
			}
		}

		[Fact]
		public void AFolderSyncsIntoAContainerOnceAndComesBackFromIt()
		{
			string local = Path.Combine(root, "local"), back = Path.Combine(root, "back");
			Directory.CreateDirectory(local);
			Directory.CreateDirectory(back);
			File.WriteAllText(Path.Combine(local, "plan.txt"), "plan");
			File.WriteAllText(Path.Combine(local, "notes.txt"), "notes");
			Action<ConfigFileSyncMappingEndPoint, string> windows = (side, folder) => { side.Name = "Windows File Sync"; side.ProjectId = side.FolderId = folder; };
			Action<ConfigFileSyncMappingEndPoint> viewpoint = side => { side.Name = "Viewpoint"; side.ProjectId = project.ToString(); side.FolderId = container.ToString(); side.AdditionalData = enterprise.ToString(); };

			string output;
			Assert.True(0 == ProgramRun.RunMapping(root, m => { windows(m.Source, local); viewpoint(m.Destination); }, out output), output);
			string[] revisions = Directory.GetFiles(drawings, "*.txt", SearchOption.AllDirectories);
			Assert.Equal(new[] { "notes", "plan" }, revisions.Select(File.ReadAllText).OrderBy(t => t));

			Assert.True(0 == ProgramRun.RunMapping(root, m => { windows(m.Source, local); viewpoint(m.Destination); }, out output), output);
			Assert.Equal(revisions, Directory.GetFiles(drawings, "*.txt", SearchOption.AllDirectories));

			File.WriteAllText(Path.Combine(local, "plan.txt"), "plan 2");
			Assert.True(0 == ProgramRun.RunMapping(root, m => { windows(m.Source, local); viewpoint(m.Destination); }, out output), output);
			Assert.Equal(3, Directory.GetFiles(drawings, "*.txt", SearchOption.AllDirectories).Length);

			Assert.True(0 == ProgramRun.RunMapping(root, m => { viewpoint(m.Source); windows(m.Destination, back); }, out output), output);
			Assert.Equal("plan 2", File.ReadAllText(Path.Combine(back, "plan.txt")));
			Assert.Equal("notes", File.ReadAllText(Path.Combine(back, "notes.txt")));
		}
	}
}
