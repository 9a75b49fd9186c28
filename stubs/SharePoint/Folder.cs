// Stand-in for SharePoint's client object model (Microsoft.SharePoint.Client, CSOM: Folder, FolderCollection,
// ResourcePath, FolderCollectionAddParameters), which no registry serves: a Folder is a directory under the site folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Microsoft.SharePoint.Client
{
	/// <summary>A folder of a SharePoint site: a directory of the site folder.</summary>
	public class Folder : ClientObject
	{
		private string localPath;
		private Guid uniqueId;
		private string name;
		private FolderCollection folders;
		private FileCollection files;
		private ListItem listItem;

		internal Folder(ClientRuntimeContext context, string localPath) : base(context)
		{
			this.localPath = localPath;
		}

		internal Folder(ClientRuntimeContext context, Guid uniqueId) : base(context)
		{
			this.uniqueId = uniqueId;
		}

		internal string LocalPath
		{
			get
			{
				if (localPath == null)
					throw new ServerObjectNullReferenceException("The folder " + uniqueId + " was not found.");
				return localPath;
			}
		}

		/// <summary>The stable id of a folder: derived from its place on the site.</summary>
		internal static Guid IdOf(ClientRuntimeContext context, string localPath)
		{
			using (MD5 md5 = MD5.Create())
				return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(context.ToServerRelativeUrl(localPath).ToLowerInvariant())));
		}

		internal override void Refresh()
		{
			if (localPath == null)
			{
				// GetFolderById: find the directory of the site with that id
				string site = Context.SiteFolder;
				if (Directory.Exists(site))
					localPath = new[] { site }.Concat(Directory.EnumerateDirectories(site, "*", SearchOption.AllDirectories))
						.FirstOrDefault(d => IdOf(Context, d) == uniqueId);
				if (localPath == null)
					throw new ServerException("File Not Found.");
			}
			if (!Directory.Exists(localPath))
				throw new ServerException("File Not Found.");
			uniqueId = IdOf(Context, localPath);
			name = Path.GetFileName(localPath.TrimEnd(Path.DirectorySeparatorChar));
			MarkLoaded("Name", "ServerRelativeUrl", "ServerRelativePath", "UniqueId");
		}

		public string Name
		{
			get { CheckLoaded("Name"); return name; }
		}

		public string ServerRelativeUrl
		{
			get { CheckLoaded("ServerRelativeUrl"); return Context.ToServerRelativeUrl(LocalPath); }
		}

		public ResourcePath ServerRelativePath
		{
			get { CheckLoaded("ServerRelativePath"); return ResourcePath.FromDecodedUrl(Context.ToServerRelativeUrl(LocalPath)); }
		}

		public Guid UniqueId
		{
			get { CheckLoaded("UniqueId"); return uniqueId; }
		}

		public FolderCollection Folders
		{
			get { return folders ?? (folders = new FolderCollection(Context, this)); }
		}

		public FileCollection Files
		{
			get { return files ?? (files = new FileCollection(Context, this)); }
		}

		public ListItem ListItemAllFields
		{
			get { return listItem ?? (listItem = new ListItem(Context, () => LocalPath)); }
		}

		/// <summary>Deletes the folder and its contents when the query runs.</summary>
		public void DeleteObject()
		{
			string path = LocalPath;
			Context.AddAction(() => Directory.Delete(path, true));
		}
	}

	/// <summary>The sub-folders of a folder (or of a site).</summary>
	public class FolderCollection : ClientObject, IEnumerable<Folder>
	{
		private readonly Func<string> parentPath;
		private readonly ClientObject parent;
		private List<Folder> items;

		internal FolderCollection(ClientRuntimeContext context, Folder parent) : base(context)
		{
			this.parent = parent;
			parentPath = () => parent.LocalPath;
		}

		internal FolderCollection(ClientRuntimeContext context, Web parent) : base(context)
		{
			this.parent = parent;
			parentPath = () => parent.Context.SiteFolder;
		}

		internal override void Refresh()
		{
			string path = parentPath();
			if (!Directory.Exists(path))
				throw new ServerException("File Not Found.");
			items = Directory.GetDirectories(path)
				.Where(d => !Path.GetFileName(d).StartsWith(FileCollection.HiddenPrefix, StringComparison.Ordinal))
				.OrderBy(d => d, StringComparer.OrdinalIgnoreCase)
				.Select(d => new Folder(Context, d)).ToList();
			foreach (Folder folder in items)
				folder.Refresh();
			parent.MarkLoaded("Folders");
		}

		public int Count
		{
			get { return Items.Count; }
		}

		private List<Folder> Items
		{
			get
			{
				if (items == null)
					throw new CollectionNotInitializedException();
				return items;
			}
		}

		/// <summary>Adds a folder at the given server-relative path; it is made when the query runs.</summary>
		public Folder AddUsingPath(ResourcePath path, FolderCollectionAddParameters parameters)
		{
			string local = Context.MapServerRelativeUrl(path.DecodedUrl);
			Context.AddAction(() =>
			{
				if (Directory.Exists(local) && parameters != null && !parameters.Overwrite)
					throw new ServerException("A file or folder with the name " + path.DecodedUrl + " already exists.");
				Directory.CreateDirectory(local);
			});
			Folder folder = new Folder(Context, local);
			if (items != null)
				items.Add(folder);
			return folder;
		}

		public IEnumerator<Folder> GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>Options of FolderCollection.AddUsingPath.</summary>
	public class FolderCollectionAddParameters
	{
		public bool Overwrite { get; set; }
	}

	/// <summary>A server-relative path.</summary>
	public class ResourcePath
	{
		private ResourcePath(string decodedUrl)
		{
			DecodedUrl = decodedUrl;
		}

		public string DecodedUrl { get; private set; }

		public static ResourcePath FromDecodedUrl(string decodedUrl)
		{
			return new ResourcePath(decodedUrl);
		}
	}

	public class CollectionNotInitializedException : InvalidOperationException
	{
		public CollectionNotInitializedException()
			: base("The collection has not been initialized. It has not been requested or the request has not been executed. It may need to be explicitly requested.")
		{
		}
	}
}
