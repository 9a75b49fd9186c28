/*
 * Connects the sync framework's IIntegrationExtension contract to a remote project store, reached
 * through a ForgeProjectClient that subclasses install in SetConnections. SynchronizeItems selects
 * a hub, project and folder and stores them in HubId, Project and CurrentForgeFolder; the listing,
 * lookup and download methods then read that shared state. ClearDirectory moves CurrentForgeFolder
 * to another path and requests a refresh, and GetEntries and ListNames call it before reading
 * children. GetEntryName records a local path in DownloadFile_ToCleanup, and Cleanup deletes that
 * path later. Most flags, counts and log messages come from EmbeddedDataReader and
 * EmbeddedStringReader lookups rather than literals.
 */
namespace App {
    using System;
    using System.IO;
    using System.Linq;

    using Talnelia;
    using Talnelia._360Sync.Platform;
    using Talnelia._360Sync.Platform.Extension;
    using static Talnelia._360Sync.Platform.Extension.IntegrationExtensions;
    using Talnelia._360Sync.WindowsSync;
    using Talnelia.Util.Logging;

    internal abstract class IntegrationBase : FeatureToggles, IIntegrationExtension {
        public abstract Type SettingsType { get; }

        public abstract Type ConnectionType { get; }

        public abstract Requirements Requirements { get; }

        public abstract string ExtensionName { get; }

        public abstract string[] SupportedFormats { get; }

        /// <summary>
        /// Subclasses must assign Connection here; every entry point that takes connections returns
        /// early or logs an error when Connection is still null afterwards.
        /// </summary>
        protected abstract void SetConnections(IIntegrationConnection[] connections);


        /// <summary>
        /// The client used for every remote lookup; it is null until SetConnections assigns it.
        /// </summary>
        internal ForgeProjectClient Connection { get; set; }

        protected string HubId { get; private set; }

        protected Project3 Project { get; private set; }

        /// <summary>
        /// The folder that the path-based helpers treat as current; it is replaced by
        /// SynchronizeItems and ClearDirectory and is read by most other members.
        /// </summary>
        protected Folder2 CurrentForgeFolder { get; private set; }

        public bool IsConnected => EmbeddedDataReader.ReadInt32(1612) != 0;




        /// <summary>
        /// Returns null rather than a picker when SetConnections leaves Connection unset; otherwise
        /// it initialises the session before building the picker, so the picker starts from the
        /// prepared session state.
        /// </summary>
        public IProjectConnection Connect(IIntegrationConnection[] connections) {
            SetConnections(connections);
            if (Connection == null)
                return null;
            SessionInitializer.Invoke(this, SlotHolder005.Invoke());
            var picker =
                new ItemPickerControl(
                    Connection,
                    ExtensionName,
                    EmbeddedDataReader.ReadInt32(1616) != 0);
            StateHolder14.Call(picker, this);
            return picker;
        }

        /// <summary>
        /// Matches Connect step for step; the only difference is the picker flag, which is read
        /// from offset 1620 instead of 1616.
        /// </summary>
        public IProjectConnection ConnectWithPriority(IIntegrationConnection[] connections) {
            SetConnections(connections);
            if (Connection == null)
                return null;
            SessionInitializer.Invoke(this, SlotHolder005.Invoke());
            var picker =
                new ItemPickerControl(
                    Connection,
                    ExtensionName,
                    EmbeddedDataReader.ReadInt32(1620) != 0);
            StateHolder14.Call(picker, this);
            return picker;
        }

