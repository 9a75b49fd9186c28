using System;

namespace App
{
	internal static class Grouper
	{
		internal static string Get(IFileUploadRequest source) { return source.ApiKey; }
		internal static string Run(IFileUploadRequest source) { return source.ApiKey; }
	}

	internal static class ApiSecretReader
	{
		internal static string Get(IFileUploadRequest source) { return source.ApiSecret; }
		internal static string Run(IFileUploadRequest source) { return source.ApiSecret; }
	}

	internal static class ServiceHolder044
	{
		internal static string Get(IFileUploadRequest source) { return source.CompanyId; }
		internal static string Run(IFileUploadRequest source) { return source.CompanyId; }
	}

	internal static class Holder1110
	{
		internal static string Get(IFileUploadRequest source) { return source.AuthorizationToken; }
		internal static string Run(IFileUploadRequest source) { return source.AuthorizationToken; }
	}

	internal static class Builder
	{
		internal static string Invoke(string value) { return Uri.EscapeDataString(value ?? ""); }
		internal static string Build(string value) { return Uri.EscapeDataString(value ?? ""); }
	}
}

namespace App
{
	internal static class DefaultSubstitute
	{
		internal static void Invoke(FileUploadRequest target, string value) { target.AuthorizationToken = value; }
	}

	internal static class FolderEntryLabel
	{
		internal static string Get(FolderEntry entry) { return entry.path; }
	}
}

namespace App
{
	internal static class Holder242
	{
		internal static ClientCredentials Invoke(ClientSettings settings) { return settings.Credentials; }
		internal static ClientCredentials GetCredentials(ClientSettings settings) { return settings.Credentials; }
	}

	internal static class StaticHolder063
	{
		internal static bool Invoke(System.Collections.Generic.Dictionary<string, object> dictionary, string key, out object value) { return dictionary.TryGetValue(key, out value); }
	}
}
