/*
 * Wraps a SharePoint Online client context so callers can connect with a user name and password,
 * read the site, search for group sites, and move files and folders. The constructor builds
 * credentials and calls InitializeContext, which creates the context and loads the root Web at
 * once, so a bad URL or bad credentials surface as a constructor exception. Most operations queue
 * Load or DeleteObject calls and then send them together with a single ExecuteQuery round trip.
 * EnsureLoaded fetches Name and ServerRelativePath on demand before file and folder operations log
 * or build paths from them.
 */
using Talnelia.Util.Logging;
using Microsoft.SharePoint.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using Microsoft.SharePoint.Client.Search.Query;
using System.Linq;
using System.Linq.Expressions;

namespace App
{
	internal sealed partial class SharePointClient : IDisposable
	{
		private ClientContext context;

		private SharePointOnlineCredentials sharePointCredentials;

		private Web web;

		/// <summary>
		/// Same text that webLookupQuery starts with and that GetWebProperties restores when the
		/// query is emptied.
		/// </summary>
		public const string GroupWebTemplate = "WebTemplate:GROUP";

		private Logger logger;

		private string webLookupQuery = "WebTemplate:" + "GROUP";

		public SharePointClient(string url, string userName, string password, Logger logger = null)
		{
			// Falls back to a shared log when the caller passes no logger.
			this.logger = (logger ?? new Logger(SingletonHolder1036.Log));
			this.logger.Debug("SharePoint URL", url);
			SecureString secureString = new SecureString();
			char[] array = password.ToCharArray();
			// Copies the password one character at a time, because SharePointOnlineCredentials
			// only accepts a SecureString.
			for (int i = 0; i < array.Length; i++)
			{
				char c = array[i];
				secureString.AppendChar(c);
			}
			this.SharePointCredentials = new SharePointOnlineCredentials(userName, secureString);
			// Runs a server query, so constructing the client already tests the URL and
			// credentials.
			this.InitializeContext(url);
		}

		public ClientContext Context
		{
			get
			{
				return this.context;
			}
			private set
			{
				this.context = value;
			}
		}

		private SharePointOnlineCredentials SharePointCredentials
		{
			get
			{
				return this.sharePointCredentials;
			}
			set
			{
				this.sharePointCredentials = value;
			}
		}

		public Web Web
		{
			get
			{
				return this.web;
			}
			private set
			{
				this.web = value;
			}
		}

		public string WebLookupQuery
		{
			get
			{
				return this.webLookupQuery;
			}
			set
			{
				this.webLookupQuery = value;
			}
		}

		public void Dispose()
		{
			// Drops the Web before disposing the context that owns it.
			this.Web = null;
			this.Context.Dispose();
			this.Context = null;
		}

		public void InitializeContext(string url)
		{
			ClientContext context = new ClientContext(url);
			context.Credentials = this.SharePointCredentials;
			this.Context = context;
			this.Web = this.Context.Web;
			// Loads the Web straight away so that Url and Title can be read later without another
			// query.
			LoadAndExecute<Web>(this.Web, this.Context);
		}

		public Dictionary<string, string> GetWebProperties()
		{
			SharePointClient.WebPropertyClosure closure = new SharePointClient.WebPropertyClosure();
			closure.Owner = this;
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("", "");
			closure.Properties = dictionary;
			closure.Properties.Add(this.Web.Url, this.Web.Title);
			closure.RowCount = 0;
			closure.ResultTable = null;
			// An empty query is replaced by the default before any page is fetched.
			if (string.IsNullOrEmpty(this.WebLookupQuery))
			{
				this.WebLookupQuery = "WebTemplate:" + "GROUP";
			}
			// Each round adds one page of search rows to Properties, and RowCount moves forward by
			// 500 per page.
			while (closure.FetchNextPage())
			{
				// Each row becomes a pair of its Path and title values, keyed by path.
				IEnumerable<PageTitlePair<string, string>> pairs = closure.ResultTable.ResultRows.Select((IDictionary<string, object> row) => new PageTitlePair<string, string>(Convert.ToString(row["Path"]), Convert.ToString(row["title"])));
				// The filter is built once from IsMissingKey and cached on the closure. Because
				// Where runs lazily while Properties is being filled, a path repeated later in the
				// same page is also skipped.
				foreach (PageTitlePair<string, string> current in pairs.Where(closure.FilterPredicate ?? (closure.FilterPredicate = closure.IsMissingKey)))
				{
					closure.Properties.Add(current.Key, current.Value);
				}
				closure.RowCount += 500;
			}
			Dictionary<string, string> result = new Dictionary<string, string>();
			// Sorting by URL and then flipping each pair to title to URL means that, for duplicate
			// titles, the URL that sorts first wins; for example, two sites titled "Team" at /a
			// and /b yield "Team" mapped to /a.
			foreach (KeyValuePair<string, string> m in closure.Properties.OrderBy((KeyValuePair<string, string> m) => m.Key))
			{
				if (!result.ContainsKey(m.Value))
				{
					result.Add(m.Value, m.Key);
				}
			}
			return result;
		}