        public bool SynchronizeItems(
            IIntegrationConnection[] connections,
            string projectId,
            string path,
            string hubId,
            bool force,
            string[] filters) {
            // A null connections array keeps whatever Connection an earlier call installed, so a
            // resync can pass null.
            if (connections != null)
                SetConnections(connections);
            if (Connection == null) {
                ErrorLogWriter.Call(
                    Log,
                    EmbeddedStringReader.ReadString(11276),
                    EmbeddedStringReader.ReadString(5527),
                    ExtensionName);
                return EmbeddedDataReader.ReadInt32(1624) != 0;
            }

            var project = Project;
            var currentProjectId = project == null ? null : ValueHolder115.Invoke(project);
            // When the requested project is already loaded, the method returns at once and leaves
            // HubId, Project and CurrentForgeFolder untouched.
            if (StringMatcher.Equals2(currentProjectId, projectId)) {
                return EmbeddedDataReader.ReadInt32(1628) != 0;
            }

            SingletonHolder1024.Call(
                Log,
                EmbeddedStringReader.ReadString(11325),
                EmbeddedStringReader.ReadString(5527),
                ExtensionName,
                projectId);
            HubId = hubId;
            // Project is overwritten before the lookup, so if FindItem throws, Project holds
            // TargetHolder.Target and not the previously selected project.
            Project = TargetHolder.Target;
            // Any exception from the lookup is caught and logged with the same message as a
            // missing project, so the two failures look the same in the log.
            try {
                Project = Connection.FindItem(HubId, projectId);
                if (Project == null) {
                    ErrorLogWriter.Call(
                        Log,
                        EmbeddedStringReader.ReadString(11402),
                        EmbeddedStringReader.ReadString(5527),
                        projectId);
                    return EmbeddedDataReader.ReadInt32(1632) != 0;
                }
                CoralHolder.Call(
                    Log,
                    EmbeddedStringReader.ReadString(11461),
                    EmbeddedStringReader.ReadString(5527),
                    ExtensionName,
                    SharedHolder472.Call(Project));
            } catch {
                ErrorLogWriter.Call(
                    Log,
                    EmbeddedStringReader.ReadString(11402),
                    EmbeddedStringReader.ReadString(5527),
                    projectId);
                return EmbeddedDataReader.ReadInt32(1636) != 0;
            }

            // A null path becomes an empty string before it reaches GetNode.
            path = path ?? "";
            CurrentForgeFolder = Connection.GetNode(projectId, path);
            if (CurrentForgeFolder == null) {
                ErrorLogWriter.Call(
                    Log,
                    EmbeddedStringReader.ReadString(11510),
                    EmbeddedStringReader.ReadString(5527),
                    path);
                return EmbeddedDataReader.ReadInt32(1640) != 0;
            }

            CoralHolder.Call(
                Log,
                EmbeddedStringReader.ReadString(11597),
                EmbeddedStringReader.ReadString(5527),
                ExtensionName,
                this.ReadText(path));
            return EmbeddedDataReader.ReadInt32(1644) != 0;
        }

        /// <summary>
        /// Empty body.
        /// </summary>
        public void CopyFiles(
            SyncContext context,
            FileSync.FileSystemAccess fileSystem,
            FileSync.FileQueue queue,
            bool force) {
        }

        public bool CanRun() => EmbeddedDataReader.ReadInt32(1648) != 0;

        public Logger Log { get; set; }

        /// <summary>
        /// Looks first among the children of CurrentForgeFolder and takes the name of the first
        /// child whose value matches name; only if that result passes StringValidator does it ask
        /// the server through ReadAttribute. CurrentForgeFolder must already be set by
        /// SynchronizeItems or ClearDirectory.
        /// </summary>
        public string ResolvePath(string parentPath, string name) {
            var resolved =
                SharedHolder1222.Call(CurrentForgeFolder)
                    .Where(folder => ConstantHolder04.Invoke(ValueHolder080.Call(folder), name, EmbeddedDataReader.ReadInt32(75260) != 0))
                    .Select(folder => FolderNameAccessor.Call(folder))
                    .FirstOrDefault();
            if (StringValidator.Invoke(resolved))
                resolved =
                    Connection.ReadAttribute(
                        ValueHolder115.Call(Project),
                        parentPath,
                        name);
            return resolved;
        }

        /// <summary>
        /// Writes a log entry with the extension name and the display text that ReadText produces
        /// for the path.
        /// </summary>
        public void DeleteFile2(string path) {
            InstanceHolder274.Call(
                Log,
                EmbeddedStringReader.ReadString(11634),
                ExtensionName,
                ReadText(path));
        }

        /// <summary>
        /// The StringValidator result for the display text is turned into 0 or 1 and compared with
        /// a stored integer, so the outcome depends on both values.
        /// </summary>
        public bool FileExists(string path) =>
            (StringValidator.Invoke(ReadText(path)) ? 1 : 0) ==
            EmbeddedDataReader.ReadInt32(1652);

        /// <summary>
        /// Returns an empty string when no folder is selected. Otherwise it keeps the current
        /// folder unless TaskSlot090 reports that the folder's name and the path call for a fresh
        /// node, in which case it fetches the node for path before asking for its display name.
        /// </summary>
        public string ReadText(string path) {
            var folder = CurrentForgeFolder;
            if (folder == null)
                return "";
            if (TaskSlot090.Invoke(
                    folder == null ? null : FolderNameAccessor.Invoke(folder),
                    path))
                folder = Connection.GetNode(
                    ValueHolder115.Call(Project),
                    path);
            return Connection.GetNodeDisplayName(
                Project,
                folder);
        }

