namespace App
{
	// Glue login request (SignedRequest) and its credentials (ILoginRequest).
	internal static class InstanceHolder1310
	{
		internal static void Invoke(SignedRequest request, string value) { request.LoginName = value; }
	}

	internal static class StateHolder58
	{
		internal static string Call(ILoginRequest credentials) { return credentials.LoginName; }
	}

	internal static class Fallow
	{
		internal static void Invoke(SignedRequest request, string value) { request.Password = value; }
	}

	internal static class SettingHolder
	{
		internal static string Call(ILoginRequest credentials) { return credentials.Password; }
	}

	internal static class SingletonHolder0042
	{
		internal static void Invoke(SignedRequest request, string value) { request.CompanyId = value; }
	}

	internal static class CredentialHolder72
	{
		internal static string Call(ILoginRequest credentials) { return credentials.CompanyId; }
	}

	internal static class SingletonHolder0633
	{
		internal static void Invoke(SignedRequest request, string value) { request.ApiKey = value; }
	}

	internal static class ServiceHolder128
	{
		internal static void Invoke(SignedRequest request, string value) { request.ApiSecret = value; }
	}

	internal static class SingletonHolder64
	{
		internal static string Call(ILoginRequest credentials) { return credentials.ApiSecret; }
	}

	internal static class AssignmentHolder74
	{
		internal static void Invoke(SignedRequest request, string value) { request.AuthorizationToken = value; }
	}

	internal static class ProtectedSlotHolder056
	{
		internal static string Call(ILoginRequest credentials) { return credentials.AuthorizationToken; }
	}

	internal static class InstanceHolder573
	{
		internal static void Invoke(SignedRequest request, string value) { request.HttpMethod = value; }
	}

	internal static class InstanceHolder0592
	{
		internal static string Invoke(SignedRequest request) { return request.LoginName; }
	}

	internal static class Holder502
	{
		internal static string Invoke(SignedRequest request) { return request.Password; }
	}

	internal static class Bobbin
	{
		internal static string Invoke(SignedRequest request) { return request.CompanyId; }
	}

	internal static class ValueHolder19
	{
		internal static string Invoke(SignedRequest request) { return request.ApiKey; }
	}

	internal static class SingletonHolder1226
	{
		internal static string Invoke(SignedRequest request) { return request.ApiSecret; }
	}

	internal static class SingletonHolder0164
	{
		internal static void Invoke(SignedRequest request, string value) { request.PostBody = value; }
	}

	internal static class SingletonHolder043
	{
		internal static void Invoke(SignedRequest request, string value) { request.FullUrl = value; }
	}
}
