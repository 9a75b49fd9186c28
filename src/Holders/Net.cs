using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net.Http;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml;
using System;
using Talnelia.Util.Logging;
using Doc = Talnelia.Viewpoint.Soap.DocumentService;
using Rev = Talnelia.Viewpoint.Soap.RevisionService;
using ServiceToken = Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.AuthorizationToken;

namespace App
{
    // Forge sign-in (FileTransferClient)
    internal static class DelegateRemover { internal static Delegate Remove2(Delegate source, Delegate value) { return Delegate.Remove(source, value); } }
    internal static class AuthorizationTokenCast { internal static ServiceToken CastTo(object value) { return (ServiceToken)value; } }
    internal static class ConstantHolder117 { internal static void Raise(EventHandler<string> handler, object sender, string value) { handler(sender, value); } }
    internal static class SharedHolder123 { internal static System.Security.SecureString GetAccessToken(OAuthToken token) { return token.RefreshToken; } }
    internal static class InstanceHolder0753 { internal static void Log(Logger logger, string format, string value) { logger.ErrorFormat(format, value); } }
    internal static class MissingPin { internal static DialogResult ShowDialog(Form form) { return form.ShowDialog(); } }
    internal static class SingletonHolder0302 { internal static string GetCode(AuthenticationForm2 form) { return form.AuthenticationCode; } }
    internal static class HollowToken { internal static BasicHttpBinding CreateBinding() { return new BasicHttpBinding(); } }
    internal static class SecurityAccessor { internal static BasicHttpSecurity GetSecurity(BasicHttpBinding binding) { return binding.Security; } }
    internal static class SingletonHolder384 { internal static void SetMode(BasicHttpSecurity security, BasicHttpSecurityMode mode) { security.Mode = mode; } }
    internal static class AlderHolder { internal static HttpTransportSecurity GetTransport(BasicHttpSecurity security) { return security.Transport; } }
    internal static class ServiceHolder074 { internal static void SetCredentialType(HttpTransportSecurity transport, HttpClientCredentialType type) { transport.ClientCredentialType = type; } }
    internal static class StaticHolder013 { internal static string GetUrl(OAuthServiceClient client, string clientId) { return client.GetCallbackUrl(clientId); } }
    internal static class GuidSource { internal static Guid NewGuid() { return Guid.NewGuid(); } }
    internal static class SingletonHolder992
    {
        internal static ServiceToken GetToken(OAuthServiceClient client, string clientId, string refreshToken, string authorizationCode, string permissionsRequest, string encryptionKey)
        {
            return client.GetForgeToken(clientId, refreshToken, authorizationCode, permissionsRequest, encryptionKey);
        }
    }
    internal static class TokenFieldSetter { internal static void Set(ServiceToken token, string value) { token.AccessToken = value; } }
    internal static class DefaultHolder054 { internal static string Get(ServiceToken token) { return token.AccessToken; } }
    internal static class TaskSlot099 { internal static void Set(ServiceToken token, string value) { token.RefreshToken = value; } }
    internal static class Pebble { internal static string Get(ServiceToken token) { return token.RefreshToken; } }

	internal static class InstanceHolder1122
	{
		internal static Rev.OperationResult[] Invoke(Rev.RevisionClient client, string contextId, string contextType, string token, Rev.RevisionInfo[] revisions) { return client.Create(contextId, contextType, token, revisions); }
	}

	internal static class Orderer
	{
		internal static Rev.OperationResult[] Invoke(Rev.RevisionClient client, string contextId, string contextType, string token, Rev.DeletionMessageRequestSingle[] ids) { return client.Delete(contextId, contextType, token, ids); }
	}

	internal static class RevisionDownloader
	{
		internal static Rev.OperationResult[] Invoke(Rev.RevisionClient client, Guid childId, string contextId, string contextType, Guid fileId, Guid parentId, string token, out Stream fileByteStream) { return client.RetrieveRevisionFile(childId, contextId, contextType, fileId, parentId, token, out fileByteStream); }
	}

	internal static class StaticHolder087
	{
		internal static Rev.OperationResult[] Invoke(Rev.RevisionClient client, string contextId, string contextType, string token, Guid[] ids, out Rev.RevisionInfo[] revisionInfos) { return client.RetrieveDefaultInfo(contextId, contextType, token, ids, out revisionInfos); }
	}

	internal static class TaskSentinel72
	{
		internal static Rev.OperationResult[] Invoke(Rev.RevisionClient client, string contextId, string contextType, Guid documentId, Rev.FileInfo fileInfo, Guid revisionId, long startByte, string token, Stream fileByteStream) { return client.UploadFile(contextId, contextType, documentId, fileInfo, revisionId, startByte, token, fileByteStream); }
	}

	internal static class InstanceHolder332
	{
		internal static Rev.RevisionClient Invoke(BasicHttpBinding binding, EndpointAddress address) { return new Rev.RevisionClient(binding, address); }
	}

