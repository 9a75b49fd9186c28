// Stand-in for SharePoint's client object model (Microsoft.SharePoint.Client, CSOM: ClientRuntimeContext,
// ClientContext, ClientObject, SharePointOnlineCredentials, ClientResult), which no registry serves.
// The site is a local folder: ClientContext(url) maps https://host/path to <SHAREPOINT_STORE or temp>/SharePoint/host/path;
// Load() queues objects, ExecuteQuery() makes them reflect the folder. A site's users are the lines
// "user<TAB>password" of ".spusers" in its folder: ExecuteQuery refuses SharePointOnlineCredentials that match none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Net;
using System.Security;

namespace Microsoft.SharePoint.Client
{
	/// <summary>The context that loads client objects and runs the queued requests against the site folder.</summary>
	public class ClientRuntimeContext : IDisposable
	{
		private readonly List<KeyValuePair<ClientObject, Func<object>>> pendingLoads = new List<KeyValuePair<ClientObject, Func<object>>>();
		private readonly List<Action> pendingActions = new List<Action>();

		public ClientRuntimeContext(string url)
		{
			Url = url;
			Uri uri = new Uri(url);
			string root = Environment.GetEnvironmentVariable("SHAREPOINT_STORE");
			if (string.IsNullOrEmpty(root))
				root = Path.Combine(Path.GetTempPath(), "SharePoint");
			StoreRoot = root;
			string path = Path.Combine(root, uri.Host);
			foreach (string segment in Uri.UnescapeDataString(uri.AbsolutePath).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
				path = Path.Combine(path, segment);
			SiteFolder = path;
			HostFolder = Path.Combine(root, uri.Host);
			ServerRelativeUrl = "/" + string.Join("/", Uri.UnescapeDataString(uri.AbsolutePath).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
		}

		public string Url { get; private set; }

		public ICredentials Credentials { get; set; }

		/// <summary>Folder of the whole store (every host below it).</summary>
		internal string StoreRoot { get; private set; }

		/// <summary>Folder of the host of the site's url.</summary>
		internal string HostFolder { get; private set; }

		/// <summary>Folder that is the site.</summary>
		internal string SiteFolder { get; private set; }

		/// <summary>Server-relative url of the site ("/sites/x", "/" for the root site).</summary>
		internal string ServerRelativeUrl { get; private set; }

		/// <summary>Maps a server-relative url to its place under the host folder.</summary>
		internal string MapServerRelativeUrl(string serverRelativeUrl)
		{
			string path = HostFolder;
			foreach (string segment in (serverRelativeUrl ?? "").Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
				path = Path.Combine(path, segment);
			return path;
		}

		/// <summary>Maps a folder under the host folder to its server-relative url.</summary>
		internal string ToServerRelativeUrl(string localPath)
		{
			string full = Path.GetFullPath(localPath).TrimEnd(Path.DirectorySeparatorChar);
			string host = Path.GetFullPath(HostFolder).TrimEnd(Path.DirectorySeparatorChar);
			if (full.Length <= host.Length)
				return "/";
			return full.Substring(host.Length).Replace(Path.DirectorySeparatorChar, '/');
		}

		public void Load<T>(T clientObject, params Expression<Func<T, object>>[] retrievals) where T : ClientObject
		{
			if (clientObject == null)
				throw new ArgumentNullException("clientObject");
			pendingLoads.Add(new KeyValuePair<ClientObject, Func<object>>(clientObject, null));
			foreach (Expression<Func<T, object>> retrieval in retrievals)
			{
				Func<T, object> read = retrieval.Compile();
				pendingLoads.Add(new KeyValuePair<ClientObject, Func<object>>(clientObject, () => read(clientObject)));
			}
		}

		internal void AddAction(Action action)
		{
			pendingActions.Add(action);
		}

		public void ExecuteQuery()
		{
			SharePointOnlineCredentials user = Credentials as SharePointOnlineCredentials;
			if (user != null && !SiteUsers().Contains(user.UserName + "\t" + new NetworkCredential("", user.Password).Password))
				throw new IdcrlException("The sign-in name or password does not match one in the Microsoft account system.");
			List<Action> actions = new List<Action>(pendingActions);
			List<KeyValuePair<ClientObject, Func<object>>> loads = new List<KeyValuePair<ClientObject, Func<object>>>(pendingLoads);
			pendingActions.Clear();
			pendingLoads.Clear();
			foreach (Action action in actions)
				action();
			foreach (KeyValuePair<ClientObject, Func<object>> item in loads)
			{
				if (item.Value == null)
				{
					item.Key.Refresh();
					continue;
				}
				// a retrieval naming a child object (x => x.Folders) loads that object as well
				ClientObject child = item.Value() as ClientObject;
				if (child != null)
					child.Refresh();
			}
		}

		/// <summary>The "user<TAB>password" lines of the nearest ".spusers" file from the site's folder up to its host's.</summary>
		private HashSet<string> SiteUsers()
		{
			for (string folder = SiteFolder; folder != null && folder.StartsWith(HostFolder, StringComparison.Ordinal); folder = Path.GetDirectoryName(folder))
			{
				string file = Path.Combine(folder, FileCollection.HiddenPrefix + "users");
				if (System.IO.File.Exists(file))
					return new HashSet<string>(System.IO.File.ReadAllLines(file));
			}
			return new HashSet<string>();
		}

		public void Dispose()
		{
			pendingActions.Clear();
			pendingLoads.Clear();
		}
	}

	/// <summary>The context of one site.</summary>
	public class ClientContext : ClientRuntimeContext
	{
		private Web web;

		public ClientContext(string webFullUrl) : base(webFullUrl)
		{
		}

		public ClientContext(Uri webFullUrl) : this(webFullUrl.AbsoluteUri)
		{
		}

		public Web Web
		{
			get { return web ?? (web = new Web(this)); }
		}
	}

	/// <summary>An object of the site; its properties are filled by ExecuteQuery after Load.</summary>
	public abstract class ClientObject
	{
		private readonly HashSet<string> loaded = new HashSet<string>();

		protected ClientObject(ClientRuntimeContext context)
		{
			Context = context;
		}

		public ClientRuntimeContext Context { get; private set; }

		/// <summary>Reads the object's state from the site folder.</summary>
		internal abstract void Refresh();

		internal void MarkLoaded(params string[] names)
		{
			foreach (string name in names)
				loaded.Add(name);
		}

		protected void CheckLoaded(string name)
		{
			if (!loaded.Contains(name))
				throw new PropertyOrFieldNotInitializedException(name);
		}

		public bool IsPropertyAvailable(string propertyName)
		{
			return loaded.Contains(propertyName);
		}

		public bool IsObjectPropertyInstantiated(string propertyName)
		{
			return loaded.Contains(propertyName);
		}
	}

	/// <summary>The value a query returns once ExecuteQuery has run.</summary>
	public class ClientResult<T>
	{
		public T Value { get; internal set; }
	}

	/// <summary>Credentials of a SharePoint Online user.</summary>
	public class SharePointOnlineCredentials : ICredentials
	{
		public SharePointOnlineCredentials(string username, SecureString password)
		{
			if (string.IsNullOrEmpty(username))
				throw new ArgumentException("The user name cannot be empty.", "username");
			UserName = username;
			Password = password;
		}

		public string UserName { get; private set; }

		public SecureString Password { get; private set; }

		public NetworkCredential GetCredential(Uri uri, string authType)
		{
			return new NetworkCredential(UserName, Password);
		}
	}

	public class PropertyOrFieldNotInitializedException : InvalidOperationException
	{
		public PropertyOrFieldNotInitializedException(string name)
			: base("The property or field '" + name + "' has not been initialized. It has not been requested or the request has not been executed. It may need to be explicitly requested.")
		{
		}
	}

	public class ServerException : Exception
	{
		public ServerException(string message) : base(message)
		{
		}
	}

	public class ServerUnauthorizedAccessException : ServerException
	{
		public ServerUnauthorizedAccessException(string message) : base(message)
		{
		}
	}

	/// <summary>A refused sign-in of SharePoint Online.</summary>
	public class IdcrlException : Exception
	{
		public IdcrlException(string message) : base(message)
		{
		}
	}

	public class ServerObjectNullReferenceException : ServerException
	{
		public ServerObjectNullReferenceException(string message) : base(message)
		{
		}
	}
}
