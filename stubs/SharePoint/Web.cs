// Stand-in for SharePoint's client object model (Microsoft.SharePoint.Client, CSOM: Web), which no registry serves:
// the site is the folder its url maps to; its title is the folder's name (or the first line of a ".sptitle" file there).
using System;
using System.IO;
using System.Linq;

namespace Microsoft.SharePoint.Client
{
	/// <summary>A SharePoint site: a folder of the store.</summary>
	public class Web : ClientObject
	{
		private string title;
		private ListCollection lists;
		private FolderCollection folders;

		internal Web(ClientRuntimeContext context) : base(context)
		{
		}

		/// <summary>Title of the site folder.</summary>
		internal static string TitleOf(string siteFolder)
		{
			string titleFile = Path.Combine(siteFolder, FileCollection.HiddenPrefix + "title");
			if (System.IO.File.Exists(titleFile))
			{
				string line = System.IO.File.ReadAllLines(titleFile).FirstOrDefault();
				if (!string.IsNullOrWhiteSpace(line))
					return line.Trim();
			}
			return Path.GetFileName(siteFolder.TrimEnd(Path.DirectorySeparatorChar));
		}

		internal override void Refresh()
		{
			if (!Directory.Exists(Context.SiteFolder))
				throw new ServerException("404 NOT FOUND: no site at " + Context.Url);
			title = TitleOf(Context.SiteFolder);
			MarkLoaded("Title", "Url", "ServerRelativeUrl");
		}

		public string Title
		{
			get { CheckLoaded("Title"); return title; }
		}

		public string Url
		{
			get { CheckLoaded("Url"); return Context.Url.TrimEnd('/'); }
		}

		public string ServerRelativeUrl
		{
			get { CheckLoaded("ServerRelativeUrl"); return Context.ServerRelativeUrl; }
		}

		/// <summary>The lists/libraries of the site: a folder each.</summary>
		public ListCollection Lists
		{
			get { return lists ?? (lists = new ListCollection(Context)); }
		}

		/// <summary>The top folders of the site.</summary>
		public FolderCollection Folders
		{
			get { return folders ?? (folders = new FolderCollection(Context, this)); }
		}

		/// <summary>The folder of the site with the given id; found when the query runs.</summary>
		public Folder GetFolderById(Guid uniqueId)
		{
			return new Folder(Context, uniqueId);
		}
	}
}
