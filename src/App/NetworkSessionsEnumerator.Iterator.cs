namespace App
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Alphaleonis.Win32.Network;

    internal static partial class NetSessions
    {
        /// <summary>
        /// Lists the sessions on a server (null: this machine), optionally only of one client and user.
        /// The richest level the caller may read is used: 502, 2, 1, 10, then 0.
        /// </summary>
        internal static IEnumerable<SessionInfo> EnumerateSessions(string serverName, string clientName, string userName)
        {
            return SessionEnumerator.Create(serverName, clientName, userName);
        }

        /// <summary>Calls an enumeration until it has no more data and converts each entry it returns.</summary>
        private static IEnumerable<SessionInfo> EnumerateNetworkObject<TNative>(EnumHandle handle, Func<TNative, NativeBuffer, SessionInfo> convert, ShareSelector enumerate)
        {
            int size = Marshal.SizeOf(typeof(TNative));
            uint lastError;
            do
            {
                NativeBuffer buffer;
                uint entriesRead, totalEntries, resumeHandle;
                lastError = enumerate(handle, out buffer, -1, out entriesRead, out totalEntries, out resumeHandle);
                using (buffer)
                {
                    if (lastError == NativeShareApi.Success || lastError == NativeShareApi.ErrorMoreData)
                    {
                        for (long index = 0; index < entriesRead; index++)
                        {
                            yield return convert(buffer.PtrToStructure<TNative>(index * size), buffer);
                        }
                    }
                }
            } while (lastError == NativeShareApi.ErrorMoreData);
        }

        private sealed partial class PathSessionQuery
        {
            public string Path;
        }

        private sealed partial class SessionEnumerator
        {
            internal static SessionEnumerator Create(string serverName, string clientName, string userName)
            {
                return new SessionEnumerator(-2) { serverNameArg = serverName, clientNameArg = clientName, clientNameState = userName };
            }

            SessionInfo IEnumerator<SessionInfo>.Current
            {
                [System.Diagnostics.DebuggerHidden]
                get { return current; }
            }

            object IEnumerator.Current
            {
                [System.Diagnostics.DebuggerHidden]
                get { return current; }
            }

            [System.Diagnostics.DebuggerHidden]
            void IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            [System.Diagnostics.DebuggerHidden]
            IEnumerator<SessionInfo> IEnumerable<SessionInfo>.GetEnumerator()
            {
                SessionEnumerator enumerator;
                if (state == -2 && initialThreadId == EnumerationStatus.Invoke())
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new SessionEnumerator(0);
                }

                enumerator.ServerName = serverNameArg;
                enumerator.ClientName = clientNameArg;
                enumerator.UserName = clientNameState;
                return enumerator;
            }

            [System.Diagnostics.DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<SessionInfo>)this).GetEnumerator();
            }

            // Stage k of the walk reads one level; while it runs the state is -3 - k, while it
            // yields a session it is k + 1. A stage that yielded a session ends the walk.
            bool IEnumerator.MoveNext()
            {
                try
                {
                    int stage;
                    switch (state)
                    {
                        case 0:
                            state = -1;
                            query = new SessionQuery { ServerName = ServerName, ClientName = ClientName, UserName = UserName };
                            serverHandle = new EnumHandle(ServerName);
                            stage = 0;
                            innerEnumerator = OpenStage(stage);
                            state = -3;
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            stage = state - 1;
                            state = -3 - stage;
                            break;
                        default:
                            return false;
                    }

                    while (true)
                    {
                        if (innerEnumerator.MoveNext())
                        {
                            current = innerEnumerator.Current;
                            state = stage + 1;
                            return true;
                        }

                        ReleaseStage(stage);
                        if (current != null || stage == 4)
                        {
                            return false;
                        }

                        stage++;
                        innerEnumerator = OpenStage(stage);
                        state = -3 - stage;
                    }
                }
                catch
                {
                    ((IDisposable)this).Dispose();
                    throw;
                }
            }

            private IEnumerator<SessionInfo> OpenStage(int stage)
            {
                switch (stage)
                {
                    case 0:
                        return EnumerateNetworkObject(serverHandle, query.Level502Converter ?? (query.Level502Converter = query.ConvertLevel502), query.Level502Cache ?? (query.Level502Cache = query.EnumerateLevel502)).GetEnumerator();
                    case 1:
                        return EnumerateNetworkObject(serverHandle, query.Level2Converter ?? (query.Level2Converter = query.ConvertLevel2), query.Level2Cache ?? (query.Level2Cache = query.EnumerateLevel2)).GetEnumerator();
                    case 2:
                        return EnumerateNetworkObject(serverHandle, query.Level1Converter ?? (query.Level1Converter = query.ConvertLevel1), query.Level1Cache ?? (query.Level1Cache = query.EnumerateLevel1)).GetEnumerator();
                    case 3:
                        return EnumerateNetworkObject(serverHandle, query.Level3Converter ?? (query.Level3Converter = query.ConvertLevel3), query.Level3Cache ?? (query.Level3Cache = query.EnumerateLevel3)).GetEnumerator();
                    default:
                        return EnumerateNetworkObject(serverHandle, query.Level0Converter ?? (query.Level0Converter = query.ConvertLevel0), query.Level0Cache ?? (query.Level0Cache = query.EnumerateLevel0)).GetEnumerator();
                }
            }

            private void ReleaseStage(int stage)
            {
                state = -1;
                if (innerEnumerator != null)
                {
                    innerEnumerator.Dispose();
                }
            }

            private void ReleaseStage0()
            {
                ReleaseStage(0);
            }

            private void ReleaseStage1()
            {
                ReleaseStage(1);
            }

            private void ReleaseStage2()
            {
                ReleaseStage(2);
            }

            private void ReleaseStage3()
            {
                ReleaseStage(3);
            }

            private void ReleaseStage4()
            {
                ReleaseStage(4);
            }
        }
    }
}
