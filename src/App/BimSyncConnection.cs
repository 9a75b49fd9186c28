/*
 * Adapts a remote file service, reached through a FieldClient, to the sync host's
 * IIntegrationExtension interface. Connect and SynchronizeItems refresh the client from the host's
 * connection list, and the other members that call Field rely on one of those having run first,
 * since field starts out null. DownloadFile2 pushes a local file to the service and may queue a
 * PendingUpload. CanRun later re-fetches each queued file and records its revision date once its
 * fingerprint matches. GetEntryName downloads an entry to a local path kept in
 * DownloadFile_ToCleanup, which Cleanup deletes and resets.
 */
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Talnelia.Bim360.Field;
using Talnelia.Util.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App
{
    /// <summary>
    /// Holds per-instance state shared across calls: the current client, the logger, the last
    /// downloaded local file and the queue of uploads awaiting confirmation.
    /// </summary>
    internal sealed class BimSyncConnection : FeatureToggles, IIntegrationExtension
    {
        private FieldClient field;
        private Logger log;
        private string downloadFileToCleanup;
        /// <summary>
        /// Filled only by DownloadFile2 and read by CanRun; entries are not removed in this class,
        /// so CanRun revisits every queued upload on each call.
        /// </summary>
        private List<PendingUpload> pendingUploads = new List<PendingUpload>();

        public Type SettingsType => Sentinel054.FromGuid(SettingsTypeHandleHelper.GetTypeHandle());

        public Type ConnectionType => Sentinel054.FromGuid(TypeHandleHelper06.GetTypeHandle());

        public IntegrationExtensions.Requirements Requirements => (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(6800);

        private FieldClient Field
        {
            get {
                return field;
            }
            set {
                field = value;
            }
        }

        public string ExtensionName => RequirementFlags.Invoke((IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(6804));

        public string[] SupportedFormats => Array.Empty<string>();

        public bool IsConnected => EmbeddedDataReader.ReadInt32(6808) != 0;

        /// <summary>
        /// Returns null when the connection list yields no FieldClient; otherwise returns a
        /// FolderSelectionControl bound to that client, after passing it and this extension to
        /// SingletonHolder1355.
        /// </summary>
        public IProjectConnection Connect(IIntegrationConnection[] connections)
        {
            EnsureConnection(connections);

            if (Field == null)
            {
                return null;
            }

            FolderSelectionControl browser = new FolderSelectionControl(Field);
            SingletonHolder1355.Invoke(browser, this);
            return browser;
        }

        /// <summary>
        /// Runs a chain of checks: project load, project validity, remote path existence and, for
        /// single files, a root-path rejection. Each failed check logs and returns its own embedded
        /// flag, and the flag read at the end is returned only when every check passes.
        /// </summary>
        public bool SynchronizeItems(IIntegrationConnection[] connections, string projectPath, string path, string localPath,
            bool isFolder, string[] filters)
        {
            EnsureConnection(connections);

            if (Field == null)
            {
                LogProxy.Invoke(Log, EmbeddedStringReader.ReadString(11276), EmbeddedStringReader.ReadString(5527), 
                    ExtensionName);
                return EmbeddedDataReader.ReadInt32(6812) != 0;
            }

            // Any exception from selecting or loading the project lands in the catch, which logs
            // the requested projectPath rather than a project description.
            try
            {
                // Runs before GetProject, so the project read on the next line follows whatever
                // SingletonHolder0844 does with projectPath on the client.
                SingletonHolder0844.Invoke(Field, projectPath);

                Project project = Field.GetProject();

                CoralHolder.Invoke(Log, EmbeddedStringReader.ReadString(11461), EmbeddedStringReader.ReadString(5527), 
                    ExtensionName, Slot37.Invoke(project));

                if (!project.IsValid)
                {
                    Slot26.Invoke(Log, EmbeddedStringReader.ReadString(20673), EmbeddedStringReader.ReadString(5527), ExtensionName, 
                        Slot37.Invoke(project));
                    return EmbeddedDataReader.ReadInt32(6816) != 0;
                }
            }
            catch
            {
                Slot26.Invoke(Log, EmbeddedStringReader.ReadString(20740), EmbeddedStringReader.ReadString(5527), ExtensionName,
                    projectPath);
                return EmbeddedDataReader.ReadInt32(6820) != 0;
            }

            SingletonHolder1024.Invoke(Log, EmbeddedStringReader.ReadString(20807), EmbeddedStringReader.ReadString(5527), ExtensionName, 
                path);

            if (!FileExists(path))
            {
                Slot26.Invoke(Log, EmbeddedStringReader.ReadString(20896), EmbeddedStringReader.ReadString(5527), ExtensionName, 
                    path);
                return EmbeddedDataReader.ReadInt32(6824) != 0;
            }

            CoralHolder.Invoke(Log, EmbeddedStringReader.ReadString(11597), EmbeddedStringReader.ReadString(5527), ExtensionName, 
                path);

            // The root-path check applies only to single items; folder syncs skip it.
            if (!isFolder)
            {
                if (IsRootFolder(path))
                {
                    Slot26.Invoke(Log, EmbeddedStringReader.ReadString(20953), EmbeddedStringReader.ReadString(5527), ExtensionName, 
                        path);
                    return EmbeddedDataReader.ReadInt32(6828) != 0;
                }
            }

            return EmbeddedDataReader.ReadInt32(6832) != 0;
        }

        public void CopyFiles(SyncContext context, FileSync.FileSystemAccess fileSystem, FileSync.FileQueue queue, bool isFolder)
        {
        }

        /// <summary>
        /// Returns a fixed embedded flag regardless of what it finds; its work is the side effect
        /// of saving file indexes for confirmed uploads.
        /// </summary>
        public bool CanRun()
        {
            DefaultHolder070.Invoke(Log, EmbeddedStringReader.ReadString(21101), InstanceHolder064.Invoke(pendingUploads));

            foreach (PendingUpload upload in pendingUploads)
            {
                Talnelia.Bim360.Field.File file = FileCaster.CastToFile(Field.DownloadFile(
                    upload.FileId, EmbeddedDataReader.ReadInt32(6836), EmbeddedStringReader.ReadString(21164), 
                    CurrentName.Name));

                // SingletonHolder111 is the same test DownloadFile2 used to decide to queue the
                // upload, so a file that still passes it is skipped and checked again on a later
                // call.
                if (SingletonHolder111.Invoke(file))
                {
                    continue;
                }

                // The stored fingerprint is compared with one rebuilt from the freshly downloaded
                // file by the same NameSelector, so a match means those fields agree with what was
                // seen at upload time.
                if (ConstantHolder04.Invoke(upload.FileName, SingletonHolder110.Invoke(PendingUpload.NameSelector, file), 
                    EmbeddedDataReader.ReadInt32(6840) != 0))
                {
                    DefaultHolder070.Invoke(Log, EmbeddedStringReader.ReadString(21181), file.ResolvedPath);
                    FileSync.SaveFileIndex(upload.Source, FormatRevisionDate(SingletonHolder302.Invoke(file)));
                }
            }

            return EmbeddedDataReader.ReadInt32(6844) != 0;
        }

        public Logger Log
        {
            get {
                return log;
            }
            set {
                log = value;
            }
        }

        #region Shared impl

        /// <summary>
        /// Shared function for computing remote filepath.
        /// </summary>
        public string ResolvePath(string parentPath, string name)
        {
            // For a root parent the prefix is empty; otherwise the parent is first combined by
            // Aurora with an embedded string, and the result is then combined with name.
            string fileDirName = Aurora.Invoke(FolderPickerForm.IsRootPath(parentPath) ? "" : Aurora.Invoke(parentPath, EmbeddedStringReader.ReadString(14077)),
                name);

            if (!FolderPickerForm.IsRootPath(fileDirName))
            {
                // The folder lookup's result is discarded; only root paths skip the call.
                Field.GetFolder(fileDirName);
            }

            return fileDirName;
        }

        public void DeleteFile2(string path)
        {
            Field.DeleteFolder(path);
        }

        /// <summary>
        /// When ConstantHolder04 rejects path against an embedded string and path is not the root,
        /// existence is decided by testing path against every folder name the client reports; any
        /// other path gets a fixed embedded flag.
        /// </summary>
        public bool FileExists(string path)
        {
            if (!ConstantHolder04.Invoke(path, EmbeddedStringReader.ReadString(14332), EmbeddedDataReader.ReadInt32(6848) != 0))
            {
                if (!IsRootFolder(path))
                {
                    return Field.GetFolderNames().Any(name => 
                        ConstantHolder04.Invoke(path, name, EmbeddedDataReader.ReadInt32(75428) != 0));
                }
            }

            return EmbeddedDataReader.ReadInt32(6852) != 0;
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public string ReadText(string path)
        {
            return path;
        }

        /// <summary>
        /// Root paths come back as given; other paths go to Sentinel020 together with an offset
        /// equal to SharedHolder103's result for path and an embedded string, plus an embedded
        /// number.
        /// </summary>
        public string GetFileUrl(string path)
        {
            if (FolderPickerForm.IsRootPath(path))
            {
                return path;
            }
            return Sentinel020.Invoke(path,
                SharedHolder103.Invoke(path, EmbeddedStringReader.ReadString(14077)) + EmbeddedDataReader.ReadInt32(6856));
        }

        /// <summary>
        /// Builds one SourceFileInfo per remote file in the client's order; an empty file list
        /// gives an empty array.
        /// </summary>
        public SourceFileInfo[] GetEntries(string path)
        {
            Talnelia.Bim360.Field.File[] files = Field.GetFiles(path);

            return files.Select(file =>
            {
                SourceFileInfo fileRevision = new SourceFileInfo();
                StaticHolder87.Invoke(fileRevision, file);
                MissingWasher.Invoke(fileRevision, SingletonHolder0902.Invoke(file));
                KeystoneHolder.Invoke(fileRevision, FormatRevisionDate(SingletonHolder302.Invoke(file)));
                return fileRevision;
            }).ToArray();
        }

        /// <summary>
        /// Always fetches the client's full folder list, then lets NameMatcher select from it using
        /// path.
        /// </summary>
        public string[] ListNames(string path)
        {
            string[] folderNames = Field.GetFolderNames();
            return NameMatcher.Match(path, folderNames, EmbeddedDataReader.ReadInt32(6860) != 0);
        }

        /// <summary>
        /// Downloads the entry's remote file to a local path derived from the entry and returns
        /// that path. Each call overwrites DownloadFile_ToCleanup, so Cleanup deletes only the most
        /// recent download.
        /// </summary>
        public string GetEntryName(SourceFileInfo entry)
        {
            string targetPath = ConstantHolder30.Invoke(FileCaster.CastToFile(SharedHolder67.Invoke(entry)));

            DownloadFile_ToCleanup = InstanceHolder382.Invoke(SingletonHolder0254.Invoke(), InstanceHolder504.Invoke(entry));

            Field.DownloadFile(targetPath, EmbeddedDataReader.ReadInt32(6864), 
                EmbeddedStringReader.ReadString(21236), DownloadFile_ToCleanup);

            return DownloadFile_ToCleanup;
        }
        #endregion

        public string DownloadFile_ToCleanup
        {
            get => downloadFileToCleanup;
            set => downloadFileToCleanup = value;
        }

        /// <summary>
        /// Records an upload whose result was not yet final: the remote id to re-fetch, a
        /// fingerprint of the file at upload time, and the filter CanRun passes to SaveFileIndex.
        /// </summary>
        private struct PendingUpload
        {
            public string FileId;
            public string FileName;
            public FileSync.FileFilter Source;

            /// <summary>
            /// Builds the fingerprint from the file's size and two integer values. Each value is
            /// written into an array whose length and slot indexes come from embedded data, and the
            /// array is then joined with an embedded string.
            /// </summary>
            public static Func<Talnelia.Bim360.Field.File, string> NameSelector = file =>
            {
                string separator = EmbeddedStringReader.ReadString(16485);
                string[] parts = ArrayFactory.Create(EmbeddedDataReader.ReadInt32(80904));

                long size = FileLongReader.Invoke(file);
                parts[EmbeddedDataReader.ReadInt32(80908)] = StaticHolder63.Invoke(ref size);

                int number = FileIntReader.Invoke(file);
                parts[EmbeddedDataReader.ReadInt32(80912)] = IntToStringConverter.Invoke(ref number);

                number = InstanceHolder0393.Invoke(file);
                parts[EmbeddedDataReader.ReadInt32(80916)] = IntToStringConverter.Invoke(ref number);

                return ShadowToken.Invoke(separator, parts);
            };
        }

        /// <summary>
        /// Each of these members returns a fixed embedded value and ignores its arguments.
        /// </summary>
        public bool IsEntryValid(SourceFileInfo entry) => EmbeddedDataReader.ReadInt32(6884) != 0;
        public bool DirectoryExists(string path) => EmbeddedDataReader.ReadInt32(6888) != 0;
        public bool IsFolderEmpty(string path) => EmbeddedDataReader.ReadInt32(6892) != 0;
        public bool CompareEntries(bool isFolder, SourceFileInfo first, SourceFileInfo second) => EmbeddedDataReader.ReadInt32(6896) != 0;
        public string[] Categories => Array.Empty<string>();

        #region file versioning
        /// <summary>
        /// Deletes the file left by the last GetEntryName call, then resets the tracked path so a
        /// second call does not reuse it.
        /// </summary>
        public void Cleanup()
        {
            FileSync.DeleteFile(DownloadFile_ToCleanup, EmbeddedDataReader.ReadInt32(6868) != 0);
            DownloadFile_ToCleanup = CurrentName.Name;
        }

        /// <summary>
        /// Uploads localPath to remotePath, and by default takes the version from the upload
        /// response. For files whose extension matches an embedded string, the uploaded file is
        /// fetched again. If it passes SingletonHolder111 it is queued for CanRun and the response
        /// version is kept; otherwise the version comes from the fetched file.
        /// </summary>
        public string DownloadFile2(string remotePath, string localPath, FileSync.FileFilter filter)
        {
            UploadResponse res = Field.UploadFile(localPath, remotePath, null, null, CurrentName.Name);
            string version = FormatRevisionDate(SingletonHolder733.Invoke(res));

            if (ConstantHolder04.Invoke(new FileInfo(localPath).Extension, EmbeddedStringReader.ReadString(11975), 
                EmbeddedDataReader.ReadInt32(6872) != 0))
            {
                Talnelia.Bim360.Field.File fileIfKnown = FileCaster.CastToFile(
                    Field.DownloadFile(
                        ServiceHolder067.Invoke(res), EmbeddedDataReader.ReadInt32(6876), EmbeddedStringReader.ReadString(21164), 
                        CurrentName.Name));

                if (SingletonHolder111.Invoke(fileIfKnown))
                {
                    DefaultHolder070.Invoke(Log, EmbeddedStringReader.ReadString(21253), fileIfKnown.ResolvedPath);
                    pendingUploads.Add(new PendingUpload()
                    {
                        FileId = ConstantHolder30.Invoke(fileIfKnown),
                        FileName = SingletonHolder110.Invoke(PendingUpload.NameSelector, fileIfKnown),
                        Source = filter
                    });
                }
                else
                {
                    version = FormatRevisionDate(SingletonHolder302.Invoke(fileIfKnown));
                }
            }

            return version;
        }

        /// <summary>
        /// Deletes the remote file by the id taken from the entry, with an embedded number as the
        /// second argument.
        /// </summary>
        public void RemoveEntry(SourceFileInfo entry)
        {
            Field.DeleteFile(ConstantHolder30.Invoke(
                FileCaster.CastToFile(SharedHolder67.Invoke(entry))), EmbeddedDataReader.ReadInt32(6880));
        }

        public void ClearDirectory(string path)
        {
        }
        #endregion

        public string NormalizePath(string value) => HolderBoth20.Invoke(value, EmbeddedStringReader.ReadString(3633), EmbeddedStringReader.ReadString(21358));

        #region helpers
        private static bool IsRootFolder(string path)
        {
            return ConstantHolder04.Invoke(path, EmbeddedStringReader.ReadString(21361), EmbeddedDataReader.ReadInt32(6900) != 0);
        }

        /// <summary>
        /// Overwrites Field on every call, even with a null result, so callers check Field
        /// afterwards rather than relying on an earlier connection.
        /// </summary>
        private void EnsureConnection(IIntegrationConnection[] connections)
        {
            Field = IntegrationExtensions.GetConnection<FieldClient>(connections, null);
        }

        /// <summary>
        /// Parses a service date and re-formats it with an embedded format string. GetEntries,
        /// CanRun and DownloadFile2 all pass revision values through here, so the versions they
        /// produce share one format.
        /// </summary>
        private static string FormatRevisionDate(string value)
        {
            DateTime revisionDate = FieldClient.ParseDate(value);

            return ConstantHolder011.Invoke(ref revisionDate, 
                EmbeddedStringReader.ReadString(21378));
        }
        #endregion
    }
}
