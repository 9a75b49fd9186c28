using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using App;
using Talnelia._360Sync.Platform.Extension;

namespace Talnelia._360Sync.WindowsSync
{
    public partial class FileSync : IIntegration
    {
        /// <summary>The folder depth below the mapping's folders that the running comparison is at.</summary>
        private int syncLevel;

        public string Description => LookupTextOne;

        internal string IntegrationName => Name;

        internal string GetDisplayName()
        {
            return Name;
        }

        /// <summary>
        /// Syncs one folder of a mapping into its target folder: the files that are new or changed (by the sync index)
        /// are transferred, the target files the source no longer has are removed (unless kept), the index is written,
        /// and the sub folders are synced in turn down to the folder depth the licence allows.
        /// </summary>
        private bool CompareEndpoints(string sourcePath, string targetPath, int level)
        {
            bool succeeded = true;
            syncLevel = level;

            SourceFileInfo[] sourceItems;
            string[] sourceNames;
            SourceFileInfo[] targetItems;
            string[] targetNames;
            ScanDirectories(sourcePath, targetPath, out sourceItems, out sourceNames, out targetItems, out targetNames);

            foreach (SourceFileInfo item in sourceItems)
            {
                item.Id = item.Id ?? item.FileName;
            }

            SyncIndex index = GetIndexFileMetadata(WithSeparator(sourcePath), WithSeparator(targetPath));
            SyncIndexProject project = index.FindOrAddProject(FileSystem.SyncPath ?? "");

            foreach (SourceFileInfo item in sourceItems)
            {
                SourceFileInfo counterpart = targetItems.FirstOrDefault(target => string.Equals(target.FileName, item.FileName, StringComparison.OrdinalIgnoreCase));
                bool added;
                SyncIndexFile entry = project.FindOrAddFile(item.Id, out added);
                if (!CanSyncFile(item, counterpart, entry))
                {
                    continue;
                }
                try
                {
                    RunWithRetry(() =>
                    {
                        FileStats stats = Watcher;
                        string sourceFileLocation;
                        long fileSize;
                        TransferFile(item, ref stats, out sourceFileLocation, out fileSize);
                        FileFilter filter = new FileFilter();
                        filter.IndexPath = index.Path;
                        filter.SyncId = FileSystem.SyncPath;
                        filter.FileName = item.Id;
                        string targetVersion = ListFilesFiltered(targetPath, sourceFileLocation, fileSize, ref stats, filter);
                        entry.SourceVersion = item.VersionIdentifier;
                        entry.Value = targetVersion;
                        logger.InfoFormat("{0} {1}", IndentText, item.FileName);
                    });
                }
                catch (Exception ex)
                {
                    LogMessage(string.Concat(item.FileName, ": ", ex.Message), ex, true);
                    Watcher.ErrorCount++;
                    project.RemoveFile(item.Id);
                    succeeded = false;
                }
                finally
                {
                    RunSafely(FileSystem.Source.Cleanup);
                }
            }

            if (!CopyMissingFiles(sourceItems, targetItems))
            {
                succeeded = false;
            }

            UpdateIndexFiles(sourceItems, index, project);

            Dictionary<string, string> folders = BuildFileHashes(sourceNames, targetPath);
            if (!DeleteStaleFiles(targetNames, folders))
            {
                succeeded = false;
            }
            foreach (KeyValuePair<string, string> folder in folders)
            {
                if (!string.IsNullOrEmpty(folder.Value))
                {
                    succeeded &= CompareEndpoints(folder.Key, folder.Value, level + 1);
                }
            }
            syncLevel = level;
            return succeeded;
        }

        private static string WithSeparator(string path)
        {
            if (string.IsNullOrEmpty(path) || path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                return path;
            }
            return string.Concat(path, System.IO.Path.DirectorySeparatorChar.ToString());
        }

        /// <summary>
        /// The delegates the sync passes to LINQ.
        /// </summary>
        [Serializable]
        private sealed class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            internal string FormatRequirement(IntegrationExtensions.Requirements requirement) => requirement.RequirementDisplayString();

