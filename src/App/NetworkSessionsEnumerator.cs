/*
 * Lists network sessions through NativeShareApi, either for one path or filtered by server, client
 * and user name, and turns native entries into SessionInfo objects. PathSessionQuery calls
 * NetSessionEnumForPath with a resolved path. SessionQuery pairs one NetSessionEnum call with one
 * converter for each of levels 0, 1, 2, 3 and 502. Every converter copies the query's ServerName
 * into its result, so that field must be set before any conversion runs. SessionEnumerator has the
 * shape of an iterator: it keeps its progress in an integer state and frees resources by stage
 * when disposed.
 */
namespace App
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Alphaleonis.Win32.Filesystem;
    using Alphaleonis.Win32.Network;

    internal static partial class NetSessions
    {
        /// <summary>
        /// Queries the sessions that belong to a path on the server that holds it.
        /// </summary>
        private sealed partial class PathSessionQuery
        {
            /// <summary>
            /// Returns the native status code unchanged. The entries arrive in buffer, and the
            /// counts and resume position arrive in the out parameters, so callers read those only
            /// after the call returns.
            /// </summary>
            internal uint EnumerateSessions(EnumHandle handle, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, out uint resumeHandle)
            {
                // When Extensions.IsNullOrEmpty accepts Path, the value from ConstantHolder66 is
                // passed instead of a resolved path. Otherwise PathHelper.GetFullPath expands
                // Path, using options and a flag read from embedded data, and HolderBoth20.Call
                // then receives that result together with PathHelper.Prefix and an empty string.
                return NativeShareApi.NetSessionEnumForPath(
                    Extensions.IsNullOrEmpty(Path)
                        ? ConstantHolder66.Invoke()
                        : HolderBoth20.Call(
                            PathHelper.GetFullPath(
                                Path,
                                (GetFullPathOptions)EmbeddedDataReader.ReadInt32(75964),
                                EmbeddedDataReader.ReadInt32(75968) != 0),
                            PathHelper.Prefix,
                            string.Empty),
                    handle.Value,
                    (uint)EmbeddedDataReader.ReadInt32(75972),
                    out buffer,
                    EmbeddedDataReader.ReadInt32(75976),
                    out entriesRead,
                    out totalEntries,
                    out resumeHandle);
            }
        }

        /// <summary>
        /// Holds the server, client and user filter of a session query and reads the sessions at each level.
        /// </summary>
        private sealed class SessionQuery
        {
            /// <summary>
            /// These three filters go unchanged into every NetSessionEnum call below, and
            /// ServerName is also written into every SessionInfo the converters build.
            /// </summary>
            public string ServerName;
            public string ClientName;
            public string UserName;
            /// <summary>
            /// Each level has a converter delegate typed to its native buffer and a ShareSelector
            /// field beside it. The delegate signatures match the ConvertLevel methods below, so
            /// those methods can be assigned to them.
            /// </summary>
            public Func<NativeShareApi.ShareInfo0Buffer, NativeBuffer, SessionInfo> Level0Converter;
            public ShareSelector Level0Cache;
            public Func<NativeShareApi.ShareInfo1Buffer, NativeBuffer, SessionInfo> Level1Converter;
            public ShareSelector Level1Cache;
            public Func<NativeShareApi.ShareInfo2Buffer, NativeBuffer, SessionInfo> Level2Converter;
            public ShareSelector Level2Cache;
            public Func<NativeShareApi.ShareInfo3Buffer, NativeBuffer, SessionInfo> Level3Converter;
            public ShareSelector Level3Cache;
            public Func<NativeShareApi.ShareInfo502Buffer, NativeBuffer, SessionInfo> Level502Converter;
            public ShareSelector Level502Cache;

            /// <summary>
            /// Builds the result through SlotHolder131 from ServerName, a level value read from
            /// embedded data and the native entry. It takes a buffer so that it fits the
            /// Level0Converter signature.
            /// </summary>
            internal SessionInfo ConvertLevel0(NativeShareApi.ShareInfo0Buffer info, NativeBuffer buffer)
            {
                return SlotHolder131.Invoke(ServerName, (SessionInfoLevel)EmbeddedDataReader.ReadInt32(75980), info);
            }

            /// <summary>
            /// Every EnumerateLevel method has the same parameter list as
            /// PathSessionQuery.EnumerateSessions, so all of them share one shape. The level and
            /// length passed to NetSessionEnum come from embedded data, and the native status is
            /// returned as is.
            /// </summary>
            internal uint EnumerateLevel0(EnumHandle handle, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, out uint resumeHandle)
            {
                return NativeShareApi.NetSessionEnum(ServerName, ClientName, UserName, (SessionInfoLevel)EmbeddedDataReader.ReadInt32(75984), out buffer, EmbeddedDataReader.ReadInt32(75988), out entriesRead, out totalEntries, out resumeHandle);
            }

            /// <summary>
            /// Works like ConvertLevel0 but reads its level value from its own embedded slot, so
            /// each level's results are tagged independently.
            /// </summary>
            internal SessionInfo ConvertLevel1(NativeShareApi.ShareInfo1Buffer info, NativeBuffer buffer)
            {
                return SlotHolder131.Invoke(ServerName, (SessionInfoLevel)EmbeddedDataReader.ReadInt32(75992), info);
            }

            internal uint EnumerateLevel1(EnumHandle handle, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, out uint resumeHandle)
            {
                return NativeShareApi.NetSessionEnum(ServerName, ClientName, UserName, (SessionInfoLevel)EmbeddedDataReader.ReadInt32(75996), out buffer, EmbeddedDataReader.ReadInt32(76000), out entriesRead, out totalEntries, out resumeHandle);
            }

            internal SessionInfo ConvertLevel2(NativeShareApi.ShareInfo2Buffer info, NativeBuffer buffer)
            {
                return SlotHolder131.Invoke(ServerName, (SessionInfoLevel)EmbeddedDataReader.ReadInt32(76004), info);
            }

            internal uint EnumerateLevel2(EnumHandle handle, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, out uint resumeHandle)
            {
                return NativeShareApi.NetSessionEnum(ServerName, ClientName, UserName, (SessionInfoLevel)EmbeddedDataReader.ReadInt32(76008), out buffer, EmbeddedDataReader.ReadInt32(76012), out entriesRead, out totalEntries, out resumeHandle);
            }

            internal SessionInfo ConvertLevel3(NativeShareApi.ShareInfo3Buffer info, NativeBuffer buffer)
            {
                return SlotHolder131.Invoke(ServerName, (SessionInfoLevel)EmbeddedDataReader.ReadInt32(76016), info);
            }

            internal uint EnumerateLevel3(EnumHandle handle, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, out uint resumeHandle)
            {
                return NativeShareApi.NetSessionEnum(ServerName, ClientName, UserName, (SessionInfoLevel)EmbeddedDataReader.ReadInt32(76020), out buffer, EmbeddedDataReader.ReadInt32(76024), out entriesRead, out totalEntries, out resumeHandle);
            }

            /// <summary>
            /// Level 502 follows the same pattern as the lower levels, with its own embedded level
            /// value and its own buffer type.
            /// </summary>
            internal SessionInfo ConvertLevel502(NativeShareApi.ShareInfo502Buffer info, NativeBuffer buffer)
            {
                return SlotHolder131.Invoke(ServerName, (SessionInfoLevel)EmbeddedDataReader.ReadInt32(76028), info);
            }

            internal uint EnumerateLevel502(EnumHandle handle, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, out uint resumeHandle)
            {
                return NativeShareApi.NetSessionEnum(ServerName, ClientName, UserName, (SessionInfoLevel)EmbeddedDataReader.ReadInt32(76032), out buffer, EmbeddedDataReader.ReadInt32(76036), out entriesRead, out totalEntries, out resumeHandle);
            }
        }

        /// <summary>
        /// Walks through the sessions returned by a session query.
        /// </summary>
        private sealed partial class SessionEnumerator : IEnumerable<SessionInfo>, IEnumerable, IEnumerator<SessionInfo>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Holds the iterator's position. Dispose subtracts an embedded base value from it to
            /// decide which stage to release.
            /// </summary>
            private int state;
            private SessionInfo current;
            private int initialThreadId;
            private string clientNameArg;
            public string ServerName;
            private string clientNameState;
            public string ClientName;
            private string serverNameArg;
            public string UserName;
            /// <summary>
            /// Holds the query and the enumerators that iteration may be working with, so disposal
            /// can reach them through the release stages.
            /// </summary>
            private SessionQuery query;
            private EnumHandle serverHandle;
            private IEnumerator<SessionInfo> innerEnumerator;

            [DebuggerHidden]
            public SessionEnumerator(int state)
            {
                this.state = state;
                initialThreadId = EnumerationStatus.Invoke();
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                // Offsets come in pairs that share one cleanup step. For example, a state nine
                // above the base goes to ReleaseStage1, the same as a state three above it.
                // Offsets 5 to 7, negative offsets and anything above 12 release nothing.
                switch (state - EmbeddedDataReader.ReadInt32(76040))
                {
                    // Offsets 4 and 8 both need only the first release stage.
                    case 4:
                    case 8:
                        ReleaseStage0();
                        break;
                    case 3:
                    case 9:
                        ReleaseStage1();
                        break;
                    case 2:
                    case 10:
                        ReleaseStage2();
                        break;
                    // Offsets 1 and 11 both lead to the fourth release stage.
                    case 1:
                    case 11:
                        ReleaseStage3();
                        break;
                    // An offset of 0 or 12 runs the last release stage.
                    case 0:
                    case 12:
                        ReleaseStage4();
                        break;
                }
            }
        }
    }
}