		/// <summary>
		/// Sends a single request that loads the object, limited to the listed properties when
		/// retrievals are given and using the default set otherwise.
		/// </summary>
		public static void LoadAndExecute<T>(T clientObject, ClientRuntimeContext context, params Expression<Func<T, object>>[] retrievals) where T : ClientObject
		{
			context.Load<T>(clientObject, retrievals);
			context.ExecuteQuery();
		}

		public void LoadWebContents(Web web, bool loadLists = true, bool loadFolders = true)
		{
			// With both flags false, nothing is loaded and no request is sent.
			if (!loadLists && !loadFolders)
			{
				return;
			}
			this.logger.Debug("Loading {0}", web.Title);
			if (loadLists)
			{
				this.Context.Load<ListCollection>(web.Lists);
			}
			if (loadFolders)
			{
				this.Context.Load<FolderCollection>(web.Folders);
			}
			this.Context.ExecuteQuery();
		}

		public bool LoadFolderContents(Folder folder, ClientRuntimeContext context, bool loadFolders = true, bool loadFiles = true)
		{
			if (!loadFolders && !loadFiles)
			{
				return false;
			}
			// Reading Name throws if the folder has not been loaded yet, which triggers a load
			// here.
			try
			{
				string text = folder.Name;
			}
			catch (PropertyOrFieldNotInitializedException)
			{
				try
				{
					LoadAndExecute<Folder>(folder, context);
				}
				catch (ServerUnauthorizedAccessException)
				{
					this.logger.Debug("Unauthorized access to folder");
					// A folder the user may not read reports false instead of throwing.
					return false;
				}
			}
			this.logger.Debug("Loading {0}", folder.Name);
			FolderCollection folderCollection = null;
			FileCollection fileCollection = null;
			if (loadFolders)
			{
				this.logger.Debug("Loading Folders");
				folderCollection = folder.Folders;
				context.Load<FolderCollection>(folder.Folders);
			}
			if (loadFiles)
			{
				this.logger.Debug("Loading Files");
				fileCollection = folder.Files;
				context.Load<FileCollection>(folder.Files);
			}
			// The first round trip fills the two collections, and the second one below loads each
			// member they contain.
			context.ExecuteQuery();
			if (loadFolders)
			{
				foreach (Folder current in folderCollection)
				{
					context.Load<Folder>(current);
				}
			}
			if (loadFiles)
			{
				foreach (Microsoft.SharePoint.Client.File current2 in fileCollection)
				{
					context.Load<Microsoft.SharePoint.Client.File>(current2);
				}
			}
			context.ExecuteQuery();
			// True means the requested collections are now filled on the folder.
			return true;
		}

		/// <summary>
		/// Batches the list items of all the folders into one request; IsFolder depends on these
		/// items being loaded.
		/// </summary>
		public static void LoadFolderListItems(IEnumerable<Folder> folders, ClientRuntimeContext context)
		{
			foreach (Folder current in folders)
			{
				context.Load<ListItem>(current.ListItemAllFields);
			}
			context.ExecuteQuery();
		}

		public static bool IsFolder(Folder folder)
		{
			try
			{
				// Reads the list item type, so LoadFolderListItems must have run for this folder
				// first.
				return folder.ListItemAllFields.FileSystemObjectType == FileSystemObjectType.Folder;
			}
			catch (ServerObjectNullReferenceException)
			{
				// A folder with no backing list item is still counted as a folder.
				return true;
			}
		}

		/// <summary>
		/// Only File and Folder are fetched here; for any other type the check changes nothing.
		/// </summary>
		private static void EnsureLoaded<T>(T clientObject) where T : ClientObject
		{
			dynamic item = clientObject;
			// The dynamic call lets one check cover both types through IsPropertyAvailable.
			if (!item.IsPropertyAvailable("Name") || !item.IsPropertyAvailable("ServerRelativePath"))
			{
				if (typeof(T) == typeof(Microsoft.SharePoint.Client.File))
				{
					Microsoft.SharePoint.Client.File file = (Microsoft.SharePoint.Client.File)Convert.ChangeType(clientObject, typeof(Microsoft.SharePoint.Client.File));
					LoadAndExecute<Microsoft.SharePoint.Client.File>(file, clientObject.Context, x => x.Name, x => x.ServerRelativePath);
				}
				if (typeof(T) == typeof(Folder))
				{
					Folder folder = (Folder)Convert.ChangeType(clientObject, typeof(Folder));
					LoadAndExecute<Folder>(folder, clientObject.Context, x => x.Name, x => x.ServerRelativePath);
				}
			}
		}

		public void DownloadFile(Microsoft.SharePoint.Client.File file, string localPath)
		{
			EnsureLoaded<Microsoft.SharePoint.Client.File>(file);
			this.logger.Debug("Downloading {0} to {1}", file.Name, localPath);
			// Reads the bytes through this client's own context, using the decoded server-relative
			// path after URL-encoding it.
			FileInformation fileInformation = Microsoft.SharePoint.Client.File.OpenBinaryDirect(this.Context, Microsoft.SharePoint.Client.Utilities.HttpUtility.UrlPathEncode(file.ServerRelativePath.DecodedUrl, true));
			if (fileInformation == null)
			{
				throw new Exception("This file does not exist");
			}
			using (Stream responseStream = fileInformation.Stream)
			using (FileStream fileStream = new FileStream(localPath, FileMode.Create))
			{
				responseStream.CopyTo(fileStream);
			}
		}