            internal string FormatRequirementName(IntegrationExtensions.Requirements requirement) => requirement.RequirementDisplayString();

            internal string FormatRequirementTitle(IntegrationExtensions.Requirements requirement) => requirement.RequirementDisplayString();

            internal string IdentityText(string text) => text;

            internal string IdentityLabel(string text) => text;

            internal int CountGroup(IGrouping<string, string> group) => group.Count();

            internal int CountGroupItems(IGrouping<string, string> group) => group.Count();

            internal string DescribeGroup(IGrouping<string, string> group) => string.Format("{0} x {1}", group.Count(), group.Key);

            internal string FormatGroupSummary(IGrouping<string, string> group) => string.Format("{0} x {1}", group.Count(), group.Key);

            internal bool IsHiddenItem(SourceFileInfo item) => !IsSyncTempFile(item.FileName ?? "");

            internal string GetItemName(SourceFileInfo item) => item.FileName;

            internal bool IsReadOnlyItem(SourceFileInfo item) => !IsSyncTempFile(item.FileName ?? "");

            internal bool CanRegisterType(Type type) => type.IsClass && !type.IsAbstract && typeof(IIntegrationExtension).IsAssignableFrom(type);

            internal bool IsProgramPlatformType(Type type) => type.GetConstructor(Type.EmptyTypes) != null;

            internal IIntegrationExtension ResolveTypeDescriptor(Type type) => (IIntegrationExtension)Activator.CreateInstance(type);

            internal string GetDescriptorLabel(IIntegrationExtension extension) => extension.ExtensionName;
        }

        private sealed class FindClosure
        {
            public string targetName;