        /// <summary>
        /// Resolves in three stages: the current folder itself when its name matches path, then the
        /// first matching child, then a remote GetNode lookup. Whichever folder is found supplies
        /// the value through ValueHolder080.
        /// </summary>
        public string GetFileUrl(string path) {
            if (ConstantHolder04.Invoke(
                    FolderNameAccessor.Call(CurrentForgeFolder),
                    path,
                    EmbeddedDataReader.ReadInt32(1656) != 0))
                return ValueHolder080.Call(CurrentForgeFolder);
            var folder =
                SharedHolder1222.Call(CurrentForgeFolder)
                    .FirstOrDefault(item => ConstantHolder04.Invoke(FolderNameAccessor.Call(item), path, EmbeddedDataReader.ReadInt32(75264) != 0));
            if (folder == null)
                folder = Connection.GetNode(
                    ValueHolder115.Call(Project),
                    path);
            return ValueHolder080.Call(folder);
        }

        /// <summary>
        /// ClearDirectory runs first, so CurrentForgeFolder points at path and has been refreshed
        /// before its entries are read. Each entry contributes only the last element of its
        /// InstanceHolder1043 sequence; an empty sequence makes Last throw
        /// InvalidOperationException.
        /// </summary>
        public SourceFileInfo[] GetEntries(string path) {
            ClearDirectory(path);
            return DefaultHolder782.Call(CurrentForgeFolder)
                .Select(entry => InstanceHolder1043.Call(entry).Last())
                .Where(info => IsSpecialFolder(Slot59.Call(info)))
                .Select(
                    info => {
                        var fileInfo = new SourceFileInfo();
                        MissingWasher.Call(fileInfo, StateHolder33.Call(info));
                        var version = LockedAnchor.Call(info);
                        // The version number is converted to text and stored on the
                        // SourceFileInfo, next to the name set just above and the source item
                        // attached just below.
                        KeystoneHolder.Call(fileInfo, IntToStringConverter.Invoke(ref version));
                        StaticHolder87.Call(fileInfo, info);
                        return fileInfo;
                    })
                .ToArray();
        }

        /// <summary>
        /// Like GetEntries, it repositions and refreshes the current folder through ClearDirectory
        /// before listing child names.
        /// </summary>
        public string[] ListNames(string path) {
            ClearDirectory(path);
            return SharedHolder1222.Call(CurrentForgeFolder)
                .Select(folder => FolderNameAccessor.Call(folder))
                .ToArray();
        }

        public string GetEntryName(SourceFileInfo entry) {
            var info = ThirdCapturedTypeCaster.Cast(
                SharedHolder67.Call(
                    entry));
            // Builds two local paths under the same base from SingletonHolder0254: downloadPath
            // from SharedHolder137 of the entry and DownloadFile_ToCleanup from StateHolder33.
            var downloadPath = InstanceHolder382.Invoke(
                SingletonHolder0254.Invoke(),
                SharedHolder137.Call(info));
            var folder = CurrentForgeFolder;
            var folderName = ProtectedSlotHolder134.Call(info);
            // Moves to the entry's own folder only when TaskSlot090 reports that it differs from
            // the current one; the switch affects only this call and does not change
            // CurrentForgeFolder.
            if (TaskSlot090.Invoke(
                    folderName,
                    FolderNameAccessor.Call(folder))) {
                folder =
                    Connection.GetNode(
                        ValueHolder115.Call(Project),
                        folderName);
            }

            var matched = Connection.HasMatchingVersion(folder, downloadPath, EmbeddedDataReader.ReadInt32(1660));
            DownloadFile_ToCleanup =
                InstanceHolder382.Invoke(
                    SingletonHolder0254.Invoke(),
                    StateHolder33.Call(info));
            // For files whose extension matches the stored string, both paths go through
            // NormalizePath2, but only when SingletonHolder713 rejects the target path.
            if (SharedHolder127.Invoke(
                    EmbeddedStringReader.ReadString(11764),
                    FileExtensionAccessor.Invoke(
                        StateHolder33.Call(
                            info)))) {
                if (!SingletonHolder713.Invoke(DownloadFile_ToCleanup)) {
                    DownloadFile_ToCleanup = NormalizePath2(DownloadFile_ToCleanup);
                    downloadPath = NormalizePath2(downloadPath);
                }
            }

            // ChangeTracker.Apply runs only when Packer, using the stored StringComparison,
            // reports that the two paths differ.
            if (!Packer.Call(
                    downloadPath,
                    DownloadFile_ToCleanup,
                    (StringComparison)EmbeddedDataReader.ReadInt32(1664)))
                ChangeTracker.Apply(
                    downloadPath,
                    DownloadFile_ToCleanup);
            return DownloadFile_ToCleanup;
        }

