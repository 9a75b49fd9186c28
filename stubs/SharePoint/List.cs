// Stand-in for SharePoint's client object model (Microsoft.SharePoint.Client, CSOM: List, ListCollection,
// FileSystemObjectType and the list item of a folder), which no registry serves: a list/library is a top folder of the site.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.SharePoint.Client
{
	/// <summary>A list or document library: a top folder of the site folder.</summary>
	public class List : ClientObject
	{
		private readonly string localPath;
		private Folder rootFolder;

		internal List(ClientRuntimeContext context, string localPath) : base(context)
		{
			this.localPath = localPath;
		}

		internal override void Refresh()
		{
			if (!Directory.Exists(localPath))
				throw new ServerException("List does not exist.");
			MarkLoaded("Title", "Id");
		}

		public string Title
		{
			get { CheckLoaded("Title"); return Path.GetFileName(localPath); }
		}

		public Guid Id
		{
			get { CheckLoaded("Id"); return Folder.IdOf(Context, localPath); }
		}

		public Folder RootFolder
		{
			get { return rootFolder ?? (rootFolder = new Folder(Context, localPath)); }
		}
	}

	/// <summary>The lists of a site.</summary>
	public class ListCollection : ClientObject, IEnumerable<List>
	{
		private List<List> items;

		internal ListCollection(ClientRuntimeContext context) : base(context)
		{
		}

		internal override void Refresh()
		{
			string site = Context.SiteFolder;
			if (!Directory.Exists(site))
				throw new ServerException("404 NOT FOUND: no site at " + Context.Url);
			items = Directory.GetDirectories(site)
				.Where(d => !Path.GetFileName(d).StartsWith(FileCollection.HiddenPrefix, StringComparison.Ordinal))
				.OrderBy(d => d, StringComparer.OrdinalIgnoreCase)
				.Select(d => new List(Context, d)).ToList();
			foreach (List list in items)
				list.Refresh();
		}

		public int Count
		{
			get { return Items.Count; }
		}

		private List<List> Items
		{
			get
			{
				if (items == null)
					throw new CollectionNotInitializedException();
				return items;
			}
		}

		public IEnumerator<List> GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>Kind of object a list item stands for.</summary>
	public enum FileSystemObjectType
	{
		Invalid = -1,
		File = 0,
		Folder = 1,
		Web = 2
	}
}
