using System;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace App
{
	internal static class StaticHolder053
	{
		internal static HttpResponseMessage Invoke(Task<HttpResponseMessage> task) { return task.Result; }
	}

	internal static class CobaltTwoHolder
	{
		internal static Task<HttpResponseMessage> Invoke(HttpClient client, string requestUri) { return client.GetAsync(requestUri); }
	}

	internal static class InstanceHolder1026
	{
		internal static Task<HttpResponseMessage> Invoke(HttpClient client, string requestUri, HttpContent content) { return client.PostAsync(requestUri, content); }
	}

	internal static class SingletonHolder0263
	{
		internal static ConfiguredTaskAwaitable<HttpResponseMessage> Invoke(Task<HttpResponseMessage> task, bool continueOnCapturedContext) { return task.ConfigureAwait(continueOnCapturedContext); }
	}

	internal static class SingletonHolder842
	{
		internal static bool Invoke(HttpResponseMessage response) { return response.IsSuccessStatusCode; }
	}

	internal static class SharedHolder5
	{
		internal static string Invoke(HttpResponseMessage response) { return response.ReasonPhrase; }
	}

	internal static class Valley2
	{
		internal static HttpContent Invoke(HttpResponseMessage response) { return response.Content; }
	}

	internal static class ReservedAnchor
	{
		internal static Task<string> Invoke(HttpContent content) { return content.ReadAsStringAsync(); }
	}

	internal static class ResultHolder
	{
		internal static string Invoke(Task<string> task) { return task.Result; }
	}

	internal static class Holder05
	{
		internal static StringContent Call(string content, Encoding encoding, string mediaType) { return new StringContent(content, encoding, mediaType); }
	}

	internal static class SingletonHolder373
	{
		internal static Encoding Call() { return Encoding.UTF8; }
	}

	internal static class Mosaic2
	{
		internal static string Invoke(JavaScriptSerializer serializer, object value) { return serializer.Serialize(value); }
		internal static string Execute(JavaScriptSerializer serializer, object value) { return serializer.Serialize(value); }
	}

	internal static class StaticHolder106
	{
		internal static ManagementObjectSearcher Call(string queryString) { return new ManagementObjectSearcher(queryString); }
	}

	internal static class SearchHolder
	{
		internal static ManagementObjectCollection Call(ManagementObjectSearcher searcher) { return searcher.Get(); }
	}

	internal static class SingletonHolder294
	{
		internal static ManagementObjectCollection.ManagementObjectEnumerator Invoke(ManagementObjectCollection collection) { return collection.GetEnumerator(); }
	}

	internal static class MissingLink
	{
		internal static bool Invoke(ManagementObjectCollection.ManagementObjectEnumerator enumerator) { return enumerator.MoveNext(); }
	}

	internal static class Xenon
	{
		internal static ManagementBaseObject Invoke(ManagementObjectCollection.ManagementObjectEnumerator enumerator) { return enumerator.Current; }
	}

	internal static class PropertyHolder
	{
		internal static object Invoke(ManagementBaseObject item, string propertyName) { return item[propertyName]; }
	}

	internal static class FallbackHolder
	{
		internal static string Call() { return Environment.MachineName; }
	}

	internal static class Slot91
	{
		internal static string Call() { return Dns.GetHostName(); }
	}

	internal static class HostHolder
	{
		internal static string Invoke(string hostName) { return Dns.GetHostEntry(hostName).HostName; }
	}
}