        /// <summary>
        /// Holds the last local path produced by GetEntryName so that Cleanup knows which file to
        /// delete.
        /// </summary>
        public string DownloadFile_ToCleanup { get; set; }

        /// <summary>
        /// Should run after GetEntryName; it deletes the recorded file and then resets the property
        /// to CurrentName.Name, so a second call targets that name instead of the earlier path.
        /// </summary>
        public void Cleanup() {
            FileSync.DeleteFile(
                DownloadFile_ToCleanup,
                EmbeddedDataReader.ReadInt32(1668) != 0);
            DownloadFile_ToCleanup = CurrentName.Name;
        }

        /// <summary>
        /// Picks the folder the same way as GetEntryName, then returns the version of the named
        /// file as text.
        /// </summary>
        public string DownloadFile2(
            string folderPath,
            string fileName,
            FileSync.FileFilter filter) {
            var folder = CurrentForgeFolder;
            if (TaskSlot090.Invoke(
                    folderPath,
                    FolderNameAccessor.Call(folder)))
                folder =
                    Connection.GetNode(
                        ValueHolder115.Call(Project),
                        folderPath);
            var version =
                LockedAnchor.Call(
                    Connection
                        .GetVersionByName(
                            folder,
                            fileName));
            return IntToStringConverter.Invoke(ref version);
        }

        public void RemoveEntry(SourceFileInfo entry) {
            // Any exception from GetLatestVersion is logged and swallowed, so the caller receives
            // no sign of failure.
            try {
                var latest = Connection
                    .GetLatestVersion(
                        CurrentForgeFolder,
                        InstanceHolder504.Call(
                            entry));
            } catch (Exception ex) {
                SharedHolder73.Call(
                    Log,
                    WrenchHolder.Call(ex));
            }
        }

        /// <summary>
        /// If GetNode throws, the error is logged, CurrentForgeFolder is set to
        /// ServiceHolder078.Value, and the exception is rethrown with its original stack trace. The
        /// refresh is requested only after a successful move.
        /// </summary>
        public void ClearDirectory(string path) {
            try {
                CurrentForgeFolder = Connection.GetNode(
                    ValueHolder115.Call(Project),
                    path);
            } catch (Exception ex) {
                SharedHolder73.Call(
                    Log,
                    WrenchHolder.Call(ex));
                CurrentForgeFolder = ServiceHolder078.Value;
                throw;
            }

            Connection.RequestRefreshFiltered(
                CurrentForgeFolder,
                EmbeddedDataReader.ReadInt32(1672) != 0,
                NameListHolder20.Items);
        }

        /// <summary>
        /// Returns the path unchanged.
        /// </summary>
        public string NormalizePath(string path) => path;

        public bool IsEntryValid(SourceFileInfo entry) {
            // A null entry returns a stored flag; otherwise the StringValidator result for the
            // entry's nested value becomes 0 or 1 and is compared with a stored integer.
            if (entry != null)
                return (StringValidator.Invoke(
                            Sentinel011.Call(
                                InstanceHolder122.Call(
                                    ThirdCapturedTypeCaster.Cast(
                                        SharedHolder67.Call(
                                            entry)))))
                           ? 1
                           : 0) == EmbeddedDataReader.ReadInt32(1676);
            return EmbeddedDataReader.ReadInt32(1680) != 0;
        }

        /// <summary>
        /// Ignores path and returns a stored flag; IsFolderEmpty below works the same way.
        /// </summary>
        public bool DirectoryExists(string path) => EmbeddedDataReader.ReadInt32(1684) != 0;

        public bool IsFolderEmpty(string path) => EmbeddedDataReader.ReadInt32(1688) != 0;

