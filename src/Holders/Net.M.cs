using System.Collections.Generic;
using System.IO;
using System.Net;

namespace App
{
	internal static class SubstringProxy
	{
		internal static string Invoke(string value, int startIndex, int length) { return value.Substring(startIndex, length); }
	}

	internal static class SingletonHolder076
	{
		internal static int Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary) { return dictionary.Count; }
	}

	internal static class WhistleHolder
	{
		internal static string Call(string a, string b, string c, string d) { return string.Concat(a, b, c, d); }
	}

	internal static class SingletonHolder071
	{
		internal static WebRequest Call(string requestUri) { return WebRequest.Create(requestUri); }
	}

	internal static class SharedHolder18
	{
		internal static void Invoke(HttpWebRequest request, bool value) { request.UseDefaultCredentials = value; }
	}

	internal static class CredentialsSetter
	{
		internal static void Invoke(WebRequest request, ICredentials credentials) { request.Credentials = credentials; }
	}

	internal static class DefaultCredentialsProvider
	{
		internal static ICredentials Call() { return CredentialCache.DefaultCredentials; }
	}

	internal static class Proxy
	{
		internal static WebResponse Invoke(WebRequest request) { return request.GetResponse(); }
	}

	internal static class ResponseHeadersAccessor
	{
		internal static WebHeaderCollection Invoke(WebResponse response) { return response.Headers; }
	}

	internal static class Slot17
	{
		internal static string Invoke(WebHeaderCollection headers, string name) { return headers[name]; }
	}

	internal static class InstanceHolder1124
	{
		internal static void Invoke(Stream source, Stream destination) { source.CopyTo(destination); }
	}

	internal static class NetworkHolder
	{
		internal static void Call(string path, byte[] bytes) { File.WriteAllBytes(path, bytes); }
	}

	internal static class InstanceHolder0663
	{
		internal static byte[] Invoke(MemoryStream stream) { return stream.ToArray(); }
	}
}
