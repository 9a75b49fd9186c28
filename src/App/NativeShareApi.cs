namespace App
{
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Win32.SafeHandles;

    /// <summary>
    /// The network-management calls (netapi32) that list the sessions and open files of a server.
    /// Where there is no Windows API (Mono on Linux) there is nothing to list: each call answers
    /// ERROR_NOT_SUPPORTED with no entries.
    /// </summary>
    internal static class NativeShareApi
    {
        internal const uint Success = 0;
        internal const uint ErrorNotSupported = 50;
        internal const uint ErrorMoreData = 234;

        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>The type of a shared resource (STYPE_*).</summary>
        internal enum ShareType : uint
        {
            DiskTree = 0,
            PrintQueue = 1,
            Device = 2,
            Ipc = 3,
            Temporary = 0x40000000,
            Special = 0x80000000
        }

        /// <summary>SESSION_INFO_0.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct ShareInfo0Buffer
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string ClientName;
        }

        /// <summary>SESSION_INFO_1.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct ShareInfo1Buffer
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string ClientName;
            [MarshalAs(UnmanagedType.LPWStr)] public string UserName;
            public uint OpenCount;
            public uint ActiveSeconds;
            public uint IdleSeconds;
            public uint UserFlags;
        }

        /// <summary>SESSION_INFO_2.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct ShareInfo2Buffer
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string ClientName;
            [MarshalAs(UnmanagedType.LPWStr)] public string UserName;
            public uint OpenCount;
            public uint ActiveSeconds;
            public uint IdleSeconds;
            public uint UserFlags;
            [MarshalAs(UnmanagedType.LPWStr)] public string ClientTypeName;
        }

        /// <summary>SESSION_INFO_10.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct ShareInfo3Buffer
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string ClientName;
            [MarshalAs(UnmanagedType.LPWStr)] public string UserName;
            public uint ActiveSeconds;
            public uint IdleSeconds;
        }

        /// <summary>SESSION_INFO_502.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct ShareInfo502Buffer
        {
            [MarshalAs(UnmanagedType.LPWStr)] public string ClientName;
            [MarshalAs(UnmanagedType.LPWStr)] public string UserName;
            public uint OpenCount;
            public uint ActiveSeconds;
            public uint IdleSeconds;
            public uint UserFlags;
            [MarshalAs(UnmanagedType.LPWStr)] public string ClientTypeName;
            [MarshalAs(UnmanagedType.LPWStr)] public string Transport;
        }

        [DllImport("netapi32.dll", EntryPoint = "NetSessionEnum", CharSet = CharSet.Unicode)]
        private static extern uint NetSessionEnumNative(string serverName, string clientName, string userName, uint level, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, ref uint resumeHandle);

        [DllImport("netapi32.dll", EntryPoint = "NetFileEnum", CharSet = CharSet.Unicode)]
        private static extern uint NetFileEnumNative(string serverName, string basePath, string userName, uint level, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, ref uint resumeHandle);

        [DllImport("netapi32.dll", EntryPoint = "NetApiBufferFree")]
        internal static extern uint NetApiBufferFree(IntPtr buffer);

        /// <summary>Lists the sessions of a server at a level (NetSessionEnum).</summary>
        internal static uint NetSessionEnum(string serverName, string clientName, string userName, Alphaleonis.Win32.Network.SessionInfoLevel level, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, out uint resumeHandle)
        {
            resumeHandle = 0;
            if (!IsWindows)
            {
                buffer = new NativeBuffer();
                entriesRead = totalEntries = 0;
                return ErrorNotSupported;
            }

            return NetSessionEnumNative(serverName, clientName, userName, NativeLevel(level), out buffer, prefMaxLength, out entriesRead, out totalEntries, ref resumeHandle);
        }

        /// <summary>Lists the files open on a server under a path (NetFileEnum).</summary>
        internal static uint NetSessionEnumForPath(string serverName, string basePath, uint level, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, out uint resumeHandle)
        {
            resumeHandle = 0;
            if (!IsWindows)
            {
                buffer = new NativeBuffer();
                entriesRead = totalEntries = 0;
                return ErrorNotSupported;
            }

            return NetFileEnumNative(serverName, basePath, null, level, out buffer, prefMaxLength, out entriesRead, out totalEntries, ref resumeHandle);
        }

        /// <summary>The SESSION_INFO level number of a session level.</summary>
        private static uint NativeLevel(Alphaleonis.Win32.Network.SessionInfoLevel level)
        {
            switch (level)
            {
                case Alphaleonis.Win32.Network.SessionInfoLevel.Info0: return 0;
                case Alphaleonis.Win32.Network.SessionInfoLevel.Info1: return 1;
                case Alphaleonis.Win32.Network.SessionInfoLevel.Info2: return 2;
                case Alphaleonis.Win32.Network.SessionInfoLevel.Info10: return 10;
                default: return 502;
            }
        }
    }

    /// <summary>A buffer the network-management calls allocate; freed with NetApiBufferFree.</summary>
    internal sealed class NativeBuffer : SafeHandleZeroOrMinusOneIsInvalid
    {
        public NativeBuffer() : base(true)
        {
        }

        internal T PtrToStructure<T>(long offset)
        {
            return (T)Marshal.PtrToStructure(new IntPtr(handle.ToInt64() + offset), typeof(T));
        }

        protected override bool ReleaseHandle()
        {
            return NativeShareApi.NetApiBufferFree(handle) == NativeShareApi.Success;
        }
    }

    /// <summary>What a network enumeration is asked for (the server or the path it lists).</summary>
    internal sealed class EnumHandle
    {
        public string Value;

        internal EnumHandle(string value)
        {
            Value = value;
        }
    }

    /// <summary>One call of a network enumeration: fills a buffer with the entries of a level.</summary>
    internal delegate uint ShareSelector(EnumHandle handle, out NativeBuffer buffer, int prefMaxLength, out uint entriesRead, out uint totalEntries, out uint resumeHandle);

    /// <summary>What <see cref="PathHelper.GetFullPath"/> checks and changes.</summary>
    [Flags]
    internal enum GetFullPathOptions
    {
        None = 0,
        CheckInvalidPathChars = 16
    }

    /// <summary>Turns a long-path (\\?\) name back into a regular path or UNC name.</summary>
    internal static class PathHelper
    {
        internal const string Prefix = @"\\";
        private const string LongPathPrefix = @"\\?\";
        private const string LongPathUncPrefix = @"\\?\UNC\";

        internal static string GetFullPath(string path, GetFullPathOptions options, bool allowEmpty)
        {
            if (path == null || (!allowEmpty && path.Trim().Length == 0))
            {
                throw new ArgumentException("The path is empty.", "path");
            }

            if ((options & GetFullPathOptions.CheckInvalidPathChars) != 0 && path.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0)
            {
                throw new ArgumentException("The path has invalid characters: " + path, "path");
            }

            if (path.StartsWith(LongPathUncPrefix, StringComparison.OrdinalIgnoreCase))
            {
                return Prefix + path.Substring(LongPathUncPrefix.Length);
            }

            return path.StartsWith(LongPathPrefix, StringComparison.Ordinal) ? path.Substring(LongPathPrefix.Length) : path;
        }
    }
}
