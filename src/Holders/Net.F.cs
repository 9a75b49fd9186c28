using System;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Xml;
using Rev = Talnelia.Viewpoint.Soap.RevisionService;
using Doc = Talnelia.Viewpoint.Soap.DocumentService;

namespace App
{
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
}
