/*
 * Scans a source root and a target index, then reconciles them: listing, filtering and ordering
 * files; pairing source paths with target paths; copying target-side items that no source item
 * describes; deleting target paths that the pairing map does not cover; and checking whether one
 * file pair may sync. The source side is always reached through
 * InstanceHolder1158.Invoke(FileSystem) with rootPath, and the target side through
 * Sentinel043.Invoke(FileSystem) with indexName. The arrays that ScanDirectories returns and the
 * map that BuildFileHashes returns have the shapes that the copy and delete methods take. When the
 * Host check through UplandHolder is true, copy and delete only log what they would do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App;
using Talnelia._360Sync.Platform.Extension;

namespace Talnelia._360Sync.WindowsSync
{
    public partial class FileSync : IIntegration
    {
        private void ScanDirectories(string rootPath,
                           string indexName,
            out SourceFileInfo[] sourceItems,
            out string[] sourceNames,
            out SourceFileInfo[] targetItems,
            out string[] targetNames)
        {
            // A FileSyncContext holds the ordered lists and supplies the filter and action
            // delegates used below. Owner is assigned before any of those delegates are handed
            // out.
            FileSyncContext context = new FileSyncContext();
            context.Owner = this;
            AnchorHolder2.Invoke(logger, EmbeddedStringReader.ReadString(6692), Array.Empty<object>());
            sourceItems = InstanceHolder1158.Invoke(FileSystem).GetFiles(rootPath);
            AnchorHolder2.Invoke(logger, EmbeddedStringReader.ReadString(6755), Array.Empty<object>());
            sourceNames = InstanceHolder1158.Invoke(FileSystem).GetFilePaths(rootPath);
            AnchorHolder2.Invoke(logger, EmbeddedStringReader.ReadString(6828), Array.Empty<object>());
            targetItems = Sentinel043.Invoke(FileSystem).GetFiles(indexName);
            AnchorHolder2.Invoke(logger, EmbeddedStringReader.ReadString(6901), Array.Empty<object>());
            targetNames = Sentinel043.Invoke(FileSystem).GetFilePaths(indexName);
            AnchorHolder2.Invoke(logger, EmbeddedStringReader.ReadString(6984), Array.Empty<object>());

            // Source items are filtered by IsHiddenItem and sorted by GetItemName. context.Items
            // keeps that sequence for QueueItem and for the reassigned sourceItems.
            context.Items = sourceItems
                .Where(DelegateCache.Instance.IsHiddenItem)
                .OrderBy(DelegateCache.Instance.GetItemName)
                .ToList();
            // Only items that pass context.CanSyncItem go to context.QueueItem. The out parameter
            // sourceItems is then rebuilt from the full sorted context.Items, so callers get the
            // filtered, ordered set rather than the raw listing.
            ItemActionHolder.Invoke(context.Items.Where(context.CanSyncItem).ToList(), context.QueueItem);
            sourceItems = Holder452.Invoke(context.Items);
            // Target items are filtered by IsReadOnlyItem, but targetNames is returned exactly as
            // listed, so its count may differ from that of targetItems.
            targetItems = targetItems.Where(DelegateCache.Instance.IsReadOnlyItem).ToArray();

            AnchorHolder2.Invoke(logger, EmbeddedStringReader.ReadString(7063), Array.Empty<object>());
            // Paths are ordered by context.ResolvePath, and only those that pass CanSyncPath reach
            // SyncPath. The same rebuild of the out parameter happens here as for the items above.
            context.Names = sourceNames.OrderBy(context.ResolvePath).ToList();
            InsigniaHolder.Invoke(context.Names.Where(context.CanSyncPath).ToList(), context.SyncPath);
            sourceNames = InstanceHolder028.Invoke(context.Names);

            // Both summaries are built after the reassignments above, so the logged item counts
            // reflect the filtered arrays. The one exception is targetNames, whose count is
            // unfiltered. Slot positions and array size come from embedded data, so each slot must
            // stay within the created length.
            object[] itemSummary = ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(1172));
            itemSummary[EmbeddedDataReader.ReadInt32(1176)] = EmbeddedStringReader.ReadString(5527);
            itemSummary[EmbeddedDataReader.ReadInt32(1180)] = InstanceHolder1158.Invoke(FileSystem).ExtensionName;
            itemSummary[EmbeddedDataReader.ReadInt32(1184)] = sourceItems.Length;
            itemSummary[EmbeddedDataReader.ReadInt32(1188)] = Sentinel043.Invoke(FileSystem).ExtensionName;
            itemSummary[EmbeddedDataReader.ReadInt32(1192)] = targetItems.Length;
            AnchorHolder2.Invoke(logger, EmbeddedStringReader.ReadString(7160), itemSummary);

            object[] pathSummary = ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(1196));
            pathSummary[EmbeddedDataReader.ReadInt32(1200)] = EmbeddedStringReader.ReadString(5527);
            pathSummary[EmbeddedDataReader.ReadInt32(1204)] = InstanceHolder1158.Invoke(FileSystem).ExtensionName;
            pathSummary[EmbeddedDataReader.ReadInt32(1208)] = sourceNames.Length;
            pathSummary[EmbeddedDataReader.ReadInt32(1212)] = Sentinel043.Invoke(FileSystem).ExtensionName;
            pathSummary[EmbeddedDataReader.ReadInt32(1216)] = targetNames.Length;
            AnchorHolder2.Invoke(logger, EmbeddedStringReader.ReadString(7255), pathSummary);
        }

        /// <summary>
        /// Pairs each source path with the target path that FindMatchingPath reports for its
        /// relative path under indexName. Each pair is passed to Holder052 with the dictionary,
        /// which is then returned. Loop bounds and step come from embedded data.
        /// </summary>
        private Dictionary<string, string> BuildFileHashes(string[] filePaths, string indexName)
        {
            Dictionary<string, string> fileHashes = InstanceHolder0743.Call();
            for (int index = EmbeddedDataReader.ReadInt32(1220);
                 index < StringArrayCounter.CountOfStrings(filePaths);
                 index += EmbeddedDataReader.ReadInt32(1224))
            {
                string filePath = filePaths[index];
                string relativePath = InstanceHolder1158.Invoke(FileSystem).GetRelativePath(filePath);
                SingletonHolder059.Invoke(logger, EmbeddedStringReader.ReadString(7358), EmbeddedStringReader.ReadString(5527), relativePath);
                // Full paths are resolved only when ProtectedSlotHolder027 allows it, which avoids
                // the GetFullPath calls otherwise.
                if (ProtectedSlotHolder027.Invoke(logger))
                {
                    DefaultHolder070.Invoke(logger, EmbeddedStringReader.ReadString(7407), InstanceHolder1158.Invoke(FileSystem).GetFullPath(filePath));
                }
                string matchingPath = Sentinel043.Invoke(FileSystem).FindMatchingPath(indexName, relativePath);
                if (ProtectedSlotHolder027.Invoke(logger))
                {
                    DefaultHolder070.Invoke(logger, EmbeddedStringReader.ReadString(7444), Sentinel043.Invoke(FileSystem).GetFullPath(matchingPath));
                }
                // A missing match is passed as an empty string instead of null, so the stored
                // value is never null.
                Holder052.Invoke(fileHashes, filePath, matchingPath ?? "");
            }
            return fileHashes;
        }

        /// <summary>
        /// Each target item that no source description matches is copied with CopyFile. A failure
        /// in one copy is logged and reassigns the result flag, and the loop then continues with
        /// the next item. The flag's starting and failure values come from embedded data, so the
        /// return value depends on whether any copy threw.
        /// </summary>
        private bool CopyMissingFiles(SourceFileInfo[] sourceItems,
            SourceFileInfo[] targetItems)
        {
            bool isFileCopied = EmbeddedDataReader.ReadInt32(1228) != 0;
            // Source items are described once before the loop, so each target check scans strings
            // rather than calling DescribeFile again per target.
            string[] sourceDescriptions = sourceItems.Select(DescribeFile).ToArray();
            for (int index = EmbeddedDataReader.ReadInt32(1232);
                 index < ReferenceArrayLengthTwo.GetLength(targetItems);
                 index += EmbeddedDataReader.ReadInt32(1244))
            {
                SourceFileInfo targetItem = targetItems[index];
                FileEntryState entry = new FileEntryState();
                DefaultHolder070.Invoke(logger, EmbeddedStringReader.ReadString(7491), InstanceHolder504.Invoke(targetItem));
                // entry.targetPath must be set before the Any call below, because entry.Matches is
                // the predicate evaluated for every source description.
                entry.targetPath = ResolveFilePath(targetItem);
                if (!sourceDescriptions.Any(entry.Matches))
                {
                    // When this Host check is true, the item is only logged and the file system is
                    // not touched.
                    if (UplandHolder.Invoke(DefaultHolder1192.Invoke(Host)))
                    {
                        SingletonHolder059.Invoke(logger, EmbeddedStringReader.ReadString(7532), EmbeddedStringReader.ReadString(5527), InstanceHolder504.Invoke(targetItem));
                    }
                    else
                    {
                        try
                        {
                            SingletonHolder059.Invoke(logger, EmbeddedStringReader.ReadString(7635), EmbeddedStringReader.ReadString(5527), InstanceHolder504.Invoke(targetItem));
                            Sentinel043.Invoke(FileSystem).CopyFile(targetItem);
                        }
                        catch (Exception ex)
                        {
                            LogMessage(EmbeddedStringReader.ReadString(7678), ex, EmbeddedDataReader.ReadInt32(1236) != 0);
                            isFileCopied = EmbeddedDataReader.ReadInt32(1240) != 0;
                        }
                    }
                }
            }
            return isFileCopied;
        }

        /// <summary>
        /// A target path is deleted only when no pair in fileHashes satisfies state.MatchesKey.
        /// Exceptions are handled as in CopyMissingFiles: one failed delete is logged, reassigns
        /// the flag, and does not stop the loop.
        /// </summary>
        private bool DeleteStaleFiles(string[] filePaths, Dictionary<string, string> fileHashes)
        {
            bool isFileDeleted = EmbeddedDataReader.ReadInt32(1248) != 0;
            for (int index = EmbeddedDataReader.ReadInt32(1252);
                 index < StringArrayCounter.CountOfStrings(filePaths);
                 index += EmbeddedDataReader.ReadInt32(1264))
            {
                FileNameState state = new FileNameState();
                // targetKey is set before MatchesKey is used as the Any predicate, and each
                // iteration gets a fresh FileNameState so the predicate sees only the current
                // path.
                state.targetKey = filePaths[index];
                if (ProtectedSlotHolder027.Invoke(logger))
                {
                    DefaultHolder070.Invoke(logger, EmbeddedStringReader.ReadString(7781), state.targetKey);
                    MissingNode.Invoke(logger, EmbeddedStringReader.ReadString(7826), EmbeddedStringReader.ReadString(5527), Sentinel043.Invoke(FileSystem).GetFullPath(state.targetKey));
                }
                if (!fileHashes.Any(state.MatchesKey))
                {
                    string fullPath = Sentinel043.Invoke(FileSystem).GetFullPath(state.targetKey);
                    if (UplandHolder.Invoke(DefaultHolder1192.Invoke(Host)))
                    {
                        SingletonHolder059.Invoke(logger, EmbeddedStringReader.ReadString(7851), EmbeddedStringReader.ReadString(5527), fullPath);
                    }
                    else
                    {
                        try
                        {
                            SingletonHolder059.Invoke(logger, EmbeddedStringReader.ReadString(7958), EmbeddedStringReader.ReadString(5527), fullPath);
                            Sentinel043.Invoke(FileSystem).DeleteFile(state.targetKey);
                        }
                        catch (Exception ex)
                        {
                            LogMessage(EmbeddedStringReader.ReadString(8029), ex, EmbeddedDataReader.ReadInt32(1256) != 0);
                            isFileDeleted = EmbeddedDataReader.ReadInt32(1260) != 0;
                        }
                    }
                }
            }
            return isFileDeleted;
        }

        /// <summary>
        /// Runs guard checks in order, and the first one that fires logs a warning and returns its
        /// own embedded flag. The null check on counterpart comes first, so
        /// Holder14.Invoke(counterpart) is never reached with null. Reaching the end also logs a
        /// warning before it returns.
        /// </summary>
        private bool CanSyncFile(SourceFileInfo item, SourceFileInfo counterpart, SyncIndexFile indexFile)
        {
            if (counterpart == null)
            {
                LogWarning(EmbeddedStringReader.ReadString(8146));
                return EmbeddedDataReader.ReadInt32(1268) != 0;
            }
            // Either index value failing StringValidator rejects the pair before any per-side
            // comparison is made.
            if (StringValidator.Call(IndexSourceValueHolder.Invoke(indexFile))
                || StringValidator.Call(IndexTargetValueHolder.Invoke(indexFile)))
            {
                LogWarning(EmbeddedStringReader.ReadString(8165));
                return EmbeddedDataReader.ReadInt32(1272) != 0;
            }
            // The item is compared with the index source value and the counterpart with the index
            // target value. The warning names the extension of the side that was checked.
            if (TaskSlot090.Call(Holder14.Invoke(item), IndexSourceValueHolder.Invoke(indexFile)))
            {
                LogWarning(InstanceHolder11.Call(EmbeddedStringReader.ReadString(8236), InstanceHolder1158.Invoke(FileSystem).ExtensionName));
                return EmbeddedDataReader.ReadInt32(1276) != 0;
            }
            if (TaskSlot090.Call(Holder14.Invoke(counterpart), IndexTargetValueHolder.Invoke(indexFile)))
            {
                LogWarning(InstanceHolder11.Call(EmbeddedStringReader.ReadString(8236), Sentinel043.Invoke(FileSystem).ExtensionName));
                return EmbeddedDataReader.ReadInt32(1280) != 0;
            }
            LogWarning(EmbeddedStringReader.ReadString(8289));
            return EmbeddedDataReader.ReadInt32(1284) != 0;
        }
    }
}
