/*
 * Runs one integration pass over the configured mappings and returns a flag that combines a stored
 * starting value with the outcome of each mapping it processes. isPublishModel selects between
 * publish-model mappings and file-sync mappings. Before either loop it builds the shared state on
 * this instance: FileSystem holding a running totals object, Queue carrying three license limits,
 * and a new Arguments collection. It then logs host settings for the chosen mode. Each mapping
 * gets its own FileStats in Watcher and its own context object. Mappings rejected by the early
 * per-mapping tests are logged and skipped. The others resolve integration extensions by endpoint,
 * then synchronize, copy files and compare. A finally block for each processed mapping runs the
 * checks, merges Watcher into the totals and logs a status line. At the end the totals summary
 * becomes emailText, and a grouped list of Arguments entries is appended when their count exceeds
 * a stored threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using App;
using Talnelia._360Sync.Platform;
using static Talnelia._360Sync.Platform.Extension.IntegrationExtensions;

namespace Talnelia._360Sync.WindowsSync
{
    public partial class FileSync : Talnelia._360Sync.Platform.Extension.IIntegration
    {
        public bool DoIntegration(out string emailText, bool isPublishModel = false)
        {
            // Each call builds its own FileSystemAccess and totals object, and FileSystem is
            // replaced at the end of this block. Per-run totals therefore start from this new
            // FileStats rather than from the previous run's values.
            var fileSystem = new FileSystemAccess();
            var totals = new FileStats();
            // The totals are labelled and given the value from InstanceHolder242.Call() in the
            // same way as each per-mapping FileStats below. SharedHolder12 then attaches them to
            // fileSystem, and DefaultHolder057 reads them back later for merging and for the
            // summary.
            ValueHolder054.Invoke(totals, EmbeddedStringReader.ReadString(1353));
            SingletonHolder0584.Invoke(totals, InstanceHolder242.Call());
            SharedHolder12.Invoke(fileSystem, totals);
            FileSystem = fileSystem;

            // queue is filled through three ref calls, one per license setting (files per folder,
            // folder level, message), each read through SingletonHolder193 with a stored default
            // flag. It is stored in Queue only after all three calls, so the stored value carries
            // every setting; Queue is later handed to every CopyFiles call.
            var queue = default(FileQueue);
            DefaultStock.Call(ref queue, SingletonHolder0983.Call(SingletonHolder193.Call(LicenseHandler.LicenseConfigurations.LimitFilesPerFolder, EmbeddedStringReader.ReadString(1360), EmbeddedDataReader.ReadInt32(792) != 0)));
            InstanceHolder283.Call(ref queue, SingletonHolder0983.Call(SingletonHolder193.Call(LicenseHandler.LicenseConfigurations.LimitFolderLevel, EmbeddedStringReader.ReadString(1360), EmbeddedDataReader.ReadInt32(796) != 0)));
            Sentinel039.Call(ref queue, SingletonHolder193.Call(LicenseHandler.LicenseConfigurations.LimitMessage, "", EmbeddedDataReader.ReadInt32(800) != 0));
            Queue = queue;

            // Arguments gets a new collection from the same factory used for the error list at the
            // end of the method. The closing error report reads its count and entries.
            Arguments = TaskSentinel05.Call();
            // succeeded starts from a stored flag and is only ever narrowed with &= by each
            // processed mapping. A single mapping that ends with AllSucceeded false therefore
            // makes the whole call return false.
            bool succeeded = EmbeddedDataReader.ReadInt32(804) != 0;

            // Publish mode reads its host settings through SingletonHolder953(Host) and also logs
            // details of the first publish mapping. File-sync mode reads its settings through
            // DefaultHolder1192(Host). Both branches end by logging Queue.ToString() followed by a
            // blank line.
            if (isPublishModel)
            {
                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1365), ConstantHolder31.Invoke(InstanceHolder1093.Invoke(SingletonHolder953.Invoke(Host))));
                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1416), StaticHolder90.Invoke(SingletonHolder953.Invoke(Host)));
                // The first mapping's details are logged only when at least one mapping exists;
                // calling First() on an empty sequence would throw.
                if (InstanceHolder1093.Invoke(SingletonHolder953.Invoke(Host)).Any())
                {
                    FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1475), ValueHolder069.Invoke(SingletonHolder252.Invoke(InstanceHolder1093.Invoke(SingletonHolder953.Invoke(Host)).First())));
                    FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1510), InstanceHolder672.Invoke(SingletonHolder252.Invoke(InstanceHolder1093.Invoke(SingletonHolder953.Invoke(Host)).First())));
                    FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1553), Sentinel103.Invoke(SingletonHolder252.Invoke(InstanceHolder1093.Invoke(SingletonHolder953.Invoke(Host)).First())));
                    FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1594) + ": {0}", DefaultHolder058.Invoke(SingletonHolder252.Invoke(InstanceHolder1093.Invoke(SingletonHolder953.Invoke(Host)).First())));
                    FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1621), InstanceHolder1272.Invoke(SingletonHolder252.Invoke(InstanceHolder1093.Invoke(SingletonHolder953.Invoke(Host)).First())));
                }
                SingletonHolder0043.Invoke(logger, Queue.ToString(), Array.Empty<object>());
                SingletonHolder0043.Invoke(logger, "", Array.Empty<object>());
            }
            else
            {
                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1365), DefaultHolder112.Invoke(Updater.Invoke(DefaultHolder1192.Invoke(Host))));
                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1664), UplandHolder.Invoke(DefaultHolder1192.Invoke(Host)));
                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1727), ProtectedSlot.Invoke(DefaultHolder1192.Invoke(Host)));
                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1782), SharedHolder68.Invoke(DefaultHolder1192.Invoke(Host)));
                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1843), TaskSentinel58.Invoke(DefaultHolder1192.Invoke(Host)));
                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1894), InstanceHolder0122.Invoke(DefaultHolder1192.Invoke(Host)));
                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(1965), ProtectedSlotHolder064.Invoke(DefaultHolder1192.Invoke(Host)));
                SingletonHolder0043.Invoke(logger, Queue.ToString(), Array.Empty<object>());
                SingletonHolder0043.Invoke(logger, "", Array.Empty<object>());
            }

            // Publish mode processes its mappings and returns from inside this block, so the
            // file-sync loop below runs only when isPublishModel is false.
            if (isPublishModel)
            {
                // publishMappings is advanced by ref through SharedHolder106 and read through
                // ConstantHolder43, which works like a foreach over the mappings. The outer
                // finally disposes it even when an exception escapes the loop.
                var publishMappings = Holder34.Invoke(InstanceHolder1093.Invoke(SingletonHolder953.Invoke(Host)));
                try
                {
                    while (SharedHolder106.Call(ref publishMappings))
                    {
                        ConfigPublishModelMapping mapping = ConstantHolder43.Call(ref publishMappings);
                        // Each mapping gets a fresh context whose Owner is this instance, plus a
                        // fresh FileStats in Watcher. Watcher is shared state that the finally
                        // block below closes and merges into the totals.
                        var context = new FirstStepContext();
                        context.Owner = this;
                        string name = DefaultHolder013.Invoke(mapping);

                        var stats = new FileStats();
                        ValueHolder054.Invoke(stats, name);
                        SingletonHolder0584.Invoke(stats, InstanceHolder242.Call());
                        Watcher = stats;

                        // Only one of three paths runs. A mapping failing PassiveAnchor is logged
                        // and skipped; one whose endpoint value appears among the
                        // Program.SyncContext requirement strings is logged as excluded; only the
                        // rest are synchronized. Skipped mappings never reach the finally block,
                        // so their Watcher is not merged and they do not affect succeeded.
                        if (!PassiveAnchor.Invoke(mapping))
                        {
                            FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(2038), DefaultHolder013.Invoke(mapping));
                            SingletonHolder0043.Invoke(logger, "", Array.Empty<object>());
                        }
                        else if (InstanceHolder32.Invoke(Program.SyncContext).Select<Requirements, string>(DelegateCache.Instance.FormatRequirement).Contains(StaticHolder27.Invoke(SingletonHolder252.Invoke(mapping))))
                        {
                            SingletonHolder059.Invoke(logger, EmbeddedStringReader.ReadString(2093), DefaultHolder013.Invoke(mapping), StaticHolder27.Invoke(SingletonHolder252.Invoke(mapping)));
                            SingletonHolder0043.Invoke(logger, "", Array.Empty<object>());
                        }
                        else
                        {
                            // result starts from a stored value. CompareMappings overwrites it on
                            // the normal path and the generic catch overwrites it with another
                            // stored value. The MappingConditionOrLimitationException catch leaves
                            // it unchanged, which changes the status picked in finally.
                            context.AllSucceeded = EmbeddedDataReader.ReadInt32(808) != 0;
                            FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(2275), name);
                            int result = EmbeddedDataReader.ReadInt32(812);
                            try
                            {
                                SingletonHolder0043.Invoke(logger, EmbeddedStringReader.ReadString(2322), Array.Empty<object>());
                                // The source extension is resolved from the mapping's endpoint by
                                // FindIntegration and kept on FileSystem. When none is found the
                                // mapping is logged and left with continue; the finally block
                                // still runs, so checks, merging and the status line happen for
                                // that mapping too.
                                InstanceHolder7.Invoke(FileSystem, FindIntegration(StaticHolder27.Invoke(SingletonHolder252.Invoke(mapping))));
                                if (InstanceHolder1158.Invoke(FileSystem) == null)
                                {
                                    LogMessage(Peak.Call(EmbeddedStringReader.ReadString(2373), StaticHolder27.Invoke(SingletonHolder252.Invoke(mapping)), DefaultHolder013.Invoke(mapping)), null, EmbeddedDataReader.ReadInt32(816) != 0);
                                    context.AllSucceeded = EmbeddedDataReader.ReadInt32(820) != 0;
                                    continue;
                                }

                                // When SynchronizeItems reports false, the source slot is
                                // overwritten with CurrentValueHolder.Current. The null check that
                                // follows then decides whether copying goes ahead.
                                LoggerBinder.Invoke(InstanceHolder1158.Invoke(FileSystem), logger);
                                if (!InstanceHolder1158.Invoke(FileSystem).SynchronizeItems(Lodge.Invoke(Host), InstanceHolder672.Invoke(SingletonHolder252.Invoke(mapping)), Sentinel103.Invoke(SingletonHolder252.Invoke(mapping)), ValueHolder069.Invoke(SingletonHolder252.Invoke(mapping)), EmbeddedDataReader.ReadInt32(824) != 0, TaskSentinel75.Invoke(Host)))
                                {
                                    InstanceHolder7.Invoke(FileSystem, CurrentValueHolder.Current);
                                }

                                if (InstanceHolder1158.Invoke(FileSystem) == null)
                                {
                                    LogMessage(InstanceHolder11.Call(EmbeddedStringReader.ReadString(2543), DefaultHolder013.Invoke(mapping)), null, EmbeddedDataReader.ReadInt32(828) != 0);
                                    context.AllSucceeded = EmbeddedDataReader.ReadInt32(832) != 0;
                                    continue;
                                }

                                // SetSyncPath receives the mapping's path and CurrentName.Name
                                // before CopyFiles runs. CopyFiles receives Host, FileSystem and
                                // the license-limited Queue.
                                SetSyncPath(InstanceHolder672.Invoke(SingletonHolder252.Invoke(mapping)), CurrentName.Name);
                                InstanceHolder1158.Invoke(FileSystem).CopyFiles(Host, FileSystem, Queue, EmbeddedDataReader.ReadInt32(836) != 0);
                                SingletonHolder0043.Invoke(logger, EmbeddedStringReader.ReadString(2666), Array.Empty<object>());
                                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(2751), StaticHolder116.Invoke(FileSystem));

                                // When the CompareMappings result matches neither of the two
                                // accepted stored values, the mapping is marked failed, although
                                // processing still continues into finally.
                                result = CompareMappings(mapping);
                                if (result != EmbeddedDataReader.ReadInt32(840) && result != EmbeddedDataReader.ReadInt32(844))
                                {
                                    context.AllSucceeded = EmbeddedDataReader.ReadInt32(848) != 0;
                                }
                            }
                            catch (MappingConditionOrLimitationException ex)
                            {
                                // A mapping condition or limitation is logged with only its own
                                // message and no exception object, whereas the generic catch below
                                // passes ex along with the message.
                                LogMessage(WrenchHolder.Invoke(ex), null, EmbeddedDataReader.ReadInt32(852) != 0);
                                context.AllSucceeded = EmbeddedDataReader.ReadInt32(856) != 0;
                            }
                            catch (Exception ex)
                            {
                                // The generic failure message is built from the mapping's value
                                // through InstanceHolder11, and result is forced to a stored value
                                // so that the status selection sees it.
                                LogMessage(InstanceHolder11.Call(EmbeddedStringReader.ReadString(2800), InstanceHolder1272.Invoke(SingletonHolder252.Invoke(mapping))), ex, EmbeddedDataReader.ReadInt32(860) != 0);
                                result = EmbeddedDataReader.ReadInt32(864);
                                context.AllSucceeded = EmbeddedDataReader.ReadInt32(868) != 0;
                            }
                            finally
                            {
                                // FileSystem is re-read before each step and null-checked before
                                // its extension slots are read. RunCheck runs only when a source
                                // extension is set; without one, the mapping is marked with a
                                // stored flag instead.
                                var access = FileSystem;
                                IIntegrationExtension source = access == null ? null : InstanceHolder1158.Call(access);
                                if (source != null)
                                {
                                    RunSafely(context.RunCheck);
                                }
                                else
                                {
                                    context.AllSucceeded = EmbeddedDataReader.ReadInt32(872) != 0;
                                }

                                access = FileSystem;
                                // RunAlternateCheck runs only when a target extension is present.
                                // This branch assigns only the source slot, so whether it runs
                                // depends on what FileSystem already holds.
                                IIntegrationExtension target = access == null ? null : Sentinel043.Call(access);
                                if (target != null)
                                {
                                    RunSafely(context.RunAlternateCheck);
                                }

                                // Watcher is closed with a new value from InstanceHolder242.Call()
                                // and its summary is logged when the host setting allows. It is
                                // then combined with the running totals by FileStats.Add and
                                // written back through SharedHolder12.
                                SingletonHolder8.Invoke(Watcher, InstanceHolder242.Call());
                                if (SingletonHolder55.Invoke(SingletonHolder953.Invoke(Host)))
                                {
                                    SingletonHolder0043.Invoke(logger, Watcher.BuildSummary(EmbeddedDataReader.ReadInt32(876) != 0), Array.Empty<object>());
                                }

                                access = FileSystem;
                                SharedHolder12.Invoke(access, FileStats.Add(DefaultHolder057.Invoke(access), Watcher));

                                string status;
                                // The status is picked by the first matching case, combining
                                // AllSucceeded with result. There are two success cases for two
                                // stored result values, a failure case for result 0, a failure
                                // case for another stored value, and a fallback for every other
                                // combination. For example, AllSucceeded false with result 0
                                // selects the third text.
                                if (context.AllSucceeded && result == EmbeddedDataReader.ReadInt32(880))
                                {
                                    status = EmbeddedStringReader.ReadString(3457);
                                }
                                else if (context.AllSucceeded && result == EmbeddedDataReader.ReadInt32(884))
                                {
                                    status = EmbeddedStringReader.ReadString(3398);
                                }
                                else if (!context.AllSucceeded && result == 0)
                                {
                                    status = EmbeddedStringReader.ReadString(3192);
                                }
                                else if (!context.AllSucceeded && result == EmbeddedDataReader.ReadInt32(888))
                                {
                                    status = EmbeddedStringReader.ReadString(3069);
                                }
                                else
                                {
                                    status = EmbeddedStringReader.ReadString(3004);
                                }

                                SingletonHolder059.Invoke(logger, EmbeddedStringReader.ReadString(2925), name, status);
                                SingletonHolder0043.Invoke(logger, "", Array.Empty<object>());
                                // Accumulating here, inside finally, means a mapping left by
                                // continue or by an exception still counts against succeeded.
                                succeeded &= context.AllSucceeded;
                            }
                        }
                    }
                }
                finally
                {
                    publishMappings.Dispose();
                }

                // After the loop the running totals are closed in the same way as each Watcher.
                // emailText is always set from their summary, whatever the logging setting.
                SingletonHolder8.Invoke(DefaultHolder057.Invoke(FileSystem), InstanceHolder242.Call());
                if (SingletonHolder55.Invoke(SingletonHolder953.Invoke(Host)))
                {
                    SingletonHolder0043.Invoke(logger, DefaultHolder057.Invoke(FileSystem).BuildSummary(EmbeddedDataReader.ReadInt32(892) != 0), Array.Empty<object>());
                }

                emailText = DefaultHolder057.Invoke(FileSystem).BuildSummary(EmbeddedDataReader.ReadInt32(900) != 0);

                // The error report is appended only when Arguments holds more entries than a
                // stored threshold. It starts with two blank entries, a count line and a line
                // built by HolderBoth20, then adds one line per group of equal keys, with higher
                // CountGroup values first.
                if (InstanceHolder0110.Invoke(Arguments) > EmbeddedDataReader.ReadInt32(904))
                {
                    var errors = TaskSentinel05.Call();
                    BeaconProvider.Invoke(errors, "");
                    BeaconProvider.Invoke(errors, "");
                    int count = InstanceHolder0110.Invoke(Arguments);
                    BeaconProvider.Invoke(errors, Aurora.Call(EmbeddedStringReader.ReadString(3580), IntToStringConverter.Call(ref count)));
                    BeaconProvider.Invoke(errors, HolderBoth20.Invoke(SharedHolder912.Call("", EmbeddedDataReader.ReadInt32(908)), EmbeddedStringReader.ReadString(3633), EmbeddedStringReader.ReadString(3636)));

                    RangeAppender.Invoke(errors, Arguments
                        .GroupBy<string, string>(DelegateCache.Instance.IdentityText)
                        .OrderByDescending<IGrouping<string, string>, int>(DelegateCache.Instance.CountGroup)
                        .Select<IGrouping<string, string>, string>(DelegateCache.Instance.DescribeGroup));

                    // The error lines are combined through SingletonHolder1022 with the value from
                    // SingletonHolder1176.Call(), and the result is appended to emailText.
                    emailText = Aurora.Call(emailText, SingletonHolder1022.Call(SingletonHolder1176.Call(), errors));
                }

                return succeeded;
            }

            // File-sync mode uses the same by-ref enumerator pattern over the mappings read
            // through Slot40, and the outer finally disposes the enumerator.
            var mappings = Slot40.Invoke(Updater.Invoke(DefaultHolder1192.Invoke(Host)));
            try
            {
                while (MapperHolder.Call(ref mappings))
                {
                    ConfigFileSyncMapping mapping = MappingCursor.Call(ref mappings);
                    var context = new FileItemState();
                    context.Owner = this;
                    string name = MappingNames.Invoke(mapping);

                    var stats = new FileStats();
                    ValueHolder054.Invoke(stats, name);
                    SingletonHolder0584.Invoke(stats, InstanceHolder242.Call());
                    Watcher = stats;

                    // A mapping failing SingletonHolder1127 is skipped with continue before the
                    // try, so for it neither the checks, nor the merging, nor the succeeded update
                    // happen.
                    if (!SingletonHolder1127.Invoke(mapping))
                    {
                        FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(2038), MappingNames.Invoke(mapping));
                        SingletonHolder0043.Invoke(logger, "", Array.Empty<object>());
                        continue;
                    }

                    // The source and target endpoints are each tested against the
                    // Program.SyncContext requirements, projected by a different delegate for each
                    // side. Both flags are computed before the branch and combined with the
                    // non-short-circuit |.
                    bool sourceExcluded = InstanceHolder32.Invoke(Program.SyncContext).Select<Requirements, string>(DelegateCache.Instance.FormatRequirementName).Contains(EndpointPath.Invoke(SourceEndpoint.Invoke(mapping)));
                    bool targetExcluded = InstanceHolder32.Invoke(Program.SyncContext).Select<Requirements, string>(DelegateCache.Instance.FormatRequirementTitle).Contains(EndpointPath.Invoke(InstanceHolder953.Invoke(mapping)));

                    string reason;
                    // CheckMappingRequirements is tried first. When it returns true, only its
                    // reason is logged and the mapping is not synchronized, even if it is also
                    // excluded.
                    if (CheckMappingRequirements(mapping, out reason))
                    {
                        SingletonHolder0604.Invoke(logger, reason);
                    }
                    else if (sourceExcluded | targetExcluded)
                    {
                        CoralHolder.Invoke(logger, EmbeddedStringReader.ReadString(3639), MappingNames.Invoke(mapping), EndpointPath.Invoke(SourceEndpoint.Invoke(mapping)), EndpointPath.Invoke(InstanceHolder953.Invoke(mapping)));
                        SingletonHolder0043.Invoke(logger, "", Array.Empty<object>());
                    }
                    else
                    {
                        context.AllSucceeded = EmbeddedDataReader.ReadInt32(912) != 0;
                        FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(2275), name);
                        // The header naming both endpoints is logged and also passed to
                        // SingletonHolder402 on the host's TaskSentinel102 value.
                        string header = Peak.Call(EmbeddedStringReader.ReadString(3845), EndpointPath.Invoke(SourceEndpoint.Invoke(mapping)), EndpointPath.Invoke(InstanceHolder953.Invoke(mapping)));
                        SingletonHolder0043.Invoke(logger, header, Array.Empty<object>());
                        SingletonHolder402.Invoke(TaskSentinel102.Invoke(Host), header);

                        try
                        {
                            SingletonHolder0043.Invoke(logger, EmbeddedStringReader.ReadString(2322), Array.Empty<object>());
                            // Both extensions are resolved before either is used. A missing source
                            // or target ends the mapping with continue, and the finally block
                            // still runs.
                            InstanceHolder7.Invoke(FileSystem, FindIntegration(EndpointPath.Invoke(SourceEndpoint.Invoke(mapping))));
                            InstanceHolder0510.Invoke(FileSystem, FindIntegration(EndpointPath.Invoke(InstanceHolder953.Invoke(mapping))));

                            if (InstanceHolder1158.Invoke(FileSystem) == null)
                            {
                                LogMessage(Peak.Call(EmbeddedStringReader.ReadString(2373), EndpointPath.Invoke(SourceEndpoint.Invoke(mapping)), MappingNames.Invoke(mapping)), null, EmbeddedDataReader.ReadInt32(916) != 0);
                                context.AllSucceeded = EmbeddedDataReader.ReadInt32(920) != 0;
                                continue;
                            }

                            if (Sentinel043.Invoke(FileSystem) == null)
                            {
                                LogMessage(Peak.Call(EmbeddedStringReader.ReadString(3866), EndpointPath.Invoke(SourceEndpoint.Invoke(mapping)), MappingNames.Invoke(mapping)), null, EmbeddedDataReader.ReadInt32(924) != 0);
                                context.AllSucceeded = EmbeddedDataReader.ReadInt32(928) != 0;
                                continue;
                            }

                            // Each side is synchronized on its own, and a false result overwrites
                            // only that side's slot with CurrentValueHolder.Current. The combined
                            // null check afterwards stops the mapping if either side ended up
                            // null.
                            LoggerBinder.Invoke(InstanceHolder1158.Invoke(FileSystem), logger);
                            if (!InstanceHolder1158.Invoke(FileSystem).SynchronizeItems(Lodge.Invoke(Host), NickelHolder.Invoke(SourceEndpoint.Invoke(mapping)), DefaultHolder027.Invoke(SourceEndpoint.Invoke(mapping)), SingletonHolder603.Invoke(SourceEndpoint.Invoke(mapping)), EmbeddedDataReader.ReadInt32(932) != 0, TaskSentinel75.Invoke(Host)))
                            {
                                InstanceHolder7.Invoke(FileSystem, CurrentValueHolder.Current);
                            }

                            LoggerBinder.Invoke(Sentinel043.Invoke(FileSystem), logger);
                            if (!Sentinel043.Invoke(FileSystem).SynchronizeItems(Lodge.Invoke(Host), NickelHolder.Invoke(InstanceHolder953.Invoke(mapping)), DefaultHolder027.Invoke(InstanceHolder953.Invoke(mapping)), SingletonHolder603.Invoke(InstanceHolder953.Invoke(mapping)), EmbeddedDataReader.ReadInt32(936) != 0, TaskSentinel75.Invoke(Host)))
                            {
                                InstanceHolder0510.Invoke(FileSystem, CurrentValueHolder.Current);
                            }

                            if (InstanceHolder1158.Invoke(FileSystem) == null || Sentinel043.Invoke(FileSystem) == null)
                            {
                                LogMessage(InstanceHolder11.Call(EmbeddedStringReader.ReadString(2543), MappingNames.Invoke(mapping)), null, EmbeddedDataReader.ReadInt32(940) != 0);
                                context.AllSucceeded = EmbeddedDataReader.ReadInt32(944) != 0;
                                continue;
                            }

                            // Copying runs for the source first, then the target, both with the
                            // same FileSystem and Queue.
                            SetSyncPath(NickelHolder.Invoke(SourceEndpoint.Invoke(mapping)), NickelHolder.Invoke(InstanceHolder953.Invoke(mapping)));
                            InstanceHolder1158.Invoke(FileSystem).CopyFiles(Host, FileSystem, Queue, EmbeddedDataReader.ReadInt32(948) != 0);
                            Sentinel043.Invoke(FileSystem).CopyFiles(Host, FileSystem, Queue, EmbeddedDataReader.ReadInt32(952) != 0);
                            SingletonHolder0043.Invoke(logger, EmbeddedStringReader.ReadString(2666), Array.Empty<object>());
                            FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(2751), StaticHolder116.Invoke(FileSystem));

                            // CompareEndpoints receives both endpoint values and a stored third
                            // argument. Because & does not short-circuit, it runs even when
                            // AllSucceeded is already false.
                            context.AllSucceeded = context.AllSucceeded & CompareEndpoints(DefaultHolder027.Invoke(SourceEndpoint.Invoke(mapping)), DefaultHolder027.Invoke(InstanceHolder953.Invoke(mapping)), EmbeddedDataReader.ReadInt32(956));
                        }
                        catch (MappingConditionOrLimitationException ex)
                        {
                            LogMessage(WrenchHolder.Invoke(ex), null, EmbeddedDataReader.ReadInt32(960) != 0);
                            context.AllSucceeded = EmbeddedDataReader.ReadInt32(964) != 0;
                        }
                        catch (Exception ex)
                        {
                            // A generic exception logs a fixed embedded message with the exception
                            // attached. Unlike publish mode, there is no result value to set here.
                            LogMessage(EmbeddedStringReader.ReadString(4046), ex, EmbeddedDataReader.ReadInt32(968) != 0);
                            context.AllSucceeded = EmbeddedDataReader.ReadInt32(972) != 0;
                        }
                        finally
                        {
                            var access = FileSystem;
                            IIntegrationExtension source = access == null ? null : InstanceHolder1158.Call(access);
                            if (source != null)
                            {
                                RunSafely(context.RunCheck);
                            }
                            else
                            {
                                context.AllSucceeded = EmbeddedDataReader.ReadInt32(976) != 0;
                            }

                            access = FileSystem;
                            IIntegrationExtension target = access == null ? null : Sentinel043.Call(access);
                            if (target != null)
                            {
                                RunSafely(context.RunAlternateCheck);
                            }

                            // When this host setting is on, it is logged, overwritten through
                            // SingletonHolder1352 with a stored flag, and SingletonHolder0410 is
                            // called with this instance. Because this sits in finally, it runs for
                            // every processed mapping whose setting is still on at that point.
                            if (ProtectedSlotHolder064.Invoke(DefaultHolder1192.Invoke(Host)))
                            {
                                FormatLogger.Invoke(logger, EmbeddedStringReader.ReadString(4157), ProtectedSlotHolder064.Invoke(DefaultHolder1192.Invoke(Host)));
                                SingletonHolder1352.Invoke(DefaultHolder1192.Invoke(Host), EmbeddedDataReader.ReadInt32(980) != 0);
                                SingletonHolder0410.Call(this);
                            }

                            SingletonHolder8.Invoke(Watcher, InstanceHolder242.Call());
                            if (ProtectedSlot.Invoke(DefaultHolder1192.Invoke(Host)))
                            {
                                SingletonHolder0043.Invoke(logger, Watcher.BuildSummary(EmbeddedDataReader.ReadInt32(984) != 0), Array.Empty<object>());
                            }

                            access = FileSystem;
                            SharedHolder12.Invoke(access, FileStats.Add(DefaultHolder057.Invoke(access), Watcher));

                            // The file-sync status has only two texts, picked by AllSucceeded
                            // alone.
                            SingletonHolder059.Invoke(logger, EmbeddedStringReader.ReadString(4200), name, context.AllSucceeded ? EmbeddedStringReader.ReadString(4272) : EmbeddedStringReader.ReadString(4259));
                            SingletonHolder0043.Invoke(logger, "", Array.Empty<object>());
                            succeeded &= context.AllSucceeded;
                        }
                    }
                }
            }
            finally
            {
                mappings.Dispose();
            }

            // Closing the totals, building emailText and appending the error report mirror the
            // publish branch, using their own grouping delegates.
            SingletonHolder8.Invoke(DefaultHolder057.Invoke(FileSystem), InstanceHolder242.Call());
            if (ProtectedSlot.Invoke(DefaultHolder1192.Invoke(Host)))
            {
                SingletonHolder0043.Invoke(logger, DefaultHolder057.Invoke(FileSystem).BuildSummary(EmbeddedDataReader.ReadInt32(988) != 0), Array.Empty<object>());
            }

            emailText = DefaultHolder057.Invoke(FileSystem).BuildSummary(EmbeddedDataReader.ReadInt32(992) != 0);

            if (InstanceHolder0110.Invoke(Arguments) > EmbeddedDataReader.ReadInt32(996))
            {
                var errors = TaskSentinel05.Call();
                BeaconProvider.Invoke(errors, "");
                BeaconProvider.Invoke(errors, "");
                int count = InstanceHolder0110.Invoke(Arguments);
                BeaconProvider.Invoke(errors, Aurora.Call(EmbeddedStringReader.ReadString(3580), IntToStringConverter.Call(ref count)));
                BeaconProvider.Invoke(errors, HolderBoth20.Invoke(SharedHolder912.Call("", EmbeddedDataReader.ReadInt32(1000)), EmbeddedStringReader.ReadString(3633), EmbeddedStringReader.ReadString(3636)));

                RangeAppender.Invoke(errors, Arguments
                    .GroupBy<string, string>(DelegateCache.Instance.IdentityLabel)
                    .OrderByDescending<IGrouping<string, string>, int>(DelegateCache.Instance.CountGroupItems)
                    .Select<IGrouping<string, string>, string>(DelegateCache.Instance.FormatGroupSummary));

                emailText = Aurora.Call(emailText, SingletonHolder1022.Call(SingletonHolder1176.Call(), errors));
            }

            return succeeded;
        }
    }
}
