using System;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
	internal static class FourteenthTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(Bim360ConnectionSettings).TypeHandle; }
	}

	internal static class SingletonHolder563
	{
		internal static Talnelia.Bim360.Forge.Dto.Credentials.AuthenticationType Call(ForgeProjectClient client) { return client.AuthType; }
	}

	internal static class ServiceHolder060
	{
		internal static void Invoke(IntegrationBase integration, ForgeProjectClient client) { integration.Connection = client; }
	}

	internal static class ClientAdapter
	{
		internal static ForgeProjectClient Adapt(object connection) { return connection as ForgeProjectClient; }
	}

	internal static class RelayPool
	{
		internal static object Call(IIntegrationConnection connection) { return connection.Connection; }
	}

	internal static class ClientAccessor
	{
		internal static ForgeProjectClient Invoke(IntegrationBase integration) { return integration.Connection; }
	}

	internal static class TaskSlot042
	{
		internal static bool Invoke(ForgeProjectClient client, string userId, string hubId) { return client.SetForge2LegImpersonation(userId, hubId); }
	}

	internal static class OwnerAccessor
	{
		internal static string Invoke(IntegrationBase integration) { return (string)typeof(IntegrationBase).GetProperty("HubId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(integration); }
	}

	internal static class LastErrorHolder
	{
		internal static ForgeProjectClient Error;
	}
}

namespace App
{
	internal static class ConnectionNameAccessor
	{
		internal static string Call(Talnelia._360Sync.Platform.Extension.IIntegrationConnection connection) { return connection.UserId; }
	}
}