		public Microsoft.SharePoint.Client.File UploadFile(Folder folder, string localPath, bool overwrite = true)
		{
			EnsureLoaded<Folder>(folder);
			this.logger.Debug("Uploading {0} to {1}. Overwrite - {2}", localPath, folder.Name, overwrite);
			using (FileStream fileStream = new FileStream(localPath, FileMode.Open, FileAccess.Read))
			{
				this.logger.Debug("Opened Filestream");
				FileCollection files = folder.Files;
				// The target is the folder path plus the local file name, for example
				// "/sites/x/Docs" and "C:\tmp\report.pdf" give "/sites/x/Docs/report.pdf".
				ResourcePath path = ResourcePath.FromDecodedUrl(string.Concat(folder.ServerRelativePath.DecodedUrl, "/", Path.GetFileName(localPath)));
				FileCollectionAddParameters parameters = new FileCollectionAddParameters();
				parameters.Overwrite = overwrite;
				Microsoft.SharePoint.Client.File result = files.AddUsingPath(path, parameters, fileStream);
				// Runs the query on the folder's own context, not on this client's context.
				ClientRuntimeContext context = folder.Context;
				context.Load<Microsoft.SharePoint.Client.File>(result);
				context.ExecuteQuery();
				this.logger.Debug("Upload Complete");
				return result;
			}
		}

		public void DeleteFile(Microsoft.SharePoint.Client.File file)
		{
			EnsureLoaded<Microsoft.SharePoint.Client.File>(file);
			this.logger.Debug("Deleting File {0}", file.Name);
			// The delete is only queued until ExecuteQuery sends it.
			file.DeleteObject();
			this.Context.ExecuteQuery();
		}

		public Folder GetOrCreateFolder(Folder parent, string name)
		{
			EnsureLoaded<Folder>(parent);
			// Fetches the subfolders only when the collection has not been loaded yet.
			if (!parent.IsObjectPropertyInstantiated("Folders"))
			{
				LoadAndExecute<Folder>(parent, parent.Context, x => x.Folders);
			}
			// Name matching is case-sensitive under the current culture, so "Docs" and "docs" are
			// treated as different folders.
			Folder folder = parent.Folders.FirstOrDefault((Folder x) => x.Name.Equals(name, StringComparison.CurrentCulture));
			if (folder != null)
			{
				return folder;
			}
			this.logger.Debug("Creating {0}", name);
			// The new folder's path is the parent's decoded path joined to the name with "/".
			Folder newFolder = parent.Folders.AddUsingPath(ResourcePath.FromDecodedUrl(string.Concat(parent.ServerRelativePath.DecodedUrl, "/", name)), new FolderCollectionAddParameters());
			ClientRuntimeContext context = parent.Context;
			context.Load<Folder>(newFolder);
			context.ExecuteQuery();
			return newFolder;
		}

		public void DeleteFolder(Folder folder)
		{
			EnsureLoaded<Folder>(folder);
			this.logger.Debug("Deleting Folder {0}", folder.Name);
			folder.DeleteObject();
			this.Context.ExecuteQuery();
		}

		/// <summary>
		/// Returns false and, if asked, shows an error when the constructor throws or when no Web
		/// was loaded.
		/// </summary>
		public static bool TryConnect(string url, string userName, string password, bool showMessages = true)
		{
			SharePointClient connected;
			try
			{
				connected = new SharePointClient(url, userName, password, LoggerHolder2.Log);
			}
			catch (Exception)
			{
				if (showMessages)
				{
					MessageDialogs.ShowError("Environment", "LiveFeed");
				}
				return false;
			}
			// The client is disposed whichever way the check ends.
			using (SharePointClient client = connected)
			{
				if (client.Web != null)
				{
					if (showMessages)
					{
						MessageDialogs.ShowNotice("Valid Credentials For User " + client.Web.Title, "");
					}
					return true;
				}
				if (showMessages)
				{
					MessageDialogs.ShowError("Environment", "LiveFeed");
				}
				return false;
			}
		}

		private sealed partial class WebPropertyClosure
		{
			/// <summary>
			/// Counts the rows already fetched and grows by 500 for each page.
			/// </summary>
			public int RowCount;

			public ResultTable ResultTable;

			public SharePointClient Owner;

			public Dictionary<string, string> Properties;

			/// <summary>
			/// Cached form of IsMissingKey, filled on first use in GetWebProperties.
			/// </summary>
			public Func<PageTitlePair<string, string>, bool> FilterPredicate;

			internal bool IsMissingKey(PageTitlePair<string, string> pair)
			{
				// True only when the pair's path is not yet a key in Properties.
				return (this.Properties.ContainsKey(pair.Key) ? 1 : 0) == 0;
			}
		}
	}
}
