using System;
using System.IO;
using System.Linq;
using Talnelia._360Sync.WindowsSync;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	public class UnattendedRunTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "360Sync-run-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			Directory.Delete(root, true);
		}

		private string Folder(string name)
		{
			string path = Path.Combine(root, name);
			Directory.CreateDirectory(path);
			return path;
		}

		private static ConfigFileSyncMapping Mapping(string name, string source, string target)
		{
			var mapping = new ConfigFileSyncMapping { Name = name, Enabled = true };
			mapping.Source.Name = "Windows File Sync";
			mapping.Source.ProjectId = source;
			mapping.Source.FolderId = source;
			mapping.Destination.Name = "Windows File Sync";
			mapping.Destination.ProjectId = target;
			mapping.Destination.FolderId = target;
			return mapping;
		}

		private string Configuration(params ConfigFileSyncMapping[] mappings)
		{
			var config = new ConfigFileSync();
			config.Mappings.AddRange(mappings);
			string file = Path.Combine(root, "two-folders.xml");
			File.WriteAllText(file, App.XmlExtensions.ToXml(config));
			return file;
		}

		[Fact]
		public void TwoMappingsAreCopiedOnceAndTheSecondRunCopiesNothing()
		{
			string a = Folder("a"), b = Folder("b"), c = Folder("c"), d = Folder("d");
			File.WriteAllText(Path.Combine(a, "one.txt"), "one");
			File.WriteAllText(Path.Combine(c, "two.txt"), "two");
			string config = Configuration(Mapping("first", a, b), Mapping("second", c, d));

			string output;
			Assert.Equal(0, ProgramRun.Run("\"" + config + "\" /log:\"two-folders\"", out output));
			Assert.Equal("one", File.ReadAllText(Path.Combine(b, "one.txt")));
			Assert.Equal("two", File.ReadAllText(Path.Combine(d, "two.txt")));

			DateTime copied = File.GetLastWriteTimeUtc(Path.Combine(b, "one.txt"));
			Assert.Equal(0, ProgramRun.Run("\"" + config + "\" /log:\"two-folders\"", out output));
			Assert.Equal(copied, File.GetLastWriteTimeUtc(Path.Combine(b, "one.txt")));
		}

		[Fact]
		public void AMissingSourceFolderFailsTheRunAndIsNamedInTheLog()
		{
			string missing = Path.Combine(root, "missing");
			string config = Configuration(Mapping("first", missing, Folder("b")));

			string output;
			Assert.Equal(1, ProgramRun.Run("\"" + config + "\" /log:\"missing\"", out output));
			string log = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs"), "*.log", SearchOption.AllDirectories)
				.Select(File.ReadAllText).FirstOrDefault(text => text.Contains(missing));
			Assert.NotNull(log);
		}

		[Fact]
		public void ASavedConfigurationReopensTheSameAndItsDisabledMappingIsNotRun()
		{
			string a = Folder("a"), b = Folder("b"), c = Folder("c"), d = Folder("d");
			File.WriteAllText(Path.Combine(a, "one.txt"), "one");
			File.WriteAllText(Path.Combine(c, "two.txt"), "two");
			string file = Path.Combine(root, "edited.xml");

			var editor = new FileSync();
			ConfigFileSync config = (ConfigFileSync)editor.SetConfiguration(file);
			config.FilePath = file;
			config.ShowStatistics = true;
			config.NormalizeFileNames = true;
			config.Mappings.Add(Mapping("first", a, b));
			ConfigFileSyncMapping second = Mapping("second", c, d);
			second.Enabled = false;
			config.Mappings.Add(second);
			editor.SaveConfiguration();

			ConfigFileSync reopened = (ConfigFileSync)new FileSync().SetConfiguration(file);
			Assert.True(reopened.ShowStatistics && reopened.NormalizeFileNames && !reopened.KeepDestinationFiles);
			Assert.Equal(new[] { "first", "second" }, reopened.Mappings.ConvertAll(m => m.Name));
			Assert.False(reopened.Mappings[1].Enabled);
			Assert.Equal(b, reopened.Mappings[0].Destination.FolderId);

			string output;
			Assert.Equal(0, ProgramRun.Run("\"" + file + "\" /log:\"edited\"", out output));
			Assert.True(File.Exists(Path.Combine(b, "one.txt")));
			Assert.False(File.Exists(Path.Combine(d, "two.txt")));
		}
	}
}
