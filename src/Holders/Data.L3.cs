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
	}
}
