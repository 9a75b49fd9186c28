using System;
using System.Net;
using System.Security;
using Talnelia.Util.Logging;

namespace App
{
	internal static class Holder47
	{
		internal static OAuthToken Invoke(ClientCredentials credentials) { return credentials.Token; }
	}

	internal static class StaticHolder059
	{
		internal static SecureString Invoke(OAuthToken token) { return token.AccessToken; }
	}

	internal static class ValueHolder075
	{
		internal static Logger Invoke(ClientSettings settings) { return settings.Logger; }
		internal static Logger GetLogger(ClientSettings settings) { return settings.Logger; }
	}

	internal static class Moss
	{
		internal static Func<bool> Invoke(ClientSettings settings) { return settings.RefreshAuthenticationToken; }
	}

	internal static class Holder292
	{
		internal static string Invoke(ClientSettings settings) { return settings.ExecuteAsUserId; }
	}

	internal static class InstanceHolder1112
	{
		internal static Talnelia.Bim360.Forge.Dto.Credentials.AuthenticationType Invoke(ClientCredentials credentials) { return credentials.AuthType; }
	}

	internal static class ConstantHolder083
	{
		internal static WebHeaderCollection Invoke(HttpWebRequest request) { return request.Headers; }
	}
}
