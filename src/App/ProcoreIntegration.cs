/*
 * Lets a file-sync engine read and write the folders of a remote project through an `ApiClient2`
 * connection. `SynchronizeItems` parses a settings string, picks a folder type and binds the six
 * delegates of `ProcoreApiCalls` to connection methods for that type. The browsing, create,
 * delete, download and upload members then call through those delegates, so `SynchronizeItems`
 * must run before them or the delegates are still null. Folder lookups go through
 * `GetCachedFolder`, which keeps fetched folders in `_folderCache` until the next
 * `SynchronizeItems` clears it. `GetEntryName` downloads a file to a local path kept in
 * `DownloadFile_ToCleanup`, which `Cleanup` later deletes and resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Talnelia.Util.Logging;

namespace App
{
    internal sealed class ProcoreIntegration : FeatureToggles, IIntegrationExtension
    {
        /// <summary>
        /// Until `SynchronizeItems` assigns them, every delegate here is null, so `ResolvePath`,
        /// `GetEntries` and the rest would throw a `NullReferenceException`.
        /// </summary>
        private ProcoreApiCalls _apiCalls = new ProcoreApiCalls();
        /// <summary>
        /// Lookups use the id parsed from a path, but entries are stored under the id that
        /// `InstanceHolder1344` reads from the fetched folder.
        /// </summary>
        private Dictionary<long, FolderItem> _folderCache = new Dictionary<long, FolderItem>();

        public ProcoreIntegration()
        {
        }

        /// <summary>
        /// Set by `SynchronizeItems` only when the settings string holds key/value entries;
        /// otherwise it keeps its earlier value.
        /// </summary>
        public FolderBrowserForm2.UploadBehavior UploadBehavior { get; set; }

        public FolderBrowserForm2.DownloadBehavior DownloadBehavior { get; set; }

        public Type SettingsType
        {
            get
            {
                return Sentinel054.FromGuid(ItemTypeHandle.GetTypeHandle());
            }
        }

        public Type ConnectionType
        {
            get
            {
                return Sentinel054.FromGuid(TypeHandleHelper17.GetTypeHandle());
            }
        }

        public IntegrationExtensions.Requirements Requirements
        {
            get
            {
                return (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(2096);
            }
        }

        public string ExtensionName
        {
            get
            {
                return RequirementFlags.Call((IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(2100));
            }
        }

        public string[] SupportedFormats
        {
            get
            {
                return Array.Empty<string>();
            }
        }

        public bool IsConnected
        {
            get
            {
                return EmbeddedDataReader.ReadInt32(2104) != 0;
            }
        }

        public Logger Log { get; set; }

        public string DownloadFile_ToCleanup { get; set; }

        public string[] Categories
        {
            get
            {
                return Array.Empty<string>();
            }
        }

        public bool SynchronizeItems(IIntegrationConnection[] connections, string projectId, string path, string settings, bool recursive, string[] extensions)
        {
            // The first `ApiClient2` among the connections, if any; the lambdas below capture it,
            // so later calls use the connection from the most recent run.
            ApiClient2 connection = IntegrationExtensions.GetConnection<ApiClient2>(connections, null);
            // With no usable connection the failure is logged and a flag from embedded data is
            // returned, leaving earlier delegate bindings in place.
            if (connection == null)
            {
                SharedHolder1182.Invoke(Log, EmbeddedStringReader.ReadString(1167), ExtensionName);
                return EmbeddedDataReader.ReadInt32(2108) != 0;
            }
            // Cleared here because the folder type and project may differ from the previous run,
            // and cached folders would belong to the old API family.
            _folderCache.Clear();
            long project = InstanceHolder0872.Call(projectId);
            // A one-character separator array is built, and its character comes from embedded
            // data.
            char[] separators = CharArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(2112));
            separators[EmbeddedDataReader.ReadInt32(2116)] = (char)EmbeddedDataReader.ReadInt32(2120);
            List<string> entries = settings.Split(separators).ToList();
            string folderTypeName;
            // At or below this entry count, the whole settings string is taken as the folder type
            // name and only `DownloadBehavior` is set.
            if (entries.Count <= EmbeddedDataReader.ReadInt32(2124))
            {
                folderTypeName = settings;
                DownloadBehavior = (FolderBrowserForm2.DownloadBehavior)EmbeddedDataReader.ReadInt32(2128);
            }
            else
            {
                // Blank entries, such as those from a trailing separator, are dropped so they
                // cannot yield an empty key.
                entries.RemoveAll(string.IsNullOrEmpty);
                // Each entry is split twice, and the key and the value are taken from the chosen
                // indexes. `ToDictionary` throws `ArgumentException` if two entries share a key,
                // and the lookups below throw `KeyNotFoundException` if a key is absent.
                Dictionary<string, string> values = entries.SelectMany<string, KeyValuePair<string, string>>(entry =>
                {
                    Dictionary<string, string> pair = new Dictionary<string, string>();
                    char[] keySeparators = CharArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(75320));
                    keySeparators[EmbeddedDataReader.ReadInt32(75324)] = (char)EmbeddedDataReader.ReadInt32(75328);
                    string key = entry.Split(keySeparators)[EmbeddedDataReader.ReadInt32(75332)];
                    char[] valueSeparators = CharArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(75336));
                    valueSeparators[EmbeddedDataReader.ReadInt32(75340)] = (char)EmbeddedDataReader.ReadInt32(75344);
                    pair.Add(key, entry.Split(valueSeparators)[EmbeddedDataReader.ReadInt32(75348)]);
                    return pair;
                }).ToDictionary(pair => pair.Key, pair => pair.Value);
                folderTypeName = values[EmbeddedStringReader.ReadString(12861)];
                UploadBehavior = (FolderBrowserForm2.UploadBehavior)SingletonHolder0510.Call(values[EmbeddedStringReader.ReadString(12882)]);
                DownloadBehavior = (FolderBrowserForm2.DownloadBehavior)SingletonHolder0510.Call(values[EmbeddedStringReader.ReadString(12911)]);
            }
            FolderBrowserForm2.ProcoreFolderType folderType = ServiceLocator.Resolve<FolderBrowserForm2.ProcoreFolderType>(folderTypeName);
            // Both branches capture `project` in closures, so every later delegate call targets
            // this run's project without taking it as an argument.
            if (folderType == FolderBrowserForm2.ProcoreFolderType.Documents)
            {
                _apiCalls.GetFolder = folderId => connection.GetFileVersion(project, folderId, EmbeddedDataReader.ReadInt32(75272) != 0, EmbeddedDataReader.ReadInt32(75276) != 0);
                _apiCalls.CreateFolder = (parentFolderId, folderName) => connection.UploadFile(project, folderName, parentFolderId, EmbeddedDataReader.ReadInt32(75280) != 0, EmbeddedDataReader.ReadInt32(75284) != 0);
                _apiCalls.DeleteFolder = folderId => connection.FileVersionExists(project, folderId);
                _apiCalls.DeleteFile = fileId => connection.FileVersionMissing(project, fileId);
                _apiCalls.DownloadFile = (filePath, folderId, fileId) => connection.DownloadVersion(filePath, project, folderId, fileId);
                _apiCalls.UploadFile = (filePath, folderId) => connection.DownloadFileByVersion(filePath, project, folderId, null, EmbeddedDataReader.ReadInt32(75288) != 0, EmbeddedDataReader.ReadInt32(75292) != 0);
            }
            else if ((int)folderType == EmbeddedDataReader.ReadInt32(2132))
            {
                _apiCalls.GetFolder = folderId => connection.ListFileVersions(project, folderId, EmbeddedDataReader.ReadInt32(75296) != 0, EmbeddedDataReader.ReadInt32(75300) != 0);
                _apiCalls.CreateFolder = (parentFolderId, folderName) => connection.UploadFileVersion(project, folderName, parentFolderId, EmbeddedDataReader.ReadInt32(75304) != 0, EmbeddedDataReader.ReadInt32(75308) != 0);
                _apiCalls.DeleteFolder = folderId => connection.FolderExists(project, folderId);
                _apiCalls.DeleteFile = fileId => connection.FileMissing(project, fileId);
                _apiCalls.DownloadFile = (filePath, folderId, fileId) => connection.DownloadFile(filePath, project, folderId, fileId);
                _apiCalls.UploadFile = (filePath, folderId) => connection.DownloadFileByName(filePath, project, folderId, null, EmbeddedDataReader.ReadInt32(75312) != 0, EmbeddedDataReader.ReadInt32(75316) != 0);
            }
            return EmbeddedDataReader.ReadInt32(2136) != 0;
        }

        /// <summary>
        /// Gives the same constant for any path.
        /// </summary>
        public bool IsFolderEmpty(string path)
        {
            return EmbeddedDataReader.ReadInt32(2140) != 0;
        }

        public void CopyFiles(SyncContext context, FileSync.FileSystemAccess fileSystem, FileSync.FileQueue queue, bool recursive)
        {
        }

        /// <summary>
        /// Parses the parent id from `parentPath`, creates the folder through the bound delegate
        /// and returns the new folder's id as its path. The new folder is not put in the cache.
        /// </summary>
        public string ResolvePath(string parentPath, string folderName)
        {
            long parentId = InstanceHolder0872.Call(parentPath);
            long folderId = InstanceHolder1344.Invoke(_apiCalls.CreateFolder(parentId, folderName));
            return folderId.ToString();
        }

        /// <summary>
        /// The `FileItem` that `GetEntries` attached to the entry is recovered and deleted by its
        /// id; the delegate's result is discarded.
        /// </summary>
        public void RemoveEntry(SourceFileInfo entry)
        {
            FileItem file = (FileItem)SharedHolder67.Invoke(entry);
            _apiCalls.DeleteFile(SingletonHolder0222.Invoke(file));
        }

        /// <summary>
        /// Treats the path as a folder id; the cache entry is dropped only when the delete reports
        /// success, and either outcome is logged with its own message.
        /// </summary>
        public void DeleteFile2(string path)
        {
            long folderId = InstanceHolder0872.Call(path);
            bool deleted = _apiCalls.DeleteFolder(folderId);
            if (deleted)
            {
                _folderCache.Remove(folderId);
            }
            DefaultHolder070.Invoke(Log, deleted ? EmbeddedStringReader.ReadString(13001) : EmbeddedStringReader.ReadString(12944), path);
        }

        /// <summary>
        /// Stores the local download path so `Cleanup` can delete it. A second call before
        /// `Cleanup` overwrites the stored path, and the earlier file is no longer tracked.
        /// </summary>
        public string GetEntryName(SourceFileInfo entry)
        {
            FileItem file = (FileItem)SharedHolder67.Invoke(entry);
            DownloadFile_ToCleanup = InstanceHolder382.Call(SingletonHolder0254.Call(), InstanceHolder504.Invoke(entry));
            _apiCalls.DownloadFile(DownloadFile_ToCleanup, Slot98.Invoke(file), SingletonHolder0222.Invoke(file));
            return DownloadFile_ToCleanup;
        }

        public void Cleanup()
        {
            // Deletes the last downloaded temporary file, then resets the stored path to
            // `CurrentName.Name`.
            FileSync.DeleteFile(DownloadFile_ToCleanup, EmbeddedDataReader.ReadInt32(2144) != 0);
            DownloadFile_ToCleanup = CurrentName.Name;
        }

        public bool CanRun()
        {
            return EmbeddedDataReader.ReadInt32(2148) != 0;
        }

        /// <summary>
        /// Builds one `SourceFileInfo` per file of the cached folder and attaches the `FileItem`
        /// itself, so `RemoveEntry`, `GetEntryName` and `IsEntryValid` can recover it.
        /// </summary>
        public SourceFileInfo[] GetEntries(string path)
        {
            return RatchetHolder.Invoke(GetCachedFolder(path)).Select(file =>
            {
                SourceFileInfo info = new SourceFileInfo();
                MissingWasher.Invoke(info, FileNameAccessor.Invoke(file));
                FileVersion[] versions = SingletonHolder864.Invoke(file);
                // Versions are ordered by `Sentinel008` and the last is taken. For keys 1, 3, 2
                // the order is 1, 2, 3, so the key-3 version's id is used; an empty version array
                // makes `Last` throw.
                long versionId = SingletonHolder0453.Invoke(versions.OrderBy(version => Sentinel008.Invoke(version)).Last());
                KeystoneHolder.Invoke(info, versionId.ToString());
                StaticHolder87.Invoke(info, file);
                return info;
            }).ToArray();
        }

        public string ReadText(string path)
        {
            return InstanceHolder1225.Invoke(GetCachedFolder(path));
        }

        public string GetFileUrl(string path)
        {
            return StaticHolder98.Invoke(GetCachedFolder(path));
        }

        /// <summary>
        /// Returns the ids of the subfolders as strings, not their display names.
        /// </summary>
        public string[] ListNames(string path)
        {
            FolderItem[] folders = StaticHolder56.Invoke(GetCachedFolder(path));
            return folders.Select(folder => InstanceHolder1344.Invoke(folder).ToString()).ToArray();
        }

        public IProjectConnection Connect(IIntegrationConnection[] connections)
        {
            // The picker gets the same connection that `SynchronizeItems` would use and is then
            // linked to this integration.
            FolderPickerControl picker = new FolderPickerControl(IntegrationExtensions.GetConnection<ApiClient2>(connections, null));
            ServiceHolder004.Invoke(picker, this);
            return picker;
        }

        public bool IsEntryValid(SourceFileInfo entry)
        {
            FileItem file = (FileItem)SharedHolder67.Invoke(entry);
            // The file's `TaskSlot087` value is checked only when this integration's `TaskSlot072`
            // value matches; otherwise a constant is returned.
            if ((int)TaskSlot072.Call(this) == EmbeddedDataReader.ReadInt32(2152))
            {
                return TaskSlot087.Invoke(file) == (EmbeddedDataReader.ReadInt32(2156) != 0);
            }
            return EmbeddedDataReader.ReadInt32(2160) != 0;
        }

        /// <summary>
        /// Checks a file path the same way as a folder, through `GetCachedFolder`.
        /// </summary>
        public bool FileExists(string path) => DirectoryExists(path);

        public bool DirectoryExists(string path)
        {
            // The folder is fetched (and cached) only in the matching case; otherwise a constant
            // result is returned without any remote call.
            if ((int)TaskSlot072.Call(this) == EmbeddedDataReader.ReadInt32(2164))
            {
                return SingletonHolder125.Invoke(GetCachedFolder(path)) == (EmbeddedDataReader.ReadInt32(2168) != 0);
            }
            return EmbeddedDataReader.ReadInt32(2172) != 0;
        }

        public void ClearDirectory(string path)
        {
        }

        public string NormalizePath(string path)
        {
            return path;
        }

        /// <summary>
        /// Returns a constant, whatever the two entries hold.
        /// </summary>
        public bool CompareEntries(bool recursive, SourceFileInfo source, SourceFileInfo target)
        {
            return EmbeddedDataReader.ReadInt32(2176) != 0;
        }

        /// <summary>
        /// Sends the local `filePath` into the folder parsed from `folderPath` through the bound
        /// `UploadFile` delegate, and returns the resulting version id as text.
        /// </summary>
        public string DownloadFile2(string folderPath, string filePath, FileSync.FileFilter filter)
        {
            long folderId = InstanceHolder0872.Call(folderPath);
            long versionId = SingletonHolder0453.Invoke(_apiCalls.UploadFile(filePath, folderId));
            return versionId.ToString();
        }

        private FolderItem GetCachedFolder(string path)
        {
            // The default id comes from embedded data; `InstanceHolder0792` may replace it through
            // `ref` when it can parse the path.
            long folderId = EmbeddedDataReader.ReadInt32(2180);
            InstanceHolder0792.Call(path, ref folderId);
            FolderItem folder;
            if (!_folderCache.TryGetValue(folderId, out folder))
            {
                // On a cache miss the folder is fetched once and added, so later calls for the
                // same path reuse it until `SynchronizeItems` or `DeleteFile2` removes it.
                folder = _apiCalls.GetFolder(folderId);
                _folderCache.Add(InstanceHolder1344.Invoke(folder), folder);
            }
            return folder;
        }

        /// <summary>
        /// Groups the six remote operations as replaceable delegates, so one integration instance
        /// can switch between the two folder-type API families on each `SynchronizeItems` call.
        /// </summary>
        private sealed class ProcoreApiCalls
        {
            public GetFolderHandler GetFolder { get; set; }

            public CreateFolderHandler CreateFolder { get; set; }

            public DeleteFolderHandler DeleteFolder { get; set; }

            public DeleteFileHandler DeleteFile { get; set; }

            public DownloadFileHandler DownloadFile { get; set; }

            public UploadFileHandler UploadFile { get; set; }

            public delegate FileVersion UploadFileHandler(string filePath, long folderId);

            public delegate bool DeleteFileHandler(long fileId);

            public delegate void DownloadFileHandler(string filePath, long folderId, long fileId);

            public delegate FolderItem GetFolderHandler(long folderId);

            public delegate bool DeleteFolderHandler(long folderId);

            public delegate FolderItem CreateFolderHandler(long parentFolderId, string folderName);
        }
    }
}
