using System;
using System.IO;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using Autodesk.Connectivity.WebServicesTools;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Talnelia.Util.Logging;

namespace App
{
    /// <summary>
    /// The Vault side of a mapping, on the connection of PlatformIntegration (VaultServiceHelper.LogIn): a folder is
    /// its vault path ("$/A/B"); files are checked in (a changed file as a new version) and downloaded by version.
    /// </summary>
    sealed class VaultIntegration : FeatureToggles, IIntegrationExtension
    {
        private Connection connection;

        public Type SettingsType { get { return typeof(VaultConnectionSettings); } }

        public Type ConnectionType { get { return typeof(Connection); } }

        public IntegrationExtensions.Requirements Requirements { get { return IntegrationExtensions.Requirements.Vault; } }

        public string ExtensionName { get { return IntegrationExtensions.Requirements.Vault.ToString(); } }

        public string[] SupportedFormats { get { return new string[] { }; } }

        public bool IsConnected { get { return connection != null; } }

        private WebServiceManager Manager { get { return connection.WebServiceManager; } }

        private DocumentService Docs { get { return connection.WebServiceManager.DocumentService; } }

        public IProjectConnection Connect(IIntegrationConnection[] connections)
        {
            SetConnection(connections);
            if (connection == null)
                return null;
            Log = new Logger();
            LifecycleStatePanel panel = new LifecycleStatePanel(connection);
            panel.EndPoint = this;
            return panel;
        }

        public bool SynchronizeItems(IIntegrationConnection[] connections, string projectId, string folderId, string additionalData, bool isAssembly, string[] extensions)
        {
            if (connections != null)
                SetConnection(connections);
            if (connection == null)
            {
                Log.Warn("[{0}] {1}: not connected", "Sync", ExtensionName);
                return false;
            }
            try
            {
                Log.Info("[{0}] {1}: {2}", "Sync", ExtensionName, ReadText(folderId));
            }
            catch (Exception ex)
            {
                Log.Error("[{0}] The folder {1} could not be opened: {2}", "Sync", folderId, ex.Message);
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

        public Logger Log { get; set; }

        public string ResolvePath(string parentFolderId, string folderName)
        {
            Folder parent = GetFolder(parentFolderId);
            if (string.IsNullOrEmpty(folderName))
                return parent.FullName;
            Folder folder = (Docs.GetFoldersByParentId(parent.Id, false) ?? new Folder[0]).FirstOrDefault(item => string.Equals(item.Name, folderName, StringComparison.OrdinalIgnoreCase));
            return (folder ?? Docs.AddFolder(folderName, parent.Id, false)).FullName;
        }

        public void DeleteFile2(string folderId)
        {
            Docs.DeleteFolderHierarchyUnconditional(GetFolder(folderId).Id);
        }

        public bool FileExists(string folderId)
        {
            try
            {
                return GetFolder(folderId) != null;
            }
            catch
            {
                return false;
            }
        }

        public string ReadText(string folderId)
        {
            return GetFolder(folderId).FullName;
        }

        public string GetFileUrl(string folderId)
        {
            return GetFolder(folderId).Name;
        }

        public SourceFileInfo[] GetEntries(string folderId)
        {
            return VaultQueries.GetFilesByFolderId(Manager, GetFolder(folderId).Id, false).Values.Select(item => new SourceFileInfo
            {
                FileName = item.Name,
                VersionIdentifier = item.VerNum.ToString(),
                Source = item
            }).ToArray();
        }

        public string[] ListNames(string folderId)
        {
            Folder[] folders = Docs.GetFoldersByParentId(GetFolder(folderId).Id, false) ?? new Folder[0];
            return folders.Select(item => item.FullName).ToArray();
        }

        /// <summary>Downloads the version the entry names to a file in the temporary folder.</summary>
        public string GetEntryName(SourceFileInfo entry)
        {
            Autodesk.Connectivity.WebServices.File file = (Autodesk.Connectivity.WebServices.File)entry.Source;
            ByteArray ticket = Docs.GetDownloadTicketsByFileIds(new long[] { file.Id })[0];
            DownloadFile_ToCleanup = Path.Combine(Path.GetTempPath(), entry.FileName);
            System.IO.File.WriteAllBytes(DownloadFile_ToCleanup, Manager.FilestoreService.DownloadFilePart(ticket.Bytes, 0, -1, false));
            return DownloadFile_ToCleanup;
        }

        public string DownloadFile_ToCleanup { get; set; }

        public void Cleanup()
        {
            FileSync.DeleteFile(DownloadFile_ToCleanup, false);
            DownloadFile_ToCleanup = null;
        }

        /// <summary>Checks the local file into the folder: a new file, or the next version of the file of that name.</summary>
        public string DownloadFile2(string folderId, string localPath, FileSync.FileFilter filter)
        {
            Folder folder = GetFolder(folderId);
            string name = Path.GetFileName(localPath);
            string comment = "360Sync";
            DateTime lastWrite = System.IO.File.GetLastWriteTime(localPath);
            ByteArray upload = new ByteArray { Bytes = Manager.FilestoreService.UploadFilePart(System.IO.File.ReadAllBytes(localPath)) };
            Autodesk.Connectivity.WebServices.File existing = VaultQueries.GetFilesByFolderId(Manager, folder.Id, false, true).Values.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));
            Autodesk.Connectivity.WebServices.File file;
            if (existing == null)
            {
                file = Docs.AddUploadedFile(folder.Id, name, comment, lastWrite, null, null, FileClassification.None, false, upload);
            }
            else
            {
                ByteArray download;
                Docs.CheckoutFile(existing.Id, CheckoutFileOptions.Master, Environment.MachineName, localPath, comment, out download);
                file = Docs.CheckinUploadedFile(existing.MasterId, comment, false, lastWrite, null, null, false, name, existing.FileClass, existing.Hidden, upload);
            }
            return file.VerNum.ToString();
        }

        public void RemoveEntry(SourceFileInfo entry)
        {
            Autodesk.Connectivity.WebServices.File file = (Autodesk.Connectivity.WebServices.File)entry.Source;
            Docs.DeleteFileFromFolder(file.MasterId, file.FolderId);
        }

        public void ClearDirectory(string folderId)
        {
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
            return FileExists(folderId);
        }

        public bool IsFolderEmpty(string folderId)
        {
            return false;
        }

        public bool CompareEntries(bool overwrite, SourceFileInfo source, SourceFileInfo target)
        {
            return false;
        }

        public string[] Categories { get { return new string[] { }; } }

        private Folder GetFolder(string folderId)
        {
            return Docs.GetFolderByPath(folderId);
        }

        private void SetConnection(IIntegrationConnection[] connections)
        {
            connection = IntegrationExtensions.GetConnection<Connection>(connections, null);
        }
    }
}
