using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Talnelia.Asite.Dto.Validation;

namespace App
{
	// SharePoint connection settings (SyncIntegration2)
	internal static class FolderResolver
	{
		internal static SharePointConnectionSettings Resolve(ApplicationSettings settings) { return settings.SharePointConnection; }
	}

	internal static class InstanceHolder403
	{
		internal static string Resolve(SharePointConnectionSettings settings) { return settings.UserName; }
	}

	internal static class SingletonHolder1095
	{
		internal static string Resolve(SharePointConnectionSettings settings) { return settings.Password; }
	}

	internal static class ServiceHolder023
	{
		internal static string Resolve(SharePointConnectionSettings settings) { return settings.ServerUrl; }
	}

	internal static class ConfigFileName
	{
		internal static string Resolve(SharePointConnectionSettings settings) { return settings.WebLookupQuery; }
	}

	internal static class Cypress
	{
		internal static void AddConnection(SharePointClient client, string value) { client.WebLookupQuery = value; }
	}

	// Vault connection settings (PlatformIntegration)
	internal static class ServiceHolder055
	{
		internal static VaultConnectionSettings Get(ApplicationSettings settings) { return settings.VaultConnection; }
	}

	internal static class InstanceHolder0493
	{
		internal static string Get(VaultConnectionSettings settings) { return settings.UserName; }
	}

	internal static class NeedleHolder
	{
		internal static string Get(VaultConnectionSettings settings) { return settings.Password; }
	}

	internal static class StaticHolder118
	{
		internal static string Get(VaultConnectionSettings settings) { return settings.Server; }
	}

	internal static class InstanceHolder021
	{
		internal static string Get(VaultConnectionSettings settings) { return settings.VaultName; }
	}

	internal static class StaticHolder067
	{
		internal static bool Get(VaultConnectionSettings settings) { return settings.UseWindowsAuthentication; }
	}

	internal static class ConnectionHolder34
	{
		internal static IntegrationConnection Connection;
	}

	// Asite connection settings (SyncIntegration)
	internal static class SettingsHolder
	{
		internal static AsiteConnectionSettings Invoke(ApplicationSettings settings) { return settings.AsiteConnection; }
	}

	internal static class ServiceHolder036
	{
		internal static string Invoke(AsiteConnectionSettings settings) { return settings.Username; }
	}

	internal static class TaskSlot056
	{
		internal static string Invoke(AsiteConnectionSettings settings) { return settings.Password; }
	}

	internal static class StaticHolder66
	{
		internal static void Invoke(AsiteSession2.Credentials2 credentials, string value) { credentials.Username = value; }
	}

	internal static class SingletonHolder223
	{
		internal static void Invoke(AsiteSession2.Credentials2 credentials, string value) { credentials.Password = value; }
	}

	internal static class UsernameReader
	{
		internal static string Invoke(AsiteSession2.Credentials2 credentials) { return credentials.Username; }
	}

	internal static class Willow2
	{
		internal static void Invoke(AsiteSession2 session, AsiteSession2.Credentials2 value) { session.LoginCredentials = value; }
	}

	internal static class Basalt
	{
		internal static AsiteSession2.Credentials2 Invoke(AsiteSession2 session) { return session.LoginCredentials; }
	}

	internal static class ErrorHolder
	{
		internal static ConnectionErrorInfo Invoke(AsiteSession2 session) { return session.AsiteConnectionError; }
	}

	internal static class DualHolder86
	{
		internal static APIError Invoke(ConnectionErrorInfo error) { return error.APIError; }
	}

	internal static class Holder282
	{
		internal static string Invoke(APIError error) { return error.ERROR_MESSAGE; }
	}
}
