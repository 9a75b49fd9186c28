using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
	/// <summary>
	/// Picks the sub-folders of a folder out of a list of '/'-separated folder paths.
	/// </summary>
	internal static class FolderPaths
	{
		internal static string[] GetSubFolders(string parentPath, IEnumerable<string> folderPaths, bool includeNested)
		{
			string prefix = parentPath.TrimEnd('/') + "/";
			return folderPaths
				.Where(path => path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && path.Length > prefix.Length)
				.Where(path => includeNested || path.IndexOf('/', prefix.Length) < 0)
				.ToArray();
		}
	}
}
