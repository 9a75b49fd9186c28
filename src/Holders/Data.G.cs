using System.Net;
using System.Security;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
	// BIM 360 connection settings (Field, Glue and Forge connections). The names claimed by E but left unwritten
	// (SettingLookup, InstanceHolder0674, StaticHolder23, ConnectionHolder29, SingletonHolder964, SecureStringCastHelper)
	// are written here for their only callers.
	internal static class SettingLookup
	{
		internal static Bim360ConnectionSettings Invoke(ApplicationSettings settings) { return settings.Bim360Connection; }
	}

	internal static class InstanceHolder0674
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.UserName; }
	}

	internal static class ServiceHolder122
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.Password; }
	}

	internal static class RegionFormatter
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.FieldServer; }
	}

	internal static class ValueHolder093
	{
		internal static int Invoke(Bim360ConnectionSettings settings) { return settings.Timeout; }
	}

	internal static class StaticHolder23
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.GlueCompanyId; }
	}

	internal static class SharedHolder131
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.ForgeServer; }
	}

	internal static class SharedHolder98
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.ForgeHQClientId; }
	}

	internal static class NullableTextReader
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.ForgeHQClientSecret; }
	}

	internal static class ClientConfigurator
	{
		internal static void Invoke(FieldClient client, bool logFullRequest) { client.LogFullRequest = logFullRequest; }
	}

	internal static class ValueHolder012
	{
		internal static void Invoke(Bim360ProjectClient client, ILoginRequest credentials) { client.LoginCredentials = credentials; }
	}

	internal static class ValueHolder067
	{
		internal static ILoginRequest Invoke(Bim360ProjectClient client) { return client.LoginCredentials; }
	}

	internal static class ConnectionHolder29
	{
		internal static IIntegrationConnection Connection;
	}

	internal static class SingletonHolder964
	{
		internal static object[] Invoke(IIntegration integration, IntegrationExtensions.Requirements dataSource) { return integration.GetData(dataSource); }
		internal static object[] Call(IIntegration integration, IntegrationExtensions.Requirements dataSource) { return integration.GetData(dataSource); }
	}

	internal static class SourceKeyProvider
	{
		internal static IntegrationExtensions.Requirements Call(IIntegrationSource source) { return source.DataSource; }
	}

	internal static class Slot85
	{
		internal static IntegrationExtensions.Requirements Call(IIntegrationSource source) { return source.DataSource; }
	}

	internal static class SecureStringCastHelper
	{
		internal static SecureString Cast(object value) { return (SecureString)value; }
	}

	internal static class InstanceHolder1283
	{
		internal static string Invoke(SignedInUser user) { return user.userId; }
	}

	internal static class EmitterHolder
	{
		internal static System.Exception Call(string message) { return new System.Exception(message); }
	}

	internal static class Slot12
	{
		internal static void Call(SecurityProtocolType protocol) { ServicePointManager.SecurityProtocol = protocol; }
	}
}

namespace App
{
	// Procore connection (OAuthIntegration2). DuneHolder, Slot4, ValueHolder095 and ValueHolder009 were claimed by E
	// and left unwritten.
	internal static class DuneHolder
	{
		internal static Talnelia._360Sync.Platform.ProcoreConnectionSettings Call(Talnelia._360Sync.Platform.ApplicationSettings settings) { return settings.ProcoreConnection; }
	}

	internal static class Holder642
	{
		internal static string Call(Talnelia._360Sync.Platform.ProcoreConnectionSettings settings) { return settings.Email; }
	}

	internal static class SingletonHolder674
	{
		internal static string Call(Talnelia._360Sync.Platform.ProcoreConnectionSettings settings) { return settings.ClientId; }
	}

	internal static class ServiceHolder075
	{
		internal static string Call(Talnelia._360Sync.Platform.ProcoreConnectionSettings settings) { return settings.ClientSecret; }
	}

	internal static class DatabaseNameReader
	{
		internal static string Call(Talnelia._360Sync.Platform.ProcoreConnectionSettings settings) { return settings.CallbackUrl; }
	}

	internal static class InstanceHolder1007
	{
		internal static bool Call(Talnelia._360Sync.Platform.ProcoreConnectionSettings settings) { return settings.UseCustomApplicationCredentials; }
	}

	internal static class Slot4
	{
		internal static string Invoke(OAuthIntegration2 source) { return source.ClientId; }
	}

	internal static class SecretHolder
	{
		internal static System.Security.SecureString Invoke(OAuthIntegration2 source) { return source.ClientSecret; }
	}

	internal static class ValueHolder009
	{
		internal static string Invoke(OAuthIntegration2 source) { return source.CallbackUrl; }
	}

	internal static class InstanceHolder1232
	{
		internal static void Invoke(OAuthIntegration2 source, string clientId) { source.ClientId = clientId; }
	}

	internal static class StaticHolder100
	{
		internal static void Invoke(OAuthIntegration2 source, System.Security.SecureString clientSecret) { source.ClientSecret = clientSecret; }
	}

	internal static class ConstantHolder035
	{
		internal static void Invoke(OAuthIntegration2 source, string callbackUrl) { source.CallbackUrl = callbackUrl; }
	}

	internal static class ValueHolder095
	{
		internal static void Call(Talnelia.Util.Logging.Logger logger, string message) { logger.Debug(message); }
	}

	internal static class UtensilHolder
	{
		internal static long Call(User2 user) { return user.id; }
	}
}

namespace App
{
	// Viewpoint connection (ServiceIntegration).
	internal static class ConstantHolder115
	{
		internal static Talnelia._360Sync.Platform.ViewpointConnectionSettings Get(Talnelia._360Sync.Platform.ApplicationSettings settings) { return settings.ViewpointConnection; }
	}

	internal static class ProtectedSlotHolder070
	{
		internal static string Get(Talnelia._360Sync.Platform.ViewpointConnectionSettings settings) { return settings.UserName; }
	}

	internal static class ProtectedSlotHolder118
	{
		internal static string Get(Talnelia._360Sync.Platform.ViewpointConnectionSettings settings) { return settings.Password; }
	}

	internal static class InstanceHolder1036
	{
		internal static string Get(Talnelia._360Sync.Platform.ViewpointConnectionSettings settings) { return settings.AppId; }
	}

	internal static class StaticHolder006
	{
		internal static string Get(Talnelia._360Sync.Platform.ViewpointConnectionSettings settings) { return settings.ServerLocation; }
	}

	internal static class SharedHolder1052
	{
		internal static int Get(System.Security.SecureString value) { return value.Length; }
	}

	internal static class SingletonHolder95
	{
		internal static System.Guid Get(FourProjectsAPI.STSService.UserInfo user) { return user.UserID; }
	}
}
