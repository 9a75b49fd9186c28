/*
 * Keeps a sync index on disk as XML, finds integration extensions by reflection, and wraps file
 * deletion and attribute changes in existence checks. SyncFile and SaveFileIndex both serialize
 * with XmlExtensions.ToXml. SyncFile writes the index it is given. SaveFileIndex reloads an index
 * file, changes a single entry and writes it back. The nested types carry data between sync steps:
 * access endpoints, run limits, the index entry a transfer updates, and per-file statistics that
 * can be summed with the + operator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using App;
using Talnelia._360Sync.Platform.Extension;

namespace Talnelia._360Sync.WindowsSync
{
    public partial class FileSync : IIntegration
    {
        internal void SyncFile(SyncIndex index)
        {
            logger.Info(EmbeddedStringReader.ReadString(9161));
            string src = index.GetSource();
            index.SetSource(CurrentName.Name);
            string srcTemp = index.GetSourceTemp();
            index.SetSourceTemp(CurrentName.Name);
            logger.Info(EmbeddedStringReader.ReadString(9208), src);
            if (Alphaleonis.Win32.Filesystem.File.Exists(src))
            {
                // Two attribute flags read from embedded data are cleared on an existing target
                // before it is overwritten. RemoveAttributes itself skips a missing file.
                RemoveAttributes(src, (FileAttributes)EmbeddedDataReader.ReadInt32(1400));
                RemoveAttributes(src, (FileAttributes)EmbeddedDataReader.ReadInt32(1404));
            }
            string srcReadFrom = src;
            // When FileNames.IsValidPath accepts src, the XML goes to a fresh temp file and is
            // moved onto src afterwards; otherwise it is written to src directly.
            if (FileNames.IsValidPath(src))
            {
                srcReadFrom = Path.GetTempFileName();
                logger.Info(EmbeddedStringReader.ReadString(9263), srcReadFrom);
            }
            System.IO.File.WriteAllText(srcReadFrom, XmlExtensions.ToXml(index));
            // Pauses for a time in milliseconds read from embedded data, between writing the XML
            // and moving it.
            Thread.Sleep(EmbeddedDataReader.ReadInt32(1408));
            if (srcReadFrom != src)
            {
                logger.Info(EmbeddedStringReader.ReadString(9334));
                Alphaleonis.Win32.Filesystem.CopyMoveResult Result = Alphaleonis.Win32.Filesystem.File.Move(srcReadFrom, src, (Alphaleonis.Win32.Filesystem.MoveOptions)EmbeddedDataReader.ReadInt32(1412));
            }
            // The extra attribute is set on src only when InstanceHolder095.IsSet accepts the
            // original source-temp value.
            if (InstanceHolder095.IsSet(srcTemp))
            {
                Alphaleonis.Win32.Filesystem.File.SetAttributes(src, Alphaleonis.Win32.Filesystem.File.GetAttributes(src) | (FileAttributes)EmbeddedDataReader.ReadInt32(1416));
            }
            index.SetSource(src);
            index.SetSourceTemp(srcTemp);
        }

        internal void ProcessPending(SyncIndex index)
        {
            string src = index.GetSource();
            if (Alphaleonis.Win32.Filesystem.File.Exists(src))
            {
                logger.Info(EmbeddedStringReader.ReadString(9423), src);
                // The second argument of AlphaFS File.Delete is its ignore-read-only switch, here
                // taken from embedded data.
                Alphaleonis.Win32.Filesystem.File.Delete(src, EmbeddedDataReader.ReadInt32(1420) != 0);
            }
        }

        internal static void SaveFileIndex(FileFilter filter, string value)
        {
            SyncIndex idx = XmlExtensions.FromXml<SyncIndex>(filter.IndexPath, EmbeddedDataReader.ReadInt32(1424) != 0, EmbeddedDataReader.ReadInt32(1428) != 0);
            bool added;
            // Project and file entries are created when missing; added tells whether the file
            // entry is new.
            SyncIndexFile indexFile = idx.FindOrAddProject(filter.SyncId).FindOrAddFile(filter.FileName, out added);
            // The file is written back only when the entry already existed and its stored value
            // fails ConstantHolder04.Matches against the new value. A newly added entry does not
            // cause a write in this call.
            if (!added)
            {
                if (!ConstantHolder04.Matches(indexFile.Value, value, EmbeddedDataReader.ReadInt32(1432) != 0))
                {
                    indexFile.Value = value;
                    System.IO.File.WriteAllText(filter.IndexPath, XmlExtensions.ToXml(idx));
                }
            }
        }

        internal static IEnumerable<IIntegrationExtension> GetIntegrations()
        {
            // GetTypes runs at once; the filters, projection and ordering are deferred and run
            // again on each enumeration of the result.
            return Assembly.GetExecutingAssembly().GetTypes()
                .Where(DelegateCache.Instance.CanRegisterType)
                .Where(DelegateCache.Instance.IsProgramPlatformType)
                .Select(DelegateCache.Instance.ResolveTypeDescriptor)
                .OrderBy(DelegateCache.Instance.GetDescriptorLabel);
        }

        internal static IIntegrationExtension FindIntegration(string targetName)
        {
            FindClosure closure = new FindClosure();
            closure.targetName = targetName;
            // Returns null when no integration matches targetName.
            return GetIntegrations().FirstOrDefault(closure.HasMatchingItemName);
        }

        internal static bool IsSyncTempFile(string path)
        {
            // Only the file-name part is compared, so the directory has no effect on the result.
            return ConstantHolder04.Matches(Path.GetFileName(path), LookupTextFour, EmbeddedDataReader.ReadInt32(1436) != 0);
        }

        internal static void DeleteFile(string filePath, bool ignoreReadOnly = true)
        {
            // A null, empty or missing path is a silent no-op rather than an error.
            if (!string.IsNullOrEmpty(filePath))
            {
                if (Alphaleonis.Win32.Filesystem.File.Exists(filePath))
                {
                    Alphaleonis.Win32.Filesystem.File.Delete(filePath, ignoreReadOnly);
                }
            }
        }

        internal static void RemoveAttributes(string fname, FileAttributes attribs)
        {
            if (string.IsNullOrEmpty(fname) || !Alphaleonis.Win32.Filesystem.File.Exists(fname))
            {
                return;
            }
            FileAttributes attributes = Alphaleonis.Win32.Filesystem.File.GetAttributes(fname);
            // HasFlag needs every bit of attribs to be set. For example, with attribs =
            // ReadOnly|Hidden and a file that is only ReadOnly, nothing is cleared.
            if (attributes.HasFlag(attribs))
            {
                Alphaleonis.Win32.Filesystem.File.SetAttributes(fname, attributes & ~attribs);
            }
        }

        internal static string ResolveName(IIntegrationExtension extension, string name)
        {
            // The comparison is on the exact runtime type, so a subclass of that type keeps its
            // own name.
            if (extension.GetType() != Type.GetTypeFromHandle(SixthReferencedTypeHandle.GetTypeHandle()))
            {
                return name;
            }
            return EmbeddedStringReader.ReadString(5023);
        }

        private static void ReportConflict(string itemName, IIntegrationExtension extension, string path, ref ConflictState state)
        {
            // Warns only when the extension reports no file at path. Because state is passed by
            // ref, the caller's IsEnabled changes only in that case.
            if (!extension.FileExists(path))
            {
                logger.Warn(EmbeddedStringReader.ReadString(9472), itemName, extension.ExtensionName, path);
                state.IsEnabled = EmbeddedDataReader.ReadInt32(1440) != 0;
            }
        }

        private string DescribeFile(SourceFileInfo fileInfo)
        {
            return ResolveFilePath(fileInfo);
        }

        internal static void LogWarning(string message)
        {
            logger.Warn(EmbeddedStringReader.ReadString(9541), EmbeddedStringReader.ReadString(5527), message);
        }

        internal static string JoinArguments(string value)
        {
            string[] parts = new string[EmbeddedDataReader.ReadInt32(1444)];
            parts[EmbeddedDataReader.ReadInt32(1448)] = value;
            parts[EmbeddedDataReader.ReadInt32(1452)] = LookupTextFour;
            // string.Concat treats null array elements as empty, so slots left unfilled add
            // nothing to the result.
            return string.Concat(parts);
        }

        internal sealed class FileSystemAccess
        {
            public IIntegrationExtension Source { get; set; }
            public IIntegrationExtension Destination { get; set; }
            /// <summary>
            /// Alias of Destination: setting either property changes both.
            /// </summary>
            public IIntegrationExtension Target { get { return Destination; } set { Destination = value; } }
            public string SyncId { get; set; }
            public string SyncPath { get; set; }
            public FileStats Stats { get; set; }
        }

        /// <summary>
        /// The limits the licence puts on one run (files per folder, folder depth) and the files queued under them.
        /// </summary>
        internal struct FileQueue
        {
            public int MaxFilesPerFolder;
            public int MaxFolderLevel;
            public string LimitMessage;
            public int Count;

            public override string ToString()
            {
                // Null or empty LimitMessage leaves a trailing space that TrimEnd removes. With
                // 100, 3 and null the result is "Limits: 100 files per folder, 3 folder levels."
                return string.Format("Limits: {0} files per folder, {1} folder levels. {2}", MaxFilesPerFolder, MaxFolderLevel, LimitMessage).TrimEnd();
            }
        }

        /// <summary>
        /// Names the entry of a sync index file that a transferred file belongs to.
        /// </summary>
        internal sealed class FileFilter
        {
            public string IndexPath { get; set; }
            public string SyncId { get; set; }
            public string FileName { get; set; }
        }

        internal sealed partial class FileStats
        {
            private string fileName;
            private DateTime creationTime;
            private DateTime executionFinish;
            private TimeSpan fileScanTime;
            private TimeSpan downloadTransferTime;
            private long bytesCopied;
            private long bytesSkipped;
            private TimeSpan timeSpent;
            private long fileCount;
            private long errorCount;

            /// <summary>
            /// Both operands are dereferenced, so a null operand throws NullReferenceException.
            /// </summary>
            public static FileStats operator +(FileStats lhs, FileStats rhs)
            {
                FileStats ss = new FileStats();
                // Name, creation time and finish time come from lhs alone, so a + b and b + a can
                // differ in these fields. Durations, byte counts, file counts and error counts are
                // summed.
                ss.fileName = lhs.fileName;
                ss.creationTime = lhs.creationTime;
                ss.executionFinish = lhs.executionFinish;
                ss.fileScanTime = lhs.fileScanTime.Add(rhs.fileScanTime);
                ss.downloadTransferTime = lhs.downloadTransferTime.Add(rhs.downloadTransferTime);
                ss.bytesCopied = lhs.bytesCopied + rhs.bytesCopied;
                ss.bytesSkipped = lhs.bytesSkipped + rhs.bytesSkipped;
                ss.timeSpent = lhs.timeSpent.Add(rhs.timeSpent);
                ss.fileCount = lhs.fileCount + rhs.fileCount;
                ss.errorCount = lhs.errorCount + rhs.errorCount;
                return ss;
            }

            public override string ToString()
            {
                // The summary format depends on a flag read from embedded data.
                return BuildSummary(EmbeddedDataReader.ReadInt32(75068) != 0);
            }
        }
    }
}
