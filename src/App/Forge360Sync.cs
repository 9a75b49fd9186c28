/*
 * Wraps calls to a remote hub, project, folder and file service behind one ClientSettings object
 * built in the constructor, and each call creates a short-lived service client from those shared
 * settings. Most members run through HandleException, so a failure comes back as null, false or
 * zero unless RethrowExceptions is set. Folder paths are cached per project in _projects:
 * GetNodeDisplayName and ResolveNode fill the cache, and SaveCache empties it. IsAuthorized or
 * TryDownloadFile stores the credentials token that the upload and download headers later read,
 * and each also installs a RefreshAuthenticationToken callback.
 */
using Talnelia.Bim360.Forge;
using Talnelia.Bim360.Forge.Dto.Credentials;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace App
{
	public sealed partial class ForgeProjectClient
    {
		private const string PROJECT_ROOT  = "<ProjectRoot>";

        /// <summary>
        /// Outer key is a project id and the inner map goes from folder id to that folder's
        /// resolved path. Inner maps are created on first use by GetProjectCache.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _projects = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// A null logger is replaced with a default one. The debug flag only switches on recording
        /// of outbound conversations.
        /// </summary>
        public ForgeProjectClient(string key, System.Security.SecureString secret, ServerLocation server, Talnelia.Bim360.Forge.Dto.Credentials.PermissionScope permission, Talnelia.Util.Logging.Logger logger, bool debug)
        {
            // Setup the REST client for Forge communication.
            var settings = new ClientSettings();
            settings.Logger = logger ?? new Talnelia.Util.Logging.Logger(SingletonHolder1036.Log);
            settings.RecordOutboundConversations = debug;
            settings.ServerLocation = server;

            var credentials = new ClientCredentials();
            credentials.ClientId = key;
            credentials.ClientSecret = secret;
            credentials.Scope = permission;
            // The authentication type is not a parameter. It comes from embedded data, so every
            // instance gets the same type.
            credentials.AuthType = (AuthenticationType)EmbeddedDataReader.ReadInt32(72788);
            settings.Credentials = credentials;

            // The cancel check is a lambda, so the embedded value is read again each time the
            // settings invoke it, not once here.
            settings.CancelCheck = () => EmbeddedDataReader.ReadInt32(80432) != 0;

            // Every other member and DownloadState read this one settings object. Changing it
            // affects all later calls.
            ForgeConnectionData = settings;
        }

        internal ClientSettings ForgeConnectionData { get; set; }

		/// <summary>
		/// Get the authentication type of the credentials
		/// </summary>
		public AuthenticationType AuthType => ForgeConnectionData.Credentials.AuthType;

		/// <summary>
		/// Get/Set the access token
		/// </summary>
		public string AccessToken { get => ForgeConnectionData.AccessToken; set => ForgeConnectionData.AccessToken = value; }

        /// <summary>
        /// Returns false both when no token comes back and when an exception is logged and
        /// swallowed.
        /// </summary>
        public bool IsAuthorized() => HandleException<bool>(CheckAuthorization);

        private bool CheckAuthorization()
        {
            var client = new FileTransferClient(ForgeConnectionData);
            // The fetched token replaces any token already in the credentials, including one
            // stored by TryDownloadFile.
            ForgeConnectionData.Credentials.Token = client.GetCurrent();
            // Registers itself as the refresh callback, so a later token refresh asked for by the
            // settings runs this same current-token lookup again.
            ForgeConnectionData.RefreshAuthenticationToken = CheckAuthorization;
            return ForgeConnectionData.Credentials.Token != null;
        }

        /// <summary>
        /// The token and status callback are captured in a DownloadState so its methods can serve
        /// as delegates without lambdas.
        /// </summary>
        public bool TryDownloadFile(string token, Action<string> statusOut)
        {
            var state = new DownloadState();
            state.Owner = this;
            state.StatusOut = statusOut;
            state.Token = token;

            return HandleException<bool>(state.Run);
        }

        /// <summary>
        /// Return the profile of the signed in user.
        /// </summary>
        public SignedInUser GetUserProfile() => HandleException(() => new FileTransferClient(ForgeConnectionData).FetchModel());

        /// <summary>
        /// Return the available hubs.
        /// </summary>
        public IEnumerable<Hub> GetProjects() => HandleException(() => new ForgeHubsClient(ForgeConnectionData).GetHubs().Hubs);

        /// <summary>
        /// Return the hub with the given id.
        /// </summary>
        public Hub FindProject(string hubId) => HandleException(() =>
        {
            // The full hub list is fetched on every call. If GetProjects fails and returns null,
            // FirstOrDefault throws, and the outer HandleException turns that into null.
            return GetProjects().FirstOrDefault(p => string.Equals(p.Id, hubId, (StringComparison)EmbeddedDataReader.ReadInt32(80440)));
        });

        /// <summary>
        /// Load the projects of the given hub.
        /// </summary>
        public void SetActiveProject(Hub hub) => HandleException(() =>
        {
            // Replaces the hub's Projects list in place. A null hub only produces a logged error.
            hub.Projects = new ForgeHubsClient(ForgeConnectionData).GetProjects(hub.Id).Projects;
        });

        public UserProfile2 FindFolder(string hubId, string projectId) => HandleException(() => new HubItemClient(ForgeConnectionData).FetchFirstItem(hubId, projectId));

        public Project3 FindItem(string hubId, string projectId) => HandleException(() => new ForgeStorageClient(ForgeConnectionData).GetProjectByName(hubId, projectId));

        /// <summary>
        /// Refresh the folder tree of the project.
        /// </summary>
        public void SyncItem(Project3 project, bool basic = false, bool extended = false, bool complete = false)
        {
            Folder2 root = GetNode(project.ProjectId, project.RootFolderId);
            Action<Folder2> refresh;

            if (complete)
                refresh = RefreshComplete;
            else if (extended)
                refresh = RefreshExtended;
            else if (basic)
                refresh = RefreshBasic;
            else
                throw new ArgumentException(EmbeddedStringReader.ReadString(270188));

            // The root is refreshed before its Children are read, so the loop walks the children
            // present after that refresh.
            refresh(root);
            // Only the top-level folders go into project.Folders. Deeper folders stay reachable
            // through each folder's Children.
            project.Folders = new List<Folder2>();

            foreach (Folder2 child in root.Children)
            {
                project.Folders.Add(child);
                RefreshTree(child, refresh);
            }
        }

        /// <summary>
        /// Pre-order walk: a node is refreshed before its Children are enumerated. Recursion depth
        /// equals the folder depth.
        /// </summary>
        private void RefreshTree(Folder2 node, Action<Folder2> refresh)
        {
            refresh(node);

            foreach (Folder2 child in node.Children)
                RefreshTree(child, refresh);
        }

        public Folder2 GetNode(string projectId, string folderId) => HandleException(() => new FolderSyncer(ForgeConnectionData).FetchItem(projectId, folderId));

        public void RequestRefresh(Folder2 node, string[] filter = null) => HandleException(() =>
        {
            // The three flags come from embedded data. The names argument is null and the caller's
            // filter goes in last.
            new FolderSyncer(ForgeConnectionData).SyncFolder(node, EmbeddedDataReader.ReadInt32(80444) != 0, EmbeddedDataReader.ReadInt32(80448) != 0, EmbeddedDataReader.ReadInt32(80452) != 0, null, filter);
        });

        public void SetNodeEnabled(Folder2 node, bool enabled) => HandleException(() =>
        {
            // The enabled argument replaces the third flag, and the fixed NameListHolder20 list is
            // always used as the filter.
            new FolderSyncer(ForgeConnectionData).SyncFolder(node, EmbeddedDataReader.ReadInt32(80456) != 0, EmbeddedDataReader.ReadInt32(80460) != 0, enabled, null, NameListHolder20.Items);
        });

        public void RequestRefreshFiltered(Folder2 node, bool enabled, string[] names = null) => HandleException(() =>
        {
            // Like SetNodeEnabled, but it also passes the caller's names ahead of the fixed
            // NameListHolder20 filter.
            new FolderSyncer(ForgeConnectionData).SyncFolder(node, EmbeddedDataReader.ReadInt32(80464) != 0, EmbeddedDataReader.ReadInt32(80468) != 0, enabled, names, NameListHolder20.Items);
        });

        /// <summary>
        /// Returns whatever CreateStorageLocation yields, or null if that call throws.
        /// </summary>
        public string ReadAttribute(string projectId, string folderId, string fileName) => HandleException(() => new FolderSyncer(ForgeConnectionData).CreateStorageLocation(projectId, folderId, fileName));

        /// <summary>
        /// Return the path of the folder within the project, caching each resolved path.
        /// </summary>
        public string GetNodeDisplayName(Project3 project, Folder2 node) => HandleException(() =>
        {
            // The cache is checked first, so a resolved folder costs no remote lookup until
            // SaveCache clears it.
            Dictionary<string, string> cache = GetProjectCache(project.ProjectId);

            if (cache.ContainsKey(node.Id))
                return cache[node.Id];

            // The root folder is never cached. It always maps to a fixed embedded string, R below.
            if (string.Equals(node.Id, project.RootFolderId))
                return EmbeddedStringReader.ReadString(14332);

            Folder2 parent = GetNode(project.ProjectId, node.ParentFolderId);
            // Recursion climbs the parent chain. For a child A of the root this gives R +
            // separator + A, and the next line strips R, leaving separator + A. A grandchild B
            // then gets separator + A + separator + B from its parent's cached path.
            string path = string.Concat(GetNodeDisplayName(project, parent), EmbeddedStringReader.ReadString(14077), node.Name);

            if (path.StartsWith(EmbeddedStringReader.ReadString(14332)))
                path = path.Substring(EmbeddedStringReader.ReadString(14332).Length);

            cache[node.Id] = path;
            return path;
        });

        /// <summary>
        /// Return the folder at the given path, starting from the deepest cached folder.
        /// </summary>
        public Folder2 ResolveNode(Project3 project, string path) => HandleException(() =>
        {
            // Normalises the input into the form GetNodeDisplayName produces: root prefix removed,
            // leading separator added, repeats collapsed, trailing separator cut.
            string root = EmbeddedStringReader.ReadString(14332);
            string separator = EmbeddedStringReader.ReadString(14077);

            if (path.StartsWith(root))
                path = path.Substring(root.Length);

            path = string.Concat(separator, path);

            // Replacement repeats until the string stops changing, because one pass can leave new
            // matches behind.
            while (path.Replace(EmbeddedStringReader.ReadString(291106), separator) != path)
                path = path.Replace(EmbeddedStringReader.ReadString(291106), separator);

            if (path.EndsWith(separator))
                path = path.Substring(EmbeddedDataReader.ReadInt32(80472), path.Length - EmbeddedDataReader.ReadInt32(80476));

            Dictionary<string, string> cache = GetProjectCache(project.ProjectId);
            var comparison = (StringComparison)EmbeddedDataReader.ReadInt32(80504);

            // Picks the longest cached path that is a prefix of the input. A separator is appended
            // to both sides so that a cached path A does not match a sibling such as Ab. If
            // nothing matches, it starts from the root with an empty path.
            KeyValuePair<string, string> known = cache
                .Where(p => string.Concat(path, separator).StartsWith(string.Concat(p.Value, separator), comparison))
                .DefaultIfEmpty(new KeyValuePair<string, string>(project.RootFolderId, ""))
                .OrderByDescending(p => p.Value.Length)
                .FirstOrDefault();

            // Resolution resumes from the deepest known folder, so only the uncached tail of the
            // path costs remote calls.
            Folder2 node = GetNode(project.ProjectId, known.Key);

            char[] knownSeparators = new char[EmbeddedDataReader.ReadInt32(80480)];
            knownSeparators[EmbeddedDataReader.ReadInt32(80484)] = (char)EmbeddedDataReader.ReadInt32(80488);
            List<string> names = known.Value.Split(knownSeparators).ToList();

            char[] pathSeparators = new char[EmbeddedDataReader.ReadInt32(80492)];
            pathSeparators[EmbeddedDataReader.ReadInt32(80496)] = (char)EmbeddedDataReader.ReadInt32(80500);
            string[] segments = path.Split(pathSeparators);

            // Each pass consumes one segment and appends one name, so the loop runs once for each
            // level below the cached prefix. If a cached prefix covers two levels of a four-level
            // path, two passes run.
            while (segments.Length != names.Count)
            {
                string name = segments[names.Count];
                // The node is refreshed before its Children are searched, so a folder not loaded
                // yet can still be found.
                RequestRefresh(node, NameListHolder20.Items);

                Folder2 child = node.Children.FirstOrDefault(p => string.Equals(p.Name, name, (StringComparison)EmbeddedDataReader.ReadInt32(80508)));

                // Returns null as soon as one segment has no matching child. Levels resolved
                // before that stay cached.
                if (child == null)
                    return null;

                node = child;
                names.Add(child.Name);
                // Every intermediate folder is cached under its joined path, so later lookups that
                // share this prefix start deeper.
                cache[node.Id] = string.Join(separator, names);
            }

            return node;
        });

        public void SaveCache()
        {
            // Drops the cached paths of every project. Later path lookups rebuild them through
            // remote calls.
            _projects.Clear();
        }

        /// <summary>
        /// Never returns null. An unknown project id gets a new empty map that is stored for reuse.
        /// </summary>
        private Dictionary<string, string> GetProjectCache(string projectId)
        {
            if (!_projects.TryGetValue(projectId, out Dictionary<string, string> cache))
            {
                cache = new Dictionary<string, string>();
                _projects.Add(projectId, cache);
            }

            return cache;
        }

        public FileEntry GetFolderByName(string projectId, string itemId) => HandleException(() => new ForgeFolderClient(ForgeConnectionData).GetFirstItem(projectId, itemId));

        /// <summary>
        /// Return the item of the folder whose latest version carries the file name.
        /// </summary>
        public FileEntry FindChildFolder(Folder2 node, string fileName, bool refresh)
        {
            // When refresh is set, the folder contents are reloaded with an embedded enabled flag
            // before Files is read.
            if (refresh)
                SetNodeEnabled(node, EmbeddedDataReader.ReadInt32(72772) != 0);

            List<FileEntry> files = node.Files;

            if (files == null)
                return null;

            // An item matches when the name of its highest version equals the file name. An
            // earlier version's name does not count.
            return files.Where(p => string.Equals(fileName, SelectLatestVersionName(p), (StringComparison)EmbeddedDataReader.ReadInt32(80512))).FirstOrDefault();
        }

        /// <summary>
        /// Not wrapped in HandleException, so exceptions from ValidateItem reach the caller.
        /// </summary>
        public int CountItems(string projectId, string itemId, bool flag)
        {
            var client = new ForgeFolderClient(ForgeConnectionData);
            return client.ValidateItem(projectId, itemId, flag);
        }

        public FileItemInfo GetItemVersion(string projectId, string versionId) => HandleException(() => new ForgeDocumentClient(ForgeConnectionData).GetFirstItem(projectId, versionId));

        /// <summary>
        /// Return the latest version of the named file in the folder.
        /// </summary>
        public FileItemInfo GetLatestVersion(Folder2 node, string fileName) => HandleException(() =>
        {
            ProjectType type = ForgeConnectionBase.GetForgeProjectType(node.ProjectId);

            // Only the default project type is handled. Any other type throws, and HandleException
            // logs that and returns null unless rethrowing is on.
            if (type != default(ProjectType))
                throw new NotSupportedException(string.Format(EmbeddedStringReader.ReadString(291111), type.ToString()));

            // Refresh is requested only when node.Children is the very same list instance as
            // RosemaryHolder.Items. This is a reference check, not a content comparison.
            FileEntry entry = FindChildFolder(node, fileName, ReferenceEquals(node.Children, RosemaryHolder.Items));

            if (entry == null)
                return null;

            // Sorting ascending and taking the last element picks the highest version number.
            FileItemInfo latest = entry.Versions.OrderBy(p => p.VersionNumber).LastOrDefault();

            if (latest == null)
                return null;

            return new ForgeDocumentClient(ForgeConnectionData).GetFirstItemWithFilter(fileName, node.ProjectId, node.Id, entry.Id, latest.Storage.Id, EmbeddedDataReader.ReadInt32(80516) != 0);
        });

        /// <summary>
        /// Upload the local file into the folder as a new item or a new version.
        /// </summary>
        public FileItemInfo GetVersionByName(Folder2 node, string localPath) => HandleException(() =>
        {
            // A missing local file returns null before any remote storage object is created.
            if (!File.Exists(localPath))
                return null;

            string fileName = Path.GetFileName(localPath);
            var storage = new ForgeStorageClient(ForgeConnectionData);
            UploadFolder upload = storage.CreateFolder(node.ProjectId, fileName, node.Id);

            // The bytes are uploaded before the folder is searched. A failed upload stops here, so
            // no item or version is created.
            if (!UploadFile(localPath, upload.ObjectId))
                return null;

            FileEntry entry = FindChildFolder(node, fileName, ReferenceEquals(node.Children, RosemaryHolder.Items));
            var documents = new ForgeDocumentClient(ForgeConnectionData);

            // With no existing item of that name the upload becomes a new item. Otherwise it is
            // added as a version of the found item.
            if (entry == null)
                return documents.GetFirstItemInFolder(fileName, node.ProjectId, node.Id, upload.ObjectId);

            return documents.GetFirstItemWithFilter(fileName, node.ProjectId, node.Id, entry.Id, upload.ObjectId, EmbeddedDataReader.ReadInt32(80520) != 0);
        });

        /// <summary>
        /// Download the matching version of the file onto the local path.
        /// </summary>
        public bool HasMatchingVersion(Folder2 node, string localPath, int version = int.MaxValue) => HandleException(() =>
        {
            if (string.IsNullOrEmpty(localPath))
                return EmbeddedDataReader.ReadInt32(80524) != 0;

            // Whether the folder reload is enabled depends on whether the requested version equals
            // an embedded value. The default argument int.MaxValue takes part in this and the
            // later comparisons unchanged.
            SetNodeEnabled(node, version == EmbeddedDataReader.ReadInt32(80528));

            string fileName = Path.GetFileName(localPath);

            // Versions are matched by their own Name, across every item in the folder, so versions
            // of different items can compete.
            IEnumerable<FileItemInfo> candidates = node.Files
                .SelectMany(p => p.Versions)
                .Where(p => string.Equals(fileName, p.Name, (StringComparison)EmbeddedDataReader.ReadInt32(80540)));

            FileItemInfo match = candidates
                .Where(p => p.VersionNumber == (version != EmbeddedDataReader.ReadInt32(80536) ? version : p.VersionNumber))
                .OrderByDescending(p => p.VersionNumber)
                .FirstOrDefault();

            if (match == null)
                return EmbeddedDataReader.ReadInt32(80532) != 0;

            return DownloadFile(match.Storage.Url, localPath);
        });

        /// <summary>
        /// Upload the local file into the storage object, in chunks when the file is large.
        /// </summary>
        private bool UploadFile(string localPath, string objectId) => HandleException(() =>
        {
            // An empty object id returns an embedded result before the local file is touched.
            if (string.IsNullOrEmpty(objectId))
                return EmbeddedDataReader.ReadInt32(80544) != 0;

            char[] idSeparators = new char[EmbeddedDataReader.ReadInt32(80548)];
            idSeparators[EmbeddedDataReader.ReadInt32(80552)] = (char)EmbeddedDataReader.ReadInt32(80556);
            // The object id is split twice to get the bucket and the object name. Positions and
            // separator characters come from embedded data.
            string[] parts = objectId.Split(idSeparators);

            char[] bucketSeparators = new char[EmbeddedDataReader.ReadInt32(80564)];
            bucketSeparators[EmbeddedDataReader.ReadInt32(80568)] = (char)EmbeddedDataReader.ReadInt32(80572);
            string bucket = parts[EmbeddedDataReader.ReadInt32(80560)].Split(bucketSeparators)[EmbeddedDataReader.ReadInt32(80576)];
            string objectName = parts[EmbeddedDataReader.ReadInt32(80580)];

            long size = new FileInfo(localPath).Length;
            HttpWebRequest request;

            // Files up to an embedded size limit go up in a single request. Larger files take the
            // chunked path below.
            if (size <= EmbeddedDataReader.ReadInt32(80584))
            {
                using (var client = new DecompressionWebClient())
                {
                    // This request object supplies only the URL, method and decompression setup.
                    // The WebClient sends the body and carries the bearer header.
                    request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(270557), string.Format(EmbeddedStringReader.ReadString(291202), bucket, objectName), null, null, null, size);
                    HttpExtensions.ConfigureDecompression(request, ForgeConnectionData, EmbeddedDataReader.ReadInt32(80588) != 0);
                    client.Headers.Add(EmbeddedStringReader.ReadString(146239), string.Format(EmbeddedStringReader.ReadString(270148), StringExtensions.ToPlainString(ForgeConnectionData.Credentials.Token.AccessToken)));
                    client.UploadFile(request.RequestUri.ToString(), request.Method, localPath);
                }

                return EmbeddedDataReader.ReadInt32(80592) != 0;
            }

            // One random session id is shared by every chunk of this upload, so the chunks belong
            // to the same upload session.
            string sessionId = StringExtensions.RandomString(EmbeddedDataReader.ReadInt32(80596));
            long chunkSize = EmbeddedDataReader.ReadInt32(80600);
            long chunkCount = (long)Math.Ceiling(EmbeddedDataReader.ReadDouble(80604) + (double)size / chunkSize);

            using (FileStream stream = new FileStream(localPath, (FileMode)EmbeddedDataReader.ReadInt32(80612), FileAccess.Read))
            {
                for (int index = EmbeddedDataReader.ReadInt32(80616); index < chunkCount; index += EmbeddedDataReader.ReadInt32(80656))
                {
                    // Each chunk starts at index times chunkSize. Its end is capped by the file
                    // size, so the last chunk can be shorter.
                    long start = index * chunkSize;
                    long end = Math.Min(size, (index + EmbeddedDataReader.ReadInt32(80620)) * chunkSize) - EmbeddedDataReader.ReadInt32(80624);
                    long length = end - start + EmbeddedDataReader.ReadInt32(80628);
                    byte[] buffer = new byte[length];

                    request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(270557), string.Format(EmbeddedStringReader.ReadString(291263), bucket, objectName), null, null, null, length);
                    HttpExtensions.ConfigureDecompression(request, ForgeConnectionData, EmbeddedDataReader.ReadInt32(80632) != 0);
                    request.Headers.Add(EmbeddedStringReader.ReadString(291344), sessionId);

                    // The range header carries the chunk's start, end and the total file size.
                    string range = string.Format(EmbeddedStringReader.ReadString(291365), start, end, size);
                    request.Headers.Add(EmbeddedStringReader.ReadString(291400), range);
                    request.Headers.Add(EmbeddedStringReader.ReadString(291427), EmbeddedStringReader.ReadString(58325));

                    using (Stream body = request.GetRequestStream())
                    {
                        // The file stream is read sequentially, so chunks must be sent in index
                        // order for each buffer to line up with its range.
                        int read = stream.Read(buffer, EmbeddedDataReader.ReadInt32(80636), (int)length);
                        body.Write(buffer, EmbeddedDataReader.ReadInt32(80640), read);
                    }

                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        int status = (int)response.StatusCode;

                        // One status value ends the upload at once with an embedded result.
                        // Another moves on to the next chunk. Any other status is logged as an
                        // error.
                        if (status == EmbeddedDataReader.ReadInt32(80644))
                        {
                            ForgeConnectionData.Logger.Info(EmbeddedStringReader.ReadString(291507), length);
                            return EmbeddedDataReader.ReadInt32(80652) != 0;
                        }

                        if (status == EmbeddedDataReader.ReadInt32(80648))
                        {
                            ForgeConnectionData.Logger.Info(EmbeddedStringReader.ReadString(291454), length);
                            continue;
                        }

                        ForgeConnectionData.Logger.Error(EmbeddedStringReader.ReadString(291572), (int)response.StatusCode, response.StatusDescription);
                    }
                }
            }

            // Reached once every chunk has been sent without the finishing status being seen.
            return EmbeddedDataReader.ReadInt32(80660) != 0;
        });

        /// <summary>
        /// Download the resource onto the local path.
        /// </summary>
        private bool DownloadFile(string url, string localPath) => HandleException(() =>
        {
            // An empty URL returns an embedded result without any request.
            if (string.IsNullOrEmpty(url))
                return EmbeddedDataReader.ReadInt32(80664) != 0;

            using (var client = new DecompressionWebClient())
            {
                client.Headers.Add(EmbeddedStringReader.ReadString(146239), string.Format(EmbeddedStringReader.ReadString(270148), StringExtensions.ToPlainString(ForgeConnectionData.Credentials.Token.AccessToken)));
                // The whole response is held in memory before anything is written.
                byte[] data = client.DownloadData(url);

                // For one embedded extension, compressed data is saved under a different
                // extension, so the file written may not be at localPath.
                if (string.Equals(EmbeddedStringReader.ReadString(11764), Path.GetExtension(localPath)))
                {
                    if (DecompressionWebClient.IsCompressedData(data))
                        localPath = Path.ChangeExtension(localPath, EmbeddedStringReader.ReadString(12852));
                }

                File.WriteAllBytes(localPath, data);
            }

            return EmbeddedDataReader.ReadInt32(80668) != 0;
        });

        /// <summary>
        /// Every wrapped call ends here. With RethrowExceptions set, the bare throw keeps the
        /// original stack trace. Otherwise the error is logged and default(T) comes back, which is
        /// null, false or zero. Nested wrapped calls mean an inner failure can reach outer code as
        /// a default value instead of an exception.
        /// </summary>
        private T HandleException<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception ex)
            {
                if (ForgeConnectionData.RethrowExceptions)
                    throw;

                ForgeConnectionData.Logger.Error(EmbeddedStringReader.ReadString(270269), ex);
                return default(T);
            }
        }

        /// <summary>
        /// Adapts an Action to the generic overload by returning null, so both overloads share the
        /// same logging and rethrow rule.
        /// </summary>
        private void HandleException(Action action)
        {
            HandleException<object>(() =>
            {
                action();
                return null;
            });
        }

        /// <summary>
        /// The three refresh strategies used by SyncItem. Complete and extended differ only in the
        /// embedded enabled flag they pass.
        /// </summary>
        private void RefreshComplete(Folder2 node)
        {
            RequestRefreshFiltered(node, EmbeddedDataReader.ReadInt32(72780) != 0, NameListHolder20.Items);
        }

        private void RefreshExtended(Folder2 node)
        {
            RequestRefreshFiltered(node, EmbeddedDataReader.ReadInt32(72784) != 0, NameListHolder20.Items);
        }

        private void RefreshBasic(Folder2 node)
        {
            RequestRefresh(node, NameListHolder20.Items);
        }

        /// <summary>
        /// Return the name of the highest version of the item.
        /// </summary>
        internal static string SelectLatestVersionName(FileEntry entry)
        {
            List<FileItemInfo> versions = entry.Versions;

            if (versions == null)
                return null;

            return versions.OrderByDescending(p => p.VersionNumber).Select(p => p.Name).FirstOrDefault();
        }

        private sealed partial class DownloadState
        {
            /// <summary>
            /// Per-call state for TryDownloadFile. The delegates are stored in fields so the same
            /// instances are subscribed and registered.
            /// </summary>
            public ForgeProjectClient Owner;
            public Action<string> StatusOut;
            public string Token;
            public EventHandler<string> StatusHandler;
            public Func<bool> RetryHandler;

            /// <summary>
            /// Subscribes to status events before the token exchange, so progress during GetItem
            /// reaches the caller. The result replaces the stored credentials token.
            /// </summary>
            internal bool Run()
            {
                var client = new FileTransferClient(Owner.ForgeConnectionData);
                StatusHandler = OnStatusChanged;
                client.StatusChanged += StatusHandler;
                Owner.ForgeConnectionData.Credentials.Token = client.GetItem(Token);
                RetryHandler = RetryWithRefreshToken;
                // From here on, a token refresh runs RetryWithRefreshToken instead of any callback
                // registered earlier.
                Owner.ForgeConnectionData.RefreshAuthenticationToken = RetryHandler;
                return Owner.ForgeConnectionData.Credentials.Token != null;
            }

            internal void OnStatusChanged(object sender, string status)
            {
                StatusOut(status);
            }

            internal bool RetryWithRefreshToken()
            {
                // Retries through a new TryDownloadFile call using the stored refresh token and
                // the same status callback. Each retry builds a fresh DownloadState.
                return Owner.TryDownloadFile(StringExtensions.ToPlainString(Owner.ForgeConnectionData.Credentials.Token.RefreshToken), StatusOut);
            }
        }
    }
}
