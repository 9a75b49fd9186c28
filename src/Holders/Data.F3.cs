using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Talnelia.Asite.Dto.APIResponse;
using Talnelia.Asite.Dto.Document;

namespace App
{
	internal static class StateHolder13
	{
		internal static bool Apply(DataListResponseBase response) { return response.HasError; }
	}

	internal static class StateHolder34
	{
		internal static string Apply(DataListResponseBase response) { return response.ErrorString; }
	}

	internal static class SingletonHolder993
	{
		internal static void Invoke(DocumentClient2 client, FileTransferClient2 value) { client.DocumentService = value; }
	}

	internal static class Holder192
	{
		internal static FileTransferClient2 Invoke(DocumentClient2 client) { return client.DocumentService; }
	}

	internal static class ConstantHolder094
	{
		internal static List<AsiteDocument> Apply(DocumentListsResponse response) { return response.documentVO; }
	}

	internal static class ViewerHolder
	{
		internal static TaskAwaiter<DownloadResults> Apply(Task<DownloadResults> task) { return task.GetAwaiter(); }
	}

	internal static class StaticHolder13
	{
		internal static DownloadResults Invoke(ref TaskAwaiter<DownloadResults> awaiter) { return awaiter.GetResult(); }
	}

	internal static class FailureHolder
	{
		internal static bool Apply(DownloadResults results) { return results.IsException; }
	}

	internal static class InstanceHolder042
	{
		internal static bool Apply(DownloadResults results) { return results.IsError; }
	}

	internal static class ServiceHolder008
	{
		internal static string Apply(DocumentUploadPropertiesDto properties) { return properties.DocumentReference; }
	}

	internal static class PropertyHolder2
	{
		internal static string Apply(DocumentUploadPropertiesDto properties) { return properties.RevisionNumber; }
	}

	internal static class PropertyHolder3
	{
		internal static string Apply(DocumentUploadPropertiesDto properties) { return properties.DocTitle; }
	}

	internal static class SingletonHolder050
	{
		internal static bool Apply(DocumentUploadPropertiesDto properties) { return properties.IsPrivate; }
	}

	internal static class SingletonHolder99
	{
		internal static string Apply(DocumentUploadPropertiesDto properties) { return properties.RevisionNotes; }
	}

	internal static class SingletonHolder077
	{
		internal static string Apply(DocumentUploadResponse response) { return response.error_message; }
	}

	internal static class InstanceHolder0212
	{
		internal static string Apply(DocumentUploadResponse response) { return response.upload_status; }
	}
}