        /// <summary>
        /// The extension check applies only when force is false and target is null, and only when
        /// the current folder's attribute list contains the stored marker. A source file whose
        /// extension is missing from KnownExtensions is logged as a warning and gets the first
        /// flag; every other case gets the second.
        /// </summary>
        public bool CompareEntries(bool force, SourceFileInfo source, SourceFileInfo target) {
            if (!force)
                if (target == null) {
                    var folder = CurrentForgeFolder;
                    // A null current folder gives null attributes, which skips the check.
                    var attributes = folder == null ? null : SingletonHolder472.Invoke(folder);
                    if (attributes != null
                        && ListSearcher.Call(
                            SingletonHolder472.Call(
                                CurrentForgeFolder),
                            EmbeddedStringReader.ReadString(11773))) {
                        var fileInfo = FileInfoFactory.Invoke(
                            StaticHolder52.Call(
                                InstanceHolder504.Call(
                                    source)));
                        if (!KnownExtensions.Contains(
                                Thicket.Call(fileInfo))) {
                            WarningLogWriter.Call(
                                Log,
                                EmbeddedStringReader.ReadString(11834),
                                InstanceHolder504.Call(source));
                            return EmbeddedDataReader.ReadInt32(1692) != 0;
                        }
                    }
                }

            return EmbeddedDataReader.ReadInt32(1696) != 0;
        }

        /// <summary>
        /// Builds a new six-slot array on every read; the size and slot positions are stored
        /// integers. Each CompareEntries check therefore rebuilds the array.
        /// </summary>
        private string[] KnownExtensions {
            get {
                var extensions = ArrayFactory.Create(EmbeddedDataReader.ReadInt32(1700));
                extensions[EmbeddedDataReader.ReadInt32(1704)] = EmbeddedStringReader.ReadString(11937);
                extensions[EmbeddedDataReader.ReadInt32(1708)] = EmbeddedStringReader.ReadString(11946);
                extensions[EmbeddedDataReader.ReadInt32(1712)] = EmbeddedStringReader.ReadString(11957);
                extensions[EmbeddedDataReader.ReadInt32(1716)] = EmbeddedStringReader.ReadString(11966);
                extensions[EmbeddedDataReader.ReadInt32(1720)] = EmbeddedStringReader.ReadString(11975);
                extensions[EmbeddedDataReader.ReadInt32(1724)] = EmbeddedStringReader.ReadString(11764);
                return extensions;
            }
        }

        /// <summary>
        /// Each string id at position i is stored in the slot whose index is read from offset 1732
        /// + 4 * i. For example, i = 2 reads the index at offset 1740 and writes string 12002 into
        /// that slot; the last id, i = 86, uses offset 2076.
        /// </summary>
        public string[] Categories {
            get {
                var categories = ArrayFactory.Create(EmbeddedDataReader.ReadInt32(1728));
                int[] textIds = {
                    11984, 11993, 12002, 12011, 12020, 12029, 12038, 12047, 12056, 12069,
                    12078, 12087, 12104, 12113, 12122, 12131, 12140, 12149, 12158, 12167,
                    12176, 12185, 12194, 12205, 12214, 12223, 12232, 12241, 12250, 12259,
                    12268, 12275, 12284, 12293, 12302, 12311, 12320, 12329, 12338, 12347,
                    12356, 12365, 12374, 12383, 12392, 12401, 12410, 12419, 12428, 12437,
                    12446, 12455, 12464, 12473, 12482, 12491, 12500, 12509, 12518, 12527,
                    12536, 12545, 12554, 12563, 12572, 12581, 12590, 12599, 12608, 12615,
                    12624, 12633, 12642, 12651, 12658, 12667, 12676, 12695, 12704, 12713,
                    12722, 12737, 12744, 12753, 12762, 12771, 12780
                };
                for (var i = 0; i < textIds.Length; i++)
                    categories[EmbeddedDataReader.ReadInt32(1732 + 4 * i)] = EmbeddedStringReader.ReadString(textIds[i]);
                return categories;
            }
        }

        /// <summary>
        /// Builds a fresh three-name list on each call and returns true when any of the names
        /// matches under the stored StringComparison.
        /// </summary>
        internal static bool IsSpecialFolder(string name) {
            var folders = ArrayFactory.Create(EmbeddedDataReader.ReadInt32(2080));
            folders[EmbeddedDataReader.ReadInt32(2084)] = EmbeddedStringReader.ReadString(12789);
            folders[EmbeddedDataReader.ReadInt32(2088)] = EmbeddedStringReader.ReadString(12800);
            folders[EmbeddedDataReader.ReadInt32(2092)] = EmbeddedStringReader.ReadString(12819);
            return folders.Any(folder => InstanceHolder0863.Call(name, folder, (StringComparison)EmbeddedDataReader.ReadInt32(75268)));
        }

        /// <summary>
        /// Passes the path and a stored string to SingletonHolder0464; GetEntryName uses it to
        /// adjust both paths for one file type.
        /// </summary>
        internal static string NormalizePath2(string path) =>
            SingletonHolder0464.Invoke(
                path,
                EmbeddedStringReader.ReadString(12852));
    }
}
