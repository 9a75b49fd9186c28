// Stand-in for SharePoint's client object model (Microsoft.SharePoint.Client, CSOM: File, FileCollection,
// FileCollectionAddParameters, FileInformation, Utilities.HttpUtility), which no registry serves:
// a File is a file of the site folder; its version is kept in a ".spversions" folder beside it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.SharePoint.Client
{
	/// <summary>A document of a library: a file of the site folder.</summary>
	public class File : ClientObject
	{
		private readonly string localPath;
		private string name;
		private int majorVersion;
		private int minorVersion;
		private long length;
		private DateTime timeLastModified;

		internal File(ClientRuntimeContext context, string localPath) : base(context)
		{
			this.localPath = localPath;
		}

		internal override void Refresh()
		{
			if (!System.IO.File.Exists(localPath))
				throw new ServerException("File Not Found.");
			name = Path.GetFileName(localPath);
			int[] version = ReadVersion(localPath);
			majorVersion = version[0];
			minorVersion = version[1];
			FileInfo info = new FileInfo(localPath);
			length = info.Length;
			timeLastModified = info.LastWriteTimeUtc;
			MarkLoaded("Name", "ServerRelativeUrl", "ServerRelativePath", "MajorVersion", "MinorVersion", "Length", "TimeLastModified");
		}

		private static string VersionFile(string localPath)
		{
			return Path.Combine(Path.GetDirectoryName(localPath), FileCollection.HiddenPrefix + "versions", Path.GetFileName(localPath));
		}

		/// <summary>Major and minor version of a file; a file put there by other means is 1.0.</summary>
		internal static int[] ReadVersion(string localPath)
		{
			string file = VersionFile(localPath);
			if (System.IO.File.Exists(file))
			{
				string[] parts = System.IO.File.ReadAllText(file).Trim().Split('.');
				int major, minor;
				if (parts.Length == 2 && int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out major)
					&& int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out minor))
					return new[] { major, minor };
			}
			return new[] { 1, 0 };
		}

		internal static void WriteVersion(string localPath, int major, int minor)
		{
			string file = VersionFile(localPath);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			System.IO.File.WriteAllText(file, major.ToString(CultureInfo.InvariantCulture) + "." + minor.ToString(CultureInfo.InvariantCulture));
		}

		internal static void DeleteVersion(string localPath)
		{
			string file = VersionFile(localPath);
			if (System.IO.File.Exists(file))
				System.IO.File.Delete(file);
		}

		public string Name
		{
			get { CheckLoaded("Name"); return name; }
		}

		public string ServerRelativeUrl
		{
			get { CheckLoaded("ServerRelativeUrl"); return Context.ToServerRelativeUrl(localPath); }
		}

		public ResourcePath ServerRelativePath
		{
			get { CheckLoaded("ServerRelativePath"); return ResourcePath.FromDecodedUrl(Context.ToServerRelativeUrl(localPath)); }
		}

		public int MajorVersion
		{
			get { CheckLoaded("MajorVersion"); return majorVersion; }
		}

		public int MinorVersion
		{
			get { CheckLoaded("MinorVersion"); return minorVersion; }
		}

		public long Length
		{
			get { CheckLoaded("Length"); return length; }
		}

		public DateTime TimeLastModified
		{
			get { CheckLoaded("TimeLastModified"); return timeLastModified; }
		}

		/// <summary>Deletes the file when the query runs.</summary>
		public void DeleteObject()
		{
			string path = localPath;
			Context.AddAction(() =>
			{
				if (!System.IO.File.Exists(path))
					throw new ServerException("File Not Found.");
				System.IO.File.Delete(path);
				DeleteVersion(path);
			});
		}

		/// <summary>Opens the content of the file at a (url-encoded) server-relative url.</summary>
		public static FileInformation OpenBinaryDirect(ClientContext context, string serverRelativeUrl)
		{
			string local = context.MapServerRelativeUrl(Uri.UnescapeDataString(serverRelativeUrl));
			if (!System.IO.File.Exists(local))
				return null;
			return new FileInformation(new FileStream(local, FileMode.Open, FileAccess.Read, FileShare.Read));
		}
	}

	/// <summary>The content of a file opened by File.OpenBinaryDirect.</summary>
	public class FileInformation : IDisposable
	{
		internal FileInformation(Stream stream)
		{
			Stream = stream;
		}

		public Stream Stream { get; private set; }

		public void Dispose()
		{
			Stream.Dispose();
		}
	}

	/// <summary>The files of a folder.</summary>
	public class FileCollection : ClientObject, IEnumerable<File>
	{
		/// <summary>Names the stand-in keeps for itself inside the site folder.</summary>
		internal const string HiddenPrefix = ".sp";

		private readonly Folder parent;
		private List<File> items;

		internal FileCollection(ClientRuntimeContext context, Folder parent) : base(context)
		{
			this.parent = parent;
		}

		internal override void Refresh()
		{
			string path = parent.LocalPath;
			if (!Directory.Exists(path))
				throw new ServerException("File Not Found.");
			items = Directory.GetFiles(path)
				.Where(f => !Path.GetFileName(f).StartsWith(HiddenPrefix, StringComparison.Ordinal))
				.OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
				.Select(f => new File(Context, f)).ToList();
			foreach (File file in items)
				file.Refresh();
			parent.MarkLoaded("Files");
		}

		public int Count
		{
			get { return Items.Count; }
		}

		private List<File> Items
		{
			get
			{
				if (items == null)
					throw new CollectionNotInitializedException();
				return items;
			}
		}

		/// <summary>Adds (or replaces) the file at the server-relative path with the stream's content; written when the query runs.</summary>
		public File AddUsingPath(ResourcePath path, FileCollectionAddParameters parameters, Stream contentStream)
		{
			string local = Context.MapServerRelativeUrl(path.DecodedUrl);
			MemoryStream content = new MemoryStream();
			contentStream.CopyTo(content);
			bool overwrite = parameters != null && parameters.Overwrite;
			Context.AddAction(() =>
			{
				bool exists = System.IO.File.Exists(local);
				if (exists && !overwrite)
					throw new ServerException("A file with the name " + path.DecodedUrl + " already exists.");
				int major = exists ? File.ReadVersion(local)[0] + 1 : 1;
				Directory.CreateDirectory(Path.GetDirectoryName(local));
				System.IO.File.WriteAllBytes(local, content.ToArray());
				File.WriteVersion(local, major, 0);
			});
			File file = new File(Context, local);
			if (items != null)
				items.Add(file);
			return file;
		}

		public IEnumerator<File> GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>Options of FileCollection.AddUsingPath.</summary>
	public class FileCollectionAddParameters
	{
		public bool Overwrite { get; set; }
	}
}

namespace Microsoft.SharePoint.Client.Utilities
{
	/// <summary>Url encoding of server-relative paths.</summary>
	public static class HttpUtility
	{
		public static string UrlPathEncode(string str, bool byPassUrlEncode)
		{
			if (str == null)
				return null;
			return string.Join("/", str.Split('/').Select(Uri.EscapeDataString));
		}
	}
}