	internal static class SuccessFlagReader
	{
		internal static bool Invoke(Rev.OperationResult result) { return result.Success; }
	}

	internal static class LeverHolder
	{
		internal static Guid Invoke(Rev.OperationResult result) { return result.ObjectChildID; }
		internal static Guid Call(Rev.OperationResult result) { return result.ObjectChildID; }
	}

	internal static class SingletonHolder0811
	{
		internal static void Invoke(Rev.OperationResult result, string value) { result.Message = value; }
	}

	internal static class Slot123
	{
		internal static void Invoke(Rev.OperationResult result, bool value) { result.Success = value; }
	}

	internal static class SingletonHolder0693
	{
		internal static void Invoke(Rev.DeletionMessageRequestSingle request, Guid value) { request.ID = value; }
	}

	internal static class Trellis
	{
		internal static void Invoke(Rev.DeletionMessageRequestSingle request, string value) { request.DeletionReason = value; }
	}

	internal static class RequestGuidSetter
	{
		internal static void Invoke(Rev.DeletionMessageRequestSingle request, Guid value) { request.IDToUseAsCurrent = value; }
	}

	internal static class DefaultHolder552
	{
		internal static void Invoke(Rev.FileInfo fileInfo, string value) { fileInfo.FullPath = value; }
	}

	internal static class ElmHolder
	{
		internal static void Invoke(Rev.FileInfo fileInfo, Guid value) { fileInfo.RevisionID = value; }
	}

	internal static class HingeAnchor
	{
		internal static void Invoke(Rev.FileInfo fileInfo, bool value) { fileInfo.IsPrimary = value; }
	}

	internal static class ProtectedSlotHolder109
	{
		internal static void Invoke(Rev.FileInfo fileInfo, long value) { fileInfo.Size = value; }
	}

	internal static class Knurl
	{
		internal static void Invoke(Rev.InfoBase info, Guid value) { info.Id = value; }
		internal static void Call(Rev.InfoBase info, Guid value) { info.Id = value; }
	}

	internal static class SharedHolder71
	{
		internal static Guid Invoke(Doc.DocumentInfo document) { return document.Id; }
		internal static Guid Call(Doc.DocumentInfo document) { return document.Id; }
	}

	internal static class FaultExceptionFactory
	{
		internal static FaultException Invoke(string reason) { return new FaultException(reason); }
	}

	internal static class StaticHolder1132
	{
		internal static void Invoke(BasicHttpBinding binding, long value) { binding.MaxBufferPoolSize = value; }
	}

	internal static class SingletonHolder1304
	{
		internal static long Invoke(BasicHttpBinding binding) { return binding.MaxReceivedMessageSize; }
	}

	internal static class StaticHolder67
	{
		internal static void Invoke(BasicHttpBinding binding, Encoding value) { binding.TextEncoding = value; }
	}

	internal static class Bramble
	{
		internal static void Invoke(BasicHttpBinding binding, TransferMode value) { binding.TransferMode = value; }
	}

	internal static class InstanceHolder0552
	{
		internal static EndpointAddress Invoke(string uri) { return new EndpointAddress(uri); }
		internal static EndpointAddress CreateEndpoint(string uri) { return new EndpointAddress(uri); }
	}

	internal static class DefaultAtom
	{
		internal static Uri Invoke() { return FourProjectsAPI.SdkSession.ServerUri; }
	}

	internal static class TaskSlot047
	{
		internal static string Invoke(Uri uri) { return uri.GetLeftPart(UriPartial.Authority); }
	}
}

namespace App
{
	internal static class HttpWebRequestTryCaster
	{
		internal static System.Net.HttpWebRequest TryCast(System.Net.WebRequest request) { return request as System.Net.HttpWebRequest; }
	}

	internal static class HttpWebRequestCaster
	{
		internal static System.Net.HttpWebRequest Cast(System.Net.WebRequest request) { return (System.Net.HttpWebRequest)request; }
	}

	internal static class Slot34
	{
		internal static void SetTimeout(System.Net.HttpWebRequest request, int value) { request.Timeout = value; }
		internal static void Invoke(System.Net.HttpWebRequest request, int value) { request.AutomaticDecompression = (System.Net.DecompressionMethods)value; }
	}
}

namespace App
{
	internal static class SoapExceptionTryCastHelper
	{
		internal static System.Web.Services.Protocols.SoapException TryCast(System.Exception exception) { return exception as System.Web.Services.Protocols.SoapException; }
	}

	internal static class InstanceHolder1264
	{
		internal static System.Xml.XmlNode Invoke(System.Web.Services.Protocols.SoapException exception) { return exception.Detail; }
	}

	internal static class MissingDowel
	{
		internal static System.Xml.XmlElement Invoke(System.Xml.XmlNode node, string name) { return node[name]; }
	}

	internal static class Lattice
	{
		internal static System.Xml.XmlNodeList Invoke(System.Xml.XmlNode node) { return node.ChildNodes; }
	}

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
