// Stand-in for Viewpoint's FourProjectsAPI SDK: the project store is a local folder.
// Layout: every item (enterprise, site, project, document container, document) is a directory named by its id (a Guid)
// inside the directory of its parent; the file "item.properties" in it holds "Type=<ItemType>" and "Name=<name>" lines.
// Users are lines "user<TAB>password" of "users.txt" in the store; a login writes ".sessions/<token>.session".
// The store folder: appSettings "FourProjectsStore", else the environment variable FOURPROJECTS_STORE, else the local path
// of a file: server URI, else <LocalApplicationData>/FourProjectsStore/<server host>.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace FourProjectsAPI
{
	internal static class Store
	{
		internal const string PropertiesFile = "item.properties";

		internal static string Root
		{
			get
			{
				string root = ConfigurationManager.AppSettings["FourProjectsStore"];
				if (string.IsNullOrEmpty(root))
					root = Environment.GetEnvironmentVariable("FOURPROJECTS_STORE");
				if (string.IsNullOrEmpty(root))
				{
					Uri uri = SdkSession.ServerUri;
					if (uri != null && uri.IsFile)
						root = uri.LocalPath;
					else
						root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FourProjectsStore", uri == null ? "default" : uri.Host);
				}
				Directory.CreateDirectory(root);
				return root;
			}
		}

		internal static string FindItemDirectory(Guid id)
		{
			if (id == Guid.Empty)
				return Root;
			string name = id.ToString("D");
			return Directory.EnumerateDirectories(Root, name, SearchOption.AllDirectories)
				.FirstOrDefault(d => File.Exists(Path.Combine(d, PropertiesFile)));
		}

		internal static Dictionary<string, string> ReadProperties(string directory)
		{
			var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			string file = Path.Combine(directory, PropertiesFile);
			if (!File.Exists(file))
				return values;
			foreach (string line in File.ReadAllLines(file))
			{
				int eq = line.IndexOf('=');
				if (eq > 0)
					values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1);
			}
			return values;
		}

		internal static void WriteProperties(string directory, Dictionary<string, string> values)
		{
			Directory.CreateDirectory(directory);
			File.WriteAllLines(Path.Combine(directory, PropertiesFile), values.Select(p => p.Key + "=" + p.Value).ToArray());
		}

		internal static bool IsItem(string directory)
		{
			Guid id;
			return Guid.TryParse(Path.GetFileName(directory), out id) && File.Exists(Path.Combine(directory, PropertiesFile));
		}

		internal static IEnumerable<string> ChildItems(string directory)
		{
			return Directory.Exists(directory)
				? Directory.EnumerateDirectories(directory).Where(IsItem).OrderBy(d => ReadProperties(d).GetValue("Name"), StringComparer.CurrentCultureIgnoreCase)
				: Enumerable.Empty<string>();
		}

		internal static string FullPath(string directory)
		{
			var names = new List<string>();
			string root = Path.GetFullPath(Root).TrimEnd(Path.DirectorySeparatorChar);
			for (string d = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar); d != null && d.Length > root.Length; d = Path.GetDirectoryName(d))
				names.Insert(0, ReadProperties(d).GetValue("Name"));
			return string.Join("\\", names);
		}

		internal static string GetValue(this Dictionary<string, string> values, string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		internal static string RequireUser(string token)
		{
			string user = SdkSession.UserOf(token);
			if (user == null)
				throw new UnauthorizedAccessException("The session token is not valid or has expired.");
			return user;
		}

		internal static string LoadItem(Guid id, string type, string token)
		{
			RequireUser(token);
			string directory = FindItemDirectory(id);
			if (directory == null || id == Guid.Empty)
				throw new ArgumentException(string.Format("No {0} with id {1} exists.", type, id));
			string actual = ReadProperties(directory).GetValue("Type");
			if (!string.Equals(actual, type, StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException(string.Format("The item {0} is a {1}, not a {2}.", id, actual, type));
			return directory;
		}

		internal static string FindChild(Guid parentId, string type, string token)
		{
			RequireUser(token);
			string parent = FindItemDirectory(parentId);
			string child = parent == null ? null : ChildItems(parent).FirstOrDefault(d => string.Equals(ReadProperties(d).GetValue("Type"), type, StringComparison.OrdinalIgnoreCase));
			if (child == null)
				throw new ArgumentException(string.Format("No {0} exists under {1}.", type, parentId));
			return child;
		}
	}
}
