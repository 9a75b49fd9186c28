using System;
using Alphaleonis.Win32.Network;

namespace App
{
	internal static class EnumerationStatus
	{
		internal static int Invoke() { return Environment.CurrentManagedThreadId; }
	}

	internal static class SlotHolder131
	{
		internal static SessionInfo Invoke(string hostName, SessionInfoLevel level, NativeShareApi.ShareInfo0Buffer info) { return new SessionInfo { HostName = hostName, StructureLevel = level, ClientName = info.ClientName }; }
		internal static SessionInfo Invoke(string hostName, SessionInfoLevel level, NativeShareApi.ShareInfo1Buffer info) { return new SessionInfo { HostName = hostName, StructureLevel = level, ClientName = info.ClientName, UserName = info.UserName }; }
		internal static SessionInfo Invoke(string hostName, SessionInfoLevel level, NativeShareApi.ShareInfo2Buffer info) { return new SessionInfo { HostName = hostName, StructureLevel = level, ClientName = info.ClientName, UserName = info.UserName }; }
		internal static SessionInfo Invoke(string hostName, SessionInfoLevel level, NativeShareApi.ShareInfo3Buffer info) { return new SessionInfo { HostName = hostName, StructureLevel = level, ClientName = info.ClientName, UserName = info.UserName }; }
		internal static SessionInfo Invoke(string hostName, SessionInfoLevel level, NativeShareApi.ShareInfo502Buffer info) { return new SessionInfo { HostName = hostName, StructureLevel = level, ClientName = info.ClientName, UserName = info.UserName }; }
	}
}
