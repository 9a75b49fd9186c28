using System.IO;

namespace App
{
	internal static class FileIdEnumeration
	{
		internal static string[] GetFiles(string path, string searchPattern) { return Directory.GetFiles(path, searchPattern); }
		internal static string[] GetDirectories(string path) { return Directory.GetDirectories(path); }
	}

	internal static class ChangeTracker
	{
		internal static void DeleteFile(string path) { File.Delete(path); }
		internal static void Apply(string sourceFileName, string destFileName) { File.Copy(sourceFileName, destFileName, true); }
	}
}
