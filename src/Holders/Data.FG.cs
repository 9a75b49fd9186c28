using System;

namespace App
{
	internal static class Int32Reader
	{
		internal static int Call(byte[] value, int startIndex) { return BitConverter.ToInt32(value, startIndex); }
	}

	internal static class UInt16Reader
	{
		internal static ushort Call(byte[] value, int startIndex) { return BitConverter.ToUInt16(value, startIndex); }
	}

	internal static class Sentinel047
	{
		internal static System.Security.SecureString GetSecret(ClientCredentials credentials) { return credentials.ClientSecret; }
	}

	internal static class SingletonHolder1222
	{
		internal static string GetClientId(ClientCredentials credentials) { return credentials.ClientId; }
	}

	internal static class SingletonHolder1063
	{
		internal static string Invoke(Folder2 folder) { return folder.ProjectId; }
	}

	internal static class SingletonHolder1012
	{
		internal static Talnelia.Bim360.Forge.ProjectType Call(string projectId) { return ForgeConnectionBase.GetForgeProjectType(projectId); }
		internal static Talnelia.Bim360.Forge.ProjectType Invoke(string projectId) { return ForgeConnectionBase.GetForgeProjectType(projectId); }
	}
}
