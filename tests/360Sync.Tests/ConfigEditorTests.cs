using System;
using System.IO;
using Talnelia._360Sync.WindowsSync;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	public class ConfigEditorTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "360Sync-editor-" + Guid.NewGuid().ToString("N"));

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

		private static ConfigFileSyncMapping Mapping(string name, bool enabled, string source, string target)
		{
			var mapping = new ConfigFileSyncMapping { Name = name, Enabled = enabled };
			mapping.Source.Name = "Windows File Sync";
			mapping.Source.FolderId = source;
			mapping.Destination.Name = "Windows File Sync";
			mapping.Destination.FolderId = target;
			return mapping;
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
			config.Mappings.Add(Mapping("first", true, a, b));
			config.Mappings.Add(Mapping("second", false, c, d));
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
