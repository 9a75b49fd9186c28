using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using Talnelia._360Sync.Platform;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	/// <summary>BIM 360 Field through the stand-in (stubs/Server --field): user "ann" (password "secret"), project "p1"
	/// with library folder Docs/Sub, then project "p2" with Docs/Deck and Docs/plan.txt.</summary>
	public class FieldTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "360Sync-field-" + Guid.NewGuid().ToString("N"));
		private readonly string library, bridge;
		private readonly StandIn standIn;
		private readonly KeptSettings kept = new KeptSettings();

		public FieldTests()
		{
			string field = Path.Combine(root, "store", "field");
			Directory.CreateDirectory(Path.Combine(field, "users"));
			File.WriteAllText(Path.Combine(field, "users", "ann"), "secret");
			library = Path.Combine(field, "projects", "p1", "library");
			Directory.CreateDirectory(Path.Combine(library, "Docs", "Sub"));
			File.WriteAllText(Path.Combine(field, "projects", "p1", "name"), "Tower");
			bridge = Path.Combine(field, "projects", "p2", "library");
			Directory.CreateDirectory(Path.Combine(bridge, "Docs", "Deck"));
			File.WriteAllText(Path.Combine(bridge, "Docs", "plan.txt"), "plan");
			File.WriteAllText(Path.Combine(field, "projects", "p2", "name"), "Bridge");
			standIn = new StandIn(Path.Combine(root, "store"), ("field", 18082));
		}

		public void Dispose()
		{
			standIn.Dispose();
			kept.Dispose();
			Directory.Delete(root, true);
		}

		private static void SaveCredentials(string password)
		{
			ApplicationSettings settings = ApplicationSettings.Load();
			settings.Bim360Connection.UserName = "ann";
			settings.Bim360Connection.Password = Program.BuildConnectionString(password, true, false);
			settings.Save();
		}

		private int Run(string local, bool upload, out string output, string project = "p1")
		{
			return ProgramRun.RunMapping(root, m =>
			{
				var field = upload ? m.Destination : m.Source;
				var windows = upload ? m.Source : m.Destination;
				field.Name = "BIM 360 Field";
				field.ProjectId = project;
				field.FolderId = "Docs";
				windows.Name = "Windows File Sync";
				windows.ProjectId = windows.FolderId = local;
			}, out output);
		}

		[Fact]
		public void TheTestPageLogsInAndRefusesAWrongPassword()
		{
			string shown = null;
			MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = (text, caption) => shown = text;
			try
			{
				Assert.True(FieldClient.TryLogin("ann", "secret"));
				Assert.Equal("Connection successful.", shown);
				Assert.False(FieldClient.TryLogin("ann", "wrong"));
				Assert.Equal("Connection failed.\n\nThe remote server returned an error: (401) Unauthorized.", shown);
			}
			finally
			{
				MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = null;
			}
		}

		[Fact]
		public void ThePasswordOfTheTestPageMayHoldAnAmpersandOrAPlus()
		{
			File.WriteAllText(Path.Combine(root, "store", "field", "users", "bea"), "s&cret+1");
			MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = (text, caption) => { };
			try
			{
				Assert.True(FieldClient.TryLogin("bea", "s&cret+1"));
			}
			finally
			{
				MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = null;
			}
		}

		[Fact]
		public void ThePickerListsTheProjectsAndTheLibraryFolders()
		{
			using (var client = new FieldClient("ann", "secret"))
			using (var control = new FolderSelectionControl(client))
			using (var picker = new FolderPickerForm(client, "p1", false))
			{
				var projects = ((System.Data.DataView)control.projectComboBox.DataSource).Cast<System.Data.DataRowView>();
				Assert.Contains(projects, row => (string)row["ProjectId"] == "p1" && (string)row["ProjectName"] == "Tower");
				TreeNode top = ((TreeView)picker.Controls.Find("folderList", true)[0]).Nodes[0];
				Assert.Equal("Project Files", top.Text);
				TreeNode docs = top.Nodes.Cast<TreeNode>().Single(n => n.Text == "Docs");
				Assert.Equal("Sub", docs.Nodes[0].Text);
				docs.TreeView.SelectedNode = docs.Nodes[0];
				Assert.Equal("Docs/Sub", picker.SelectedPath);
			}
		}

		[Fact]
		public void ThePickerOpensAtTheSavedFolder()
		{
			using (var client = new FieldClient("ann", "secret"))
			using (var picker = new FolderPickerForm(client, "p1", false))
			{
				picker.SelectedPath = "Docs/Sub";
				Assert.Equal("Docs/Sub", picker.SelectedPath);
			}
		}

		[Fact]
		public void TheRefreshLinkListsAProjectAddedMeanwhile()
		{
			using (var client = new FieldClient("ann", "secret"))
			using (var control = new FolderSelectionControl(client))
			{
				string pier = Path.Combine(root, "store", "field", "projects", "p3");
				Directory.CreateDirectory(Path.Combine(pier, "library"));
				File.WriteAllText(Path.Combine(pier, "name"), "Pier");
				Control refresh = control.Controls.Find("refreshLabel", true)[0];
				typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(refresh, new object[] { EventArgs.Empty });
				var projects = ((System.Data.DataView)control.projectComboBox.DataSource).Cast<System.Data.DataRowView>();
				Assert.Contains(projects, row => (string)row["ProjectId"] == "p3" && (string)row["ProjectName"] == "Pier");
			}
		}

		[Fact]
		public void ARunUploadsToTheLibraryAndAnotherBringsTheFilesBack()
		{
			SaveCredentials("secret");
			string local = Path.Combine(root, "local"), back = Path.Combine(root, "back");
			Directory.CreateDirectory(Path.Combine(local, "Plans"));
			Directory.CreateDirectory(back);
			File.WriteAllText(Path.Combine(local, "one.txt"), "one");
			File.WriteAllText(Path.Combine(local, "Plans", "two.txt"), "two");

			string output;
			Assert.True(Run(local, true, out output) == 0, output);
			Assert.Equal("one", File.ReadAllText(Path.Combine(library, "Docs", "one.txt")));
			Assert.Equal("two", File.ReadAllText(Path.Combine(library, "Docs", "Plans", "two.txt")));

			Assert.True(Run(back, false, out output) == 0, output);
			Assert.Equal("one", File.ReadAllText(Path.Combine(back, "one.txt")));
			Assert.Equal("two", File.ReadAllText(Path.Combine(back, "Plans", "two.txt")));
		}

		[Fact]
		public void AMappingToTheSecondProjectPicksBringsAndPutsInItsLibrary()
		{
			using (var client = new FieldClient("ann", "secret"))
			using (var picker = new FolderPickerForm(client, "p2", false))
				Assert.Equal("Deck", ((TreeView)picker.Controls.Find("folderList", true)[0]).Nodes[0].Nodes[0].Nodes[0].Text);

			SaveCredentials("secret");
			string local = Path.Combine(root, "local"), output;
			Directory.CreateDirectory(local);
			Assert.True(Run(local, false, out output, "p2") == 0, output);
			Assert.Equal("plan", File.ReadAllText(Path.Combine(local, "plan.txt")));

			File.WriteAllText(Path.Combine(local, "new.txt"), "new");
			Assert.True(Run(local, true, out output, "p2") == 0, output);
			Assert.Equal("new", File.ReadAllText(Path.Combine(bridge, "Docs", "new.txt")));
		}

		[Fact]
		public void ARunWithAWrongPasswordFailsAndTheLogSaysWhy()
		{
			SaveCredentials("wrong");
			string output;
			Assert.Equal(1, Run(Path.Combine(root, "local"), true, out output));
			Assert.Contains("(401) Unauthorized", output);
		}
	}
}
