/*
 * Exposes SharePoint folders and files to an integration extension interface, addressing every
 * folder by a GUID string. SetConnection takes the SharePointClient from the supplied connections.
 * SynchronizeItems must succeed before folder calls, because it sets Site and clears the cache
 * that GetFolder uses to resolve and remember Folder objects. ListNames and ClearDirectory set
 * CurrentFolder and load its contents, and GetEntries then reads the files of that folder.
 * GetEntryName downloads a file to a temp path that Cleanup later deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talnelia.Util.Logging;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Microsoft.SharePoint.Client;

namespace App
{
    sealed class SharePointIntegration : FeatureToggles, IIntegrationExtension
    {
        /// <summary>
        /// Null when the connection lookup result is not a SharePointClient; Connect and
        /// SynchronizeItems test for that before going on.
        /// </summary>
        private SharePointClient sp;

        /// <summary>
        /// Set only after InitializeContext succeeds in SynchronizeItems; GetFolder and the load
        /// calls use its Context.
        /// </summary>
        private Microsoft.SharePoint.Client.Web site;

        /// <summary>
        /// The folder last chosen by ListNames or ClearDirectory; GetEntries reads its Files right
        /// after ClearDirectory loads them.
        /// </summary>
        private Microsoft.SharePoint.Client.Folder currentFolder;
        private Talnelia.Util.Logging.Logger log;
        /// <summary>
        /// Only the latest downloaded path is held; Cleanup deletes that file and resets this to
        /// null.
        /// </summary>
        private string downloadFileToCleanup;
        /// <summary>
        /// Keyed by the exact folderId string, so "ABC…" and "abc…" forms of one GUID get separate
        /// entries; SynchronizeItems empties it when binding a site and DeleteFile2 drops deleted
        /// folders.
        /// </summary>
        private Dictionary<string, Microsoft.SharePoint.Client.Folder> folderCache = new Dictionary<string, Folder>();
        public System.Type SettingsType => Type.GetTypeFromHandle(SettingsTypeHandle.GetTypeHandle());

        public System.Type ConnectionType => Type.GetTypeFromHandle(SeventhTypeHandleProvider.GetTypeHandle());

        public Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements Requirements => (Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(7156);

        protected SharePointClient SP { get => sp; private set => sp = value; }
        protected Web Site { get => site; private set => site = value; }
        protected Folder CurrentFolder { get => currentFolder; private set => currentFolder = value; }

        /// <summary>
        /// The name of an enum value read from embedded data; it tags the log messages.
        /// </summary>
        public string ExtensionName => ((IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(7160)).ToString();

        public string[] SupportedFormats => Array.Empty<string>();

        public bool IsConnected => false;

        /// <summary>
        /// Returns null when no SharePointClient is found; otherwise a new Logger replaces any
        /// earlier one and the picker gets both the client and this integration.
        /// </summary>
        public IProjectConnection Connect(IIntegrationConnection[] connections)
        {
            SetConnection(connections);
            if (SP == null)
                return null;
            Log = new Logger();
            FolderPickerControl2 connection = new FolderPickerControl2(SP);
            connection.Integration = this;
            return connection;
        }

        /// <summary>
        /// A null connections array keeps the client set earlier. Log has no null check here, so
        /// Connect or the Log setter must run first.
        /// </summary>
        public bool SynchronizeItems(IIntegrationConnection[] connections, string siteUrl, string folderId, string localPath, bool overwrite, string[] filters)
        {
            if (connections != null)
                SetConnection(connections);
            if (SP == null)
            {
                Log.Warn(EmbeddedStringReader.ReadString(11276), EmbeddedStringReader.ReadString(5527), ExtensionName);
                // A missing client is logged as a warning but still reported as success.
                return true;
            }
            Log.Debug(EmbeddedStringReader.ReadString(22149), EmbeddedStringReader.ReadString(5527), ExtensionName, siteUrl);
            try
            {
                SP.InitializeContext(siteUrl);
                Site = SP.Web;
                // Cached Folder objects belong to the previous context, so they must not survive a
                // rebind.
                folderCache.Clear();
                Log.Info(EmbeddedStringReader.ReadString(22204), EmbeddedStringReader.ReadString(5527), ExtensionName, Site.Url);
            }
            catch (Exception e)
            {
                Log.Error(EmbeddedStringReader.ReadString(22247), EmbeddedStringReader.ReadString(5527), siteUrl, e.ToString());
                return false;
            }
            try
            {
                // Turning a null folder into an exception sends it through the same
                // log-and-return-false path as a malformed ID.
                if (GetFolder(folderId) == null)
                    throw new Exception();
                Log.Info(EmbeddedStringReader.ReadString(11597), EmbeddedStringReader.ReadString(5527), ExtensionName, ReadText(folderId));
            }
            catch (Exception ee)
            {
                Log.Error(EmbeddedStringReader.ReadString(22320), EmbeddedStringReader.ReadString(5527), folderId, ee.ToString());
                return false;
            }
            return true;
        }

        public void CopyFiles(SyncContext context, FileSync.FileSystemAccess fileSystem, FileSync.FileQueue queue, bool overwrite)
        {
        }

        public bool CanRun()
        {
            return false;
        }

        public Logger Log { get => log; set => log = value; }

        /// <summary>
        /// Gets or creates the named subfolder and returns its UniqueId string, the same ID form
        /// every other method accepts.
        /// </summary>
        public string ResolvePath(string parentFolderId, string folderName)
        {
            return SP.GetOrCreateFolder(GetFolder(parentFolderId), folderName).UniqueId.ToString();
        }

        /// <summary>
        /// Deletes the folder itself, then removes its cache entry so a later GetFolder does not
        /// return the deleted object.
        /// </summary>
        public void DeleteFile2(string folderId)
        {
            SP.DeleteFolder(GetFolder(folderId));
            bool b = folderCache.Remove(folderId);
        }

        /// <summary>
        /// Any exception, such as a non-GUID ID or a folder that can't be loaded, gives false;
        /// otherwise the result is whether the folder's Name is non-null.
        /// </summary>
        public bool FileExists(string folderId)
        {
            try
            {
                return GetFileUrl(folderId) != null;
            }
            catch
            {
                return false;
            }
        }

        public string ReadText(string folderId)
        {
            return GetFolder(folderId).ServerRelativeUrl;
        }

        public string GetFileUrl(string folderId)
        {
            return GetFolder(folderId).Name;
        }

        /// <summary>
        /// Each entry keeps the SharePoint File in Source so that GetEntryName and RemoveEntry can
        /// cast it back.
        /// </summary>
        public SourceFileInfo[] GetEntries(string folderId)
        {
            ClearDirectory(folderId);
            Microsoft.SharePoint.Client.FileCollection files = CurrentFolder.Files;
            return files.Select(item => new SourceFileInfo
            {
                FileName = item.Name,
                VersionIdentifier = GetVersionIdentifier(item),
                Source = item
            }).ToArray();
        }

        public string[] ListNames(string folderId)
        {
            CurrentFolder = GetFolder(folderId);
            // Loads with the flag pair opposite to ClearDirectory, then reads the Folders
            // collection.
            SP.LoadFolderContents(CurrentFolder, Site.Context, true, false);
            Microsoft.SharePoint.Client.FolderCollection folders = CurrentFolder.Folders;
            return folders.Select(item => item.UniqueId.ToString()).ToArray();
        }

        public string GetEntryName(SourceFileInfo entry)
        {
            // For an entry named "a.docx" the target is the temp directory joined with "a.docx",
            // so an existing temp file of that name is the download target.
            DownloadFile_ToCleanup = Path.Combine(Path.GetTempPath(), entry.FileName);
            SP.DownloadFile((Microsoft.SharePoint.Client.File)entry.Source, DownloadFile_ToCleanup);
            return DownloadFile_ToCleanup;
        }

        public string DownloadFile_ToCleanup { get => downloadFileToCleanup; set => downloadFileToCleanup = value; }

        public void Cleanup()
        {
            FileSync.DeleteFile(DownloadFile_ToCleanup, false);
            DownloadFile_ToCleanup = null;
        }

        /// <summary>
        /// Uploads the local file into the folder, passing true as the third argument, and returns
        /// the uploaded file's version identifier.
        /// </summary>
        public string DownloadFile2(string folderId, string localPath, FileSync.FileFilter filter)
        {
            Folder currentFolder = GetFolder(folderId);
            return GetVersionIdentifier(SP.UploadFile(currentFolder, localPath, true));
        }

        public void RemoveEntry(SourceFileInfo entry)
        {
            // The cast throws InvalidCastException if Source does not hold a SharePoint File.
            SP.DeleteFile((Microsoft.SharePoint.Client.File)entry.Source);
        }

        public void ClearDirectory(string folderId)
        {
            CurrentFolder = GetFolder(folderId);
            bool l = SP.LoadFolderContents(CurrentFolder, Site.Context, false, true);
        }

        public string NormalizePath(string path)
        {
            return path;
        }

        public bool IsEntryValid(SourceFileInfo entry)
        {
            return false;
        }

        public bool DirectoryExists(string folderId)
        {
            return SharePointClient.IsFolder(GetFolder(folderId));
        }

        public bool IsFolderEmpty(string folderId)
        {
            return false;
        }

        public bool CompareEntries(bool overwrite, SourceFileInfo source, SourceFileInfo target)
        {
            return false;
        }

        public string[] Categories => Array.Empty<string>();

        /// <summary>
        /// A string such as "not-a-guid" fails TryParse and throws an ArgumentException whose
        /// message ends with the ID. On a cache miss the folder is fetched by ID, loaded and
        /// executed, and its list items are loaded before it is cached.
        /// </summary>
        private Folder GetFolder(string folderId)
        {
            Guid guid;
            if (!Guid.TryParse(folderId, out guid))
                throw new ArgumentException(EmbeddedStringReader.ReadString(22404) + folderId);
            Folder tmpFolder;
            if (!folderCache.TryGetValue(folderId, out tmpFolder))
            {
                tmpFolder = Site.GetFolderById(new System.Guid(folderId));
                SharePointClient.LoadAndExecute(tmpFolder, Site.Context);
                Folder[] fola = { tmpFolder };
                SharePointClient.LoadFolderListItems(fola, Site.Context);
                folderCache.Add(folderId, tmpFolder);
            }
            return tmpFolder;
        }

        private void SetConnection(IIntegrationConnection[] connections)
        {
            // Replaces SP each time, so the client from the latest connections array wins.
            SP = IntegrationExtensions.GetConnection<SharePointClient>(connections, null)
                    as SharePointClient;
        }

        /// <summary>
        /// Combines MajorVersion and MinorVersion through an embedded format string, so a change in
        /// either gives a different identifier.
        /// </summary>
        static string GetVersionIdentifier(Microsoft.SharePoint.Client.File file)
        {
            return string.Format(EmbeddedStringReader.ReadString(22473), (object)file.MajorVersion, (object)file.MinorVersion);
        }
    }
}