            internal bool HasMatchingItemName(IIntegrationExtension extension)
            {
                return string.Equals(extension.ExtensionName, targetName, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// The state of one file-sync mapping: whether all of it succeeded, and the clean-up of both ends.
        /// </summary>
        private sealed class FileItemState
        {
            public FileSync Owner;
            public bool AllSucceeded;

            internal void RunCheck()
            {
                Owner.FileSystem.Source.Cleanup();
            }

            internal void RunAlternateCheck()
            {
                Owner.FileSystem.Destination.Cleanup();
            }
        }

        /// <summary>
        /// The state of one publish-model mapping.
        /// </summary>
        private sealed class FirstStepContext
        {
            public FileSync Owner;
            public bool AllSucceeded;

            internal void RunCheck()
            {
                Owner.FileSystem.Source.Cleanup();
            }

            internal void RunAlternateCheck()
            {
                Owner.FileSystem.Destination.Cleanup();
            }
        }

        /// <summary>
        /// The files and folders of one scanned folder, cut to the licence's limits.
        /// </summary>
        private sealed class FileSyncContext
        {
            public FileSync Owner;
            public List<SourceFileInfo> Items;
            public List<string> Names;

            /// <summary>True for a file beyond the number of files per folder the licence allows.</summary>
            internal bool CanSyncItem(SourceFileInfo item)
            {
                return Items.IndexOf(item) >= Owner.Queue.MaxFilesPerFolder;
            }

            internal void QueueItem(SourceFileInfo item)
            {
                Items.Remove(item);
                Owner.LogMessage(LimitText(string.Format("{0} was not synced: the licence allows {1} files per folder.", item.FileName, Owner.Queue.MaxFilesPerFolder)), null, true);
            }

            internal string ResolvePath(string path)
            {
                return path;
            }

            /// <summary>True for a sub folder below the folder depth the licence allows.</summary>
            internal bool CanSyncPath(string path)
            {
                return Owner.syncLevel + 1 > Owner.Queue.MaxFolderLevel;
            }

            internal void SyncPath(string path)
            {
                Names.Remove(path);
                Owner.LogMessage(LimitText(string.Format("{0} was not synced: the licence allows {1} folder levels.", path, Owner.Queue.MaxFolderLevel)), null, true);
            }

            private string LimitText(string text)
            {
                return string.IsNullOrEmpty(Owner.Queue.LimitMessage) ? text : string.Concat(text, " ", Owner.Queue.LimitMessage);
            }
        }

        private sealed class FileEntryState
        {
            public string targetPath;

            internal bool Matches(string sourcePath)
            {
                return string.Equals(System.IO.Path.GetFileName(sourcePath), System.IO.Path.GetFileName(targetPath), StringComparison.OrdinalIgnoreCase);
            }
        }

        private sealed class FileNameState
        {
            public string targetKey;

            internal bool MatchesKey(KeyValuePair<string, string> pair)
            {
                return string.Equals(Normalize(pair.Value), Normalize(targetKey), StringComparison.OrdinalIgnoreCase);
            }

            private static string Normalize(string path)
            {
                return (path ?? "").TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            }
        }

        private struct ConflictState
        {
            public bool IsEnabled;
        }

        internal sealed partial class FileStats
        {
            private long filesProcessedForTarget;
            private long filesizeProcessedForTarget;

            public string Name { get => fileName; set => fileName = value; }

            public DateTime CreationTime { get => creationTime; set => creationTime = value; }

            public DateTime ExecutionFinish { get => executionFinish; set => executionFinish = value; }

            /// <summary>The folder the statistics are about.</summary>
            public string Path { get; set; }

            public TimeSpan TotalTimeTakenToQuerySourceLocation { get => fileScanTime; set => fileScanTime = value; }

            public TimeSpan TotalTimeTakenToQueryFolderLocation { get => downloadTransferTime; set => downloadTransferTime = value; }

            public long FilesizeProcessedForSync { get => bytesCopied; set => bytesCopied = value; }

            public long FilesProcessedForSync { get => fileCount; set => fileCount = value; }

            public long FilesizeProcessedForTarget { get => filesizeProcessedForTarget; set => filesizeProcessedForTarget = value; }

            public long FilesProcessedForTarget { get => filesProcessedForTarget; set => filesProcessedForTarget = value; }

            public long ErrorCount { get => errorCount; set => errorCount = value; }

            public static FileStats Add(FileStats total, FileStats part)
            {
                if (total == null)
                {
                    return part;
                }
                if (part == null)
                {
                    return total;
                }
                FileStats sum = total + part;
                sum.filesProcessedForTarget = total.filesProcessedForTarget + part.filesProcessedForTarget;
                sum.filesizeProcessedForTarget = total.filesizeProcessedForTarget + part.filesizeProcessedForTarget;
                sum.Path = total.Path;
                return sum;
            }

            /// <summary>The statistics as text; <paramref name="detailed"/> adds the times and sizes.</summary>
            public string BuildSummary(bool detailed)
            {
                StringBuilder text = new StringBuilder();
                DateTime finish = executionFinish == default(DateTime) ? DateTime.Now : executionFinish;
                text.AppendLine(string.Format("Statistics: {0}", fileName));
                text.AppendLine(string.Format("{0}Started: {1}, finished: {2} ({3:hh\\:mm\\:ss})", IndentText, creationTime, finish, finish - creationTime));
                text.AppendLine(string.Format("{0}Files read from the source: {1}", IndentText, fileCount));
                text.AppendLine(string.Format("{0}Files written to the target: {1}", IndentText, filesProcessedForTarget));
                text.AppendLine(string.Format("{0}Errors: {1}", IndentText, errorCount));
                if (detailed)
                {
                    text.AppendLine(string.Format("{0}Bytes read: {1}, bytes written: {2}", IndentText, bytesCopied, filesizeProcessedForTarget));
                    text.AppendLine(string.Format("{0}Time reading the source: {1}, time writing the target: {2}", IndentText, fileScanTime, downloadTransferTime));
                }
                return text.ToString();
            }
        }
    }
}

namespace Talnelia._360Sync.WindowsSync
{
    public partial class FileSync
    {
        /// <summary>
        /// The switches of a run that the publishing endpoints read from its arguments.
        /// </summary>
        internal static class PublishPropertyNames
        {
            internal const string IsThreeSixtyFile = "/360file";
        }
    }
}
