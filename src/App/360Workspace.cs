/*
 * Links the application's integration-extension interface to a BIM 360 project reached through an
 * IGlueSession. Connect and SynchronizeItems first take the Glue session from the open
 * connections. SynchronizeItems then sets the project token, stores ProjectId and ModelName, and
 * checks that the folder and model ids resolve in the project tree. The folder helpers walk
 * Glue.ProjectInfo.Folders recursively: FindFolder runs a depth-first search driven by small
 * filter classes that carry the match values into predicates, and FlattenFolders feeds GetEntries.
 * Once ModelName is set, IsEntryValid and CompareEntries decide only by that name. Limits, flags
 * and messages come from EmbeddedDataReader and EmbeddedStringReader.
 */
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Talnelia.Bim360.Glue.Dto.Response.V1;
using Talnelia.Util.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App
{
    /// <summary>
    /// Extension for synchronizing with BIM 360 project folders.
    /// </summary>
    internal sealed partial class Bim360Connector : FeatureToggles, IIntegrationExtension
    {
        #region ----- Public Extension Properties ---------------------------------------------------------------------

        /// <summary>
        /// Gets the <see cref="Type"/> of the settings object of this integration.
        /// </summary>
        public Type SettingsType => Sentinel054.FromGuid(TenthTypeHandleProvider.GetTypeHandle());

        /// <summary>
        /// Gets the <see cref="Type"/> of the connection object of this integration.
        /// </summary>
        public Type ConnectionType => Sentinel054.FromGuid(TypeHandleHelper06.GetTypeHandle());

        /// <summary>
        /// Gets a flags entry describing the requirements of this integration.
        /// </summary>
        public IntegrationExtensions.Requirements Requirements => (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(6904);

        /// <summary>
        /// Gets the glue interface to access main application functionality.
        /// </summary>
        protected IGlueSession Glue { get; private set; }

        #endregion

        #region ----- Local variables ---------------------------------------------------------------------------------

        /// <summary>
        /// Gets the current project's Id.
        /// </summary>
        protected string ProjectId { get; private set; }

        /// <summary>
        /// Gets the resolved path of the current model folder.
        /// </summary>
        protected string ModelName { get; private set; }

        #endregion

        /// <summary>
        /// Shared emptiness test used by SynchronizeItems, IsEntryValid and CompareEntries; null
        /// and a zero-length string both count as empty.
        /// </summary>
        internal static bool IsEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        #region ----- Integration Description -------------------------------------------------------------------------

        /// <summary>
        /// Gets the name of this integration.
        /// </summary>
        public string ExtensionName => ((IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(6908)).RequirementDisplayString();

        /// <summary>
        /// Gets the supported formats of this integration.
        /// </summary>
        public string[] SupportedFormats => Array.Empty<string>();

        /// <summary>
        /// Gets whether this integration is connected.
        /// </summary>
        public bool IsConnected => EmbeddedDataReader.ReadInt32(6912) != 0;

        #endregion

        #region ----- Integration Connection Interactions -------------------------------------------------------------

        /// <summary>
        /// Obtains a connection to the remote project.
        /// </summary>
        /// <param name="connections">All open integration connections.</param>
        /// <returns>Returns the project connection if one could be obtained; returns null otherwise!</returns>
        public IProjectConnection Connect(IIntegrationConnection[] connections)
        {
            // The session must be taken from the given connections before anything else; if none
            // results, Connect returns null before a logger is created or a browser is built.
            InitializeGlue(connections);

            if (Glue == null)
                return null;

            // Log is assigned here or through its setter; SynchronizeItems writes to Log on its
            // first error path, so it must be set before that method is called.
            Log = LoggerFactory.GetLogger();

            var browser = new BimFolderBrowser(Glue);

            // The browser receives this extension and is returned as the project connection.
            browser.Initialize(this);

            return browser;
        }

        /// <summary>
        /// Connects to the given project and resolves the given folders.
        /// </summary>
        /// <param name="connections">All open integration connections.</param>
        /// <param name="projectId">The id of the project.</param>
        /// <param name="folderId">The id of the folder in the remote project.</param>
        /// <param name="modelName">The id of the model folder (optional).</param>
        /// <param name="autoAnswer">true if auto-answering should be used; false otherwise.</param>
        /// <param name="arguments">Additional parameters.</param>
        /// <returns>true if successful; false otherwise!</returns>
        public bool SynchronizeItems(IIntegrationConnection[] connections,
            string projectId, string folderId, string modelName, bool autoAnswer,
            string[] arguments)
        {
            // Passed by ref to LogResolvedPath so a failed lookup can overwrite the overall result
            // while both lookups still run and log.
            SyncState state;

            InitializeGlue(connections);

            // Without a session the call logs the extension name and returns a flag read from
            // embedded data.
            if (Glue == null)
            {
                Log.Error(EmbeddedStringReader.ReadString(11276), EmbeddedStringReader.ReadString(5527), ExtensionName);
                return EmbeddedDataReader.ReadInt32(6916) != 0;
            }

            // ProjectId is stored before the token is set because DownloadFile2 later passes it to
            // Glue.CreateFile.
            ProjectId = projectId;
            Log.Debug(EmbeddedStringReader.ReadString(11325), EmbeddedStringReader.ReadString(5527), ExtensionName, ProjectId);

            // A token failure logs the project id and the exception, then ends the call before
            // Glue.ProjectInfo is read.
            try
            {
                Glue.SetAuthorizationToken(ProjectId);
            }
            catch (Exception ex)
            {
                Log.Error(EmbeddedStringReader.ReadString(21381), EmbeddedStringReader.ReadString(5527), ProjectId);
                Log.Error(ex);
                return EmbeddedDataReader.ReadInt32(6920) != 0;
            }

            Log.Info(EmbeddedStringReader.ReadString(21442), EmbeddedStringReader.ReadString(5527), Glue.ProjectInfo.Name);

            // SyncState has a single field, so assigning it here makes the struct definitely
            // assigned, which the ref calls below require.
            state.Succeeded = EmbeddedDataReader.ReadInt32(6924) != 0;

            string newModelName;
            // With no model id, ModelName comes from CurrentName.Name. Otherwise modelName is
            // matched against node Ids, and Item1 of the result (the path or node name, depending
            // on the flag) becomes ModelName; a miss gives null.
            if (string.IsNullOrEmpty(modelName))
            {
                newModelName = CurrentName.Name;
            }
            else
            {
                var resolved = ResolveFolderPath(Glue.ProjectInfo, modelName, EmbeddedDataReader.ReadInt32(6928) != 0);
                newModelName = resolved.Item1;
            }
            ModelName = newModelName;

            // folderId is always checked; modelName is checked only when given. Each miss logs a
            // warning and overwrites state.Succeeded.
            LogResolvedPath(EmbeddedStringReader.ReadString(632), folderId, ref state);
            if (!IsEmpty(modelName))
            {
                LogResolvedPath(EmbeddedStringReader.ReadString(15344), modelName, ref state);
            }
            return state.Succeeded;
        }

        #endregion

        #region ----- Files -------------------------------------------------------------------------------------------

        /// <summary>
        /// Copies the queued files; more files than supported are rejected.
        /// </summary>
        public void CopyFiles(SyncContext context, FileSync.FileSystemAccess fileSystem, FileSync.FileQueue queue, bool autoAnswer)
        {
            // The only action is a size check: a queue whose Count exceeds the limit read from
            // embedded data throws NotSupportedException, and the message names the extension.
            if (queue.Count > EmbeddedDataReader.ReadInt32(6932))
            {
                throw new NotSupportedException(string.Format(EmbeddedStringReader.ReadString(21491), ExtensionName));
            }
        }

        /// <summary>
        /// Returns a flag read from embedded data; no instance state is consulted.
        /// </summary>
        public bool CanRun()
        {
            return EmbeddedDataReader.ReadInt32(6936) != 0;
        }

        /// <summary>
        /// Gets or sets the logger assigned to this extension.
        /// </summary>
        public Logger Log { get; set; }

        /// <summary>
        /// Gets the id of the child folder below the given parent.
        /// </summary>
        public string ResolvePath(string parentName, string childName)
        {
            // The filter holds both names, so its predicate accepts a node only when its
            // ParentName and Name both match.
            var filter = new FolderNameFilter();
            filter.ParentName = parentName;
            filter.ChildName = childName;

            // An empty path and a null parent start the search at the project's top-level folders.
            // Item2 is the matching node's Id, or null when nothing matches.
            var result = FindFolder(Glue.ProjectInfo, filter.MatchesFolderPath, "", null, EmbeddedDataReader.ReadInt32(6940) != 0);
            return result.Item2;
        }

        public void DeleteFile2(string folderId)
        {
            // Deletion always throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Looks up folderId among node Ids. A miss gives a null Item2, which maps to 1; a hit with
        /// a non-empty id maps to 0. That 0 or 1 is compared with a value read from embedded data
        /// to give the result.
        /// </summary>
        public bool FileExists(string folderId)
        {
            var result = ResolveFolderPath(Glue.ProjectInfo, folderId, EmbeddedDataReader.ReadInt32(6944) != 0);
            return (string.IsNullOrEmpty(result.Item2) ? 1 : 0) == EmbeddedDataReader.ReadInt32(6948);
        }

        public string ReadText(string folderId)
        {
            // Returns Item1 of the id lookup, the path or node name, and null when no node has
            // that id.
            var result = ResolveFolderPath(Glue.ProjectInfo, folderId, EmbeddedDataReader.ReadInt32(6952) != 0);
            return result.Item1;
        }

        public string GetFileUrl(string folderId)
        {
            // Same id lookup as ReadText, with its own flag.
            var result = ResolveFolderPath(Glue.ProjectInfo, folderId, EmbeddedDataReader.ReadInt32(6956) != 0);
            return result.Item1;
        }

        /// <summary>
        /// Gets the entries of the given folder.
        /// </summary>
        public SourceFileInfo[] GetEntries(string folderId)
        {
            // Flattens every top-level folder and keeps the nodes whose Id equals folderId. It
            // then keeps the folder-typed ones, expands them to their direct children, drops
            // children whose lower-cased Type fails the match, and maps the rest to
            // SourceFileInfo. When several nodes share the id, the children of each are included.
            var filter = new FolderIdFilter();
            filter.FolderId = folderId;

            var nodes = new List<FolderNode>();
            foreach (var node in Glue.ProjectInfo.Folders)
            {
                // A non-folder root adds nothing, because FlattenFolders skips it and its whole
                // subtree.
                nodes.AddRange(FlattenFolders(node));
            }

            return nodes
                .Where(filter.HasFolderId)
                .Where(FolderQueries.Instance.IsVisible)
                .SelectMany(FolderQueries.Instance.GetChildren)
                .Where(FolderQueries.Instance.IsNotDeleted)
                .Select(FolderQueries.Instance.ToFolderInfo)
                .ToArray();
        }

        public string[] ListNames(string folderId)
        {
            // Always returns an empty array, whatever the folder.
            return Array.Empty<string>();
        }

        /// <summary>
        /// Downloads the entry into the temporary folder and returns its local path.
        /// </summary>
        public string GetEntryName(SourceFileInfo entry)
        {
            // The path is stored before the existence check, so Cleanup targets it even when the
            // check throws. GetTempEntryPath throws ArgumentException for names that leave the
            // temporary folder.
            DownloadFile_ToCleanup = GetTempEntryPath(entry.Name);
            // The Glue call receives the temporary directory, the entry name and the project id; a
            // false result raises an exception.
            if (!Glue.FileExists(Path.GetTempPath(), entry.Name, Glue.ProjectInfo.Id))
            {
                throw new Exception(EmbeddedStringReader.ReadString(21635));
            }
            return DownloadFile_ToCleanup;
        }

        /// <summary>
        /// Holds the path from the last GetEntryName call; Cleanup deletes it and then resets it.
        /// </summary>
        public string DownloadFile_ToCleanup { get; set; }

        /// <summary>
        /// Rejects names that resolve outside the temporary folder or to the folder itself. For
        /// example, "..\x" resolves to the folder's parent and fails the prefix test, and an empty
        /// name resolves to the base folder and fails the length test. A rooted name replaces the
        /// temp path in Path.Combine and also fails. The unnormalized combined path is what gets
        /// returned.
        /// </summary>
        private static string GetTempEntryPath(string name)
        {
            string tempPath = Path.GetTempPath();
            string baseDir = Path.GetFullPath(tempPath);
            // The trailing separator keeps the prefix test from accepting a sibling folder, for
            // example a base of "C:\Temp" matching "C:\TempOther\f".
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                baseDir += Path.DirectorySeparatorChar;

            string combined = Path.Combine(tempPath, name);
            string fullPath = Path.GetFullPath(combined);
            // The prefix comparison ignores case.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || fullPath.Length == baseDir.Length)
                throw new ArgumentException("The entry name does not resolve to a file inside the temporary folder.", nameof(name));

            return combined;
        }

        public void Cleanup()
        {
            // The file is deleted first, then the field is reset to CurrentName.Name, so a second
            // call targets that name.
            FileSync.DeleteFile(DownloadFile_ToCleanup, EmbeddedDataReader.ReadInt32(6960) != 0);
            DownloadFile_ToCleanup = CurrentName.Name;
        }

        /// <summary>
        /// Uploads a local file to the remote project.
        /// </summary>
        public string DownloadFile2(string localPath, string remotePath, FileSync.FileFilter filter)
        {
            // The remote path is split into its directory and file name, and these go to
            // Glue.CreateFile along with ProjectId and the local path. An unsuccessful response
            // throws; otherwise the new FileId is returned.
            string folder = Path.GetDirectoryName(remotePath);
            string fileName = Path.GetFileName(remotePath);

            GlueUploadFileResponseDto_V1 response = Glue.CreateFile(folder, fileName, ProjectId, localPath);

            if (!response.Success)
            {
                throw new Exception(EmbeddedStringReader.ReadString(21708));
            }

            return response.FileId;
        }

        public void RemoveEntry(SourceFileInfo entry)
        {
            throw new NotSupportedException();
        }

        public void ClearDirectory(string folderId)
        {
        }

        /// <summary>
        /// Paths are returned unchanged.
        /// </summary>
        public string NormalizePath(string path)
        {
            return path;
        }

        /// <summary>
        /// Checks whether the entry is the current model or has a supported file extension.
        /// </summary>
        public bool IsEntryValid(SourceFileInfo entry)
        {
            var filter = new FileNameFilter();

            // A null entry yields a flag read from embedded data.
            if (entry == null)
                return EmbeddedDataReader.ReadInt32(6964) != 0;

            // Once a model is set, only an exact name match with ModelName counts, and the
            // extension list is skipped.
            if (!IsEmpty(ModelName))
                return string.Compare(ModelName, entry.Name, EmbeddedDataReader.ReadInt32(6968) != 0) == 0;

            // Path.GetExtension keeps the leading dot, so "a.b" gives ".b", and that value is
            // compared with each listed string.
            filter.FileName = Path.GetExtension(entry.Name);

            // The list is rebuilt on every call; Any stops at the first string the filter accepts.
            string[] extensions = new string[]
            {
                EmbeddedStringReader.ReadString(21761),
                EmbeddedStringReader.ReadString(21770),
                EmbeddedStringReader.ReadString(21779),
                EmbeddedStringReader.ReadString(21790),
                EmbeddedStringReader.ReadString(21799),
                EmbeddedStringReader.ReadString(21808),
                EmbeddedStringReader.ReadString(21817),
                EmbeddedStringReader.ReadString(21826),
                EmbeddedStringReader.ReadString(21835),
                EmbeddedStringReader.ReadString(21846),
                EmbeddedStringReader.ReadString(21857),
                EmbeddedStringReader.ReadString(21866),
                EmbeddedStringReader.ReadString(21877),
                EmbeddedStringReader.ReadString(21890),
                EmbeddedStringReader.ReadString(21899),
                EmbeddedStringReader.ReadString(21906),
                EmbeddedStringReader.ReadString(21835),
                EmbeddedStringReader.ReadString(21915),
                EmbeddedStringReader.ReadString(21924),
                EmbeddedStringReader.ReadString(21933),
                EmbeddedStringReader.ReadString(21942),
                EmbeddedStringReader.ReadString(21951),
                EmbeddedStringReader.ReadString(21960),
                EmbeddedStringReader.ReadString(21975),
                EmbeddedStringReader.ReadString(21988),
                EmbeddedStringReader.ReadString(22001),
                EmbeddedStringReader.ReadString(22010),
                EmbeddedStringReader.ReadString(22019),
                EmbeddedStringReader.ReadString(22028),
                EmbeddedStringReader.ReadString(22037),
                EmbeddedStringReader.ReadString(22046)
            };

            return extensions.Any(filter.MatchesFileName);
        }

        public bool DirectoryExists(string folderId)
        {
            // Returns a flag read from embedded data and ignores folderId.
            return EmbeddedDataReader.ReadInt32(7100) != 0;
        }

        public bool IsFolderEmpty(string folderId)
        {
            // Returns a flag read from embedded data and ignores folderId.
            return EmbeddedDataReader.ReadInt32(7104) != 0;
        }

        /// <summary>
        /// Compares two entries by name, or the first one with the current model.
        /// </summary>
        public bool CompareEntries(bool recursive, SourceFileInfo left, SourceFileInfo right)
        {
            // With a model set, only left is compared, against ModelName; right is not looked at.
            if (!IsEmpty(ModelName))
            {
                return string.Compare(ModelName, left?.Name, EmbeddedDataReader.ReadInt32(7108) != 0) == 0;
            }

            // A present left with an absent right returns a flag read from embedded data.
            if (left != null && right == null)
                return EmbeddedDataReader.ReadInt32(7112) != 0;

            // The names are compared with a case flag. Two null entries, or two null names,
            // compare as 0 and so count as equal.
            return string.Compare(left?.Name, right?.Name, EmbeddedDataReader.ReadInt32(7116) != 0) == 0;
        }

        public string[] Categories => Array.Empty<string>();

        #endregion

        #region ----- Private Helpers ---------------------------------------------------------------------------------

        private void InitializeGlue(IIntegrationConnection[] connections)
        {
            // Runs at the start of Connect and SynchronizeItems, so each call uses the session
            // from the connections it was given and replaces any earlier one.
            Glue = IntegrationExtensions.GetConnection<Bim360ProjectClient>(connections, null);
        }

        /// <summary>
        /// Recursively collects the folder and all its sub folders.
        /// </summary>
        /// <param name="root">The remote BIM 360 folder.</param>
        /// <returns>The folder and its sub folders.</returns>
        public static FolderNode[] FlattenFolders(FolderNode root)
        {
            // Pre-order walk. The root is added, and its children are visited, only if its Type
            // passes IsFolderItem; non-folder children are skipped together with their subtrees.
            // Example: folder A holding folder B (which holds folder C) and a file f gives [A, B,
            // C]. Null Children are tolerated.
            var result = new List<FolderNode>();

            var folders = new List<FolderNode>();
            if (IsFolderItem(root.Type))
            {
                result.Add(root);
                folders = root.Children;
            }

            if (folders != null)
            {
                foreach (var folder in folders)
                {
                    if (IsFolderItem(folder.Type))
                    {
                        result.AddRange(FlattenFolders(folder));
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Searches the project for the folder with the given id and returns its path and id.
        /// </summary>
        public static (string, string) ResolveFolderPath(ProjectInfoResponseDto_V1 projectInfo, string folderName, bool useNodeName = false)
        {
            // Although the parameter is called folderName, the filter compares it with each node's
            // Id, so callers pass ids.
            var filter = new ProjectFolderFilter();
            filter.FolderName = folderName;

            return FindFolder(projectInfo, filter.MatchesName, "", null, useNodeName);
        }

        /// <summary>
        /// Depth-first search. Each level appends a separator string and the folder name to the
        /// path. On a match, a fixed count of leading characters (read from embedded data) is cut
        /// off, so the built path must be at least that long. The node name or the trimmed path is
        /// returned with the Id; the first match in folder order wins, and (null, null) means none.
        /// </summary>
        private static (string, string) FindFolder(ProjectInfoResponseDto_V1 projectInfo,
                                                   Predicate<FolderNode> match,
                                                   string parentPath, FolderNode parent,
                                                   bool useNodeName)
        {
            // The top-level call has no parent, so the project itself is never matched.
            if (parent != null)
            {
                if (match(parent))
                {
                    parentPath = parentPath.Substring(EmbeddedDataReader.ReadInt32(7120));
                    return (useNodeName ? parent.Name : parentPath, parent.Id);
                }
            }

            List<FolderNode> folders;
            if (parent != null)
            {
                // A node without Children is treated as a leaf.
                folders = parent.Children ?? new List<FolderNode>();
            }
            else
            {
                folders = projectInfo.Folders;
            }

            foreach (var folder in folders)
            {
                var folderData = FindFolder(projectInfo, match, string.Concat(parentPath, EmbeddedStringReader.ReadString(14077), folder.Name),
                    folder, useNodeName);
                // A result counts as found only by a non-null id, so a matching node whose Id is
                // null is passed over and the search continues.
                if (folderData.Item2 != null) return folderData;
            }

            return (null, null);
        }

        private void LogResolvedPath(string label, string value, ref SyncState state)
        {
            // value is matched as a node id, like the other lookups.
            var resolved = ResolveFolderPath(Glue.ProjectInfo, value, EmbeddedDataReader.ReadInt32(7124) != 0);
            string path = resolved.Item1;
            // An empty or null path logs the label and the value as a warning and overwrites
            // state.Succeeded with a value read from embedded data; nothing is logged at info
            // level then.
            if (string.IsNullOrEmpty(path))
            {
                Log.Warn(EmbeddedStringReader.ReadString(22055), EmbeddedStringReader.ReadString(5527), label, value);
                state.Succeeded = EmbeddedDataReader.ReadInt32(7128) != 0;
                return;
            }

            Logger log = Log;
            string message = EmbeddedStringReader.ReadString(22108);
            // On success the extension name, the label and the resolved path go to the info
            // message.
            object[] messageParams = new object[]
            {
                EmbeddedStringReader.ReadString(5527),
                ExtensionName,
                label,
                path
            };
            log.Info(message, messageParams);
        }

        internal static bool IsFolderItem(string type)
        {
            // Compares Type with a string read from embedded data, using a case flag;
            // FlattenFolders and GetEntries rely on this test to tell folders from other nodes.
            return string.Compare(type, EmbeddedStringReader.ReadString(10617), EmbeddedDataReader.ReadInt32(7152) != 0) == 0;
        }

        #endregion

        /// <summary>
        /// Carries a parent and child name into a predicate that FindFolder can call for each node.
        /// </summary>
        private sealed class FolderNameFilter
        {
            public string ParentName;
            public string ChildName;

            internal bool MatchesFolderPath(FolderNode node)
            {
                // The parent name must match first; otherwise the result is a flag read from
                // embedded data and the child name is not checked.
                if (string.Compare(node.ParentName, ParentName, EmbeddedDataReader.ReadInt32(75432) != 0) == 0)
                {
                    return string.Compare(node.Name, ChildName, EmbeddedDataReader.ReadInt32(75436) != 0) == 0;
                }
                return EmbeddedDataReader.ReadInt32(75440) != 0;
            }
        }

        private sealed class FolderIdFilter
        {
            public string FolderId;

            internal bool HasFolderId(FolderNode node)
            {
                // Keeps only nodes whose Id equals the stored FolderId; the case flag comes from
                // embedded data.
                return string.Compare(node.Id, FolderId, EmbeddedDataReader.ReadInt32(75444) != 0) == 0;
            }
        }

        internal sealed partial class FolderQueries
        {
            /// <summary>
            /// A single stateless instance supplies the method groups used in GetEntries' query
            /// chain.
            /// </summary>
            public static readonly FolderQueries Instance = new FolderQueries();

            internal bool IsVisible(FolderNode node)
            {
                return IsFolderItem(node.Type);
            }

            internal IEnumerable<FolderNode> GetChildren(FolderNode node)
            {
                return node.Children ?? new List<FolderNode>();
            }

            internal bool IsNotDeleted(FolderNode node)
            {
                // Type is lower-cased before the match, so it must be non-null for every child
                // reaching this step.
                return StringMatcher.Equals2(node.Type.ToLower(), EmbeddedStringReader.ReadString(18856));
            }

            internal SourceFileInfo ToFolderInfo(FolderNode node)
            {
                var info = new SourceFileInfo();
                info.Name = node.Name;
                info.Version = node.Version;
                // Tag keeps the source node, so callers of GetEntries can get back to the full
                // FolderNode.
                info.Tag = node;
                return info;
            }
        }

        private sealed class FileNameFilter
        {
            /// <summary>
            /// Holds the entry's extension; MatchesFileName compares each listed extension with it.
            /// </summary>
            public string FileName;

            internal bool MatchesFileName(string extension)
            {
                return string.Compare(extension, FileName, EmbeddedDataReader.ReadInt32(75448) != 0) == 0;
            }
        }

        private sealed class ProjectFolderFilter
        {
            public string FolderName;

            internal bool MatchesName(FolderNode node)
            {
                // Matches on Id, not Name, which is why ResolveFolderPath and its callers pass
                // folder ids.
                return string.Compare(node.Id, FolderName, EmbeddedDataReader.ReadInt32(75452) != 0) == 0;
            }
        }

        /// <summary>
        /// Mutable result flag shared by reference between SynchronizeItems and LogResolvedPath.
        /// </summary>
        private struct SyncState
        {
            public bool Succeeded;
        }
    }
}
