using System;
using System.Collections.Generic;
using System.Security;
using FourProjectsAPI;
using FourProjectsAPI.DocumentContainerService;
using Talnelia.Viewpoint.Items;
using Rev = Talnelia.Viewpoint.Soap.RevisionService;
using Doc = Talnelia.Viewpoint.Soap.DocumentService;

namespace App
{
	// ProjectsClient's own members
	internal static class Sentinel073
	{
		internal static string Invoke(ProjectsClient client) { return client.Token; }
	}

	internal static class CacheRegistry
	{
		internal static void Invoke(ProjectsClient client, string value) { client.Token = value; }
	}

	internal static class UserNameSetter
	{
		internal static void Invoke(ProjectsClient client, string value) { client.UserName = value; }
	}

	internal static class ServiceHolder069
	{
		internal static string Invoke(ProjectsClient client) { return client.UserName; }
	}

	internal static class PasswordSetter
	{
		internal static void Invoke(ProjectsClient client, SecureString value) { client.Password = value; }
	}

	internal static class AppIdSetter
	{
		internal static void Invoke(ProjectsClient client, string value) { client.AppID = value; }
	}

	internal static class InstanceHolder1252
	{
		internal static string Invoke(ProjectsClient client) { return client.AppID; }
	}

	internal static class ValueHolder008
	{
		internal static void Invoke(ProjectsClient client, QueryListClient value) { client.Query = value; }
	}

	internal static class SummitHolder
	{
		internal static QueryListClient Invoke(ProjectsClient client) { return client.Query; }
	}

	// FourProjectsAPI session and objects
	internal static class RudderHolder2
	{
		internal static void Invoke(Uri value) { SdkSession.ServerUri = value; }
	}

	internal static class Outliner
	{
		internal static bool Invoke(string token) { return SdkSession.IsTokenValid(token); }
	}

	internal static class DefaultMinimal
	{
		internal static void Invoke(string token) { SdkSession.KeepAlive(token); }
	}

	internal static class LoginInvoker
	{
		internal static string Invoke(string userName, string password, string enterpriseName, Guid applicationId) { return SdkSession.Login(userName, password, enterpriseName, applicationId); }
	}

	internal static class ValueHolder062
	{
		internal static FourProjectsAPI.STSService.UserInfo Invoke(string token) { return SdkSession.GetUserInfo(token); }
	}

	internal static class Quill
	{
		internal static SdkEnterprise Invoke(string token, Guid enterpriseId) { return new SdkEnterprise(token, enterpriseId); }
	}

	internal static class InstanceHolder484
	{
		internal static Guid Call(SdkEnterprise enterprise) { return enterprise.GetId(); }
	}

	internal static class TrackerRegistry
	{
		internal static SdkSite Invoke(Guid id, SdkSite.IDType idType, string token) { return new SdkSite(id, idType, token); }
	}

	internal static class ValueHolder044
	{
		internal static Guid Invoke(SdkSite site) { return site.Id; }
	}

	internal static class FactoryLocator
	{
		internal static SdkProject Invoke(Guid id, SdkProject.IDType idType, string token) { return new SdkProject(id, idType, token); }
	}

	internal static class Chalk
	{
		internal static Guid Call(SdkProject project) { return project.Id; }
	}

	internal static class DocumentContainerLoader
	{
		internal static SdkDocumentContainer Invoke(Guid id, SdkDocumentContainer.IDType idType, string token) { return new SdkDocumentContainer(id, idType, token); }
	}

	internal static class StaticHolder17
	{
		internal static SdkDocumentContainer Invoke(string token) { return new SdkDocumentContainer(token); }
	}

	internal static class StaticHolder11
	{
		internal static Guid Call(SdkDocumentContainer container) { return container.Id; }
	}

	internal static class ContainerNameReader
	{
		internal static string Call(SdkDocumentContainer container) { return container.Name; }
	}

	internal static class Holder922
	{
		internal static void Call(SdkDocumentContainer container, string value) { container.Name = value; }
	}

	internal static class ContainerParentReader
	{
		internal static Guid Call(SdkDocumentContainer container) { return container.ParentId; }
	}

	internal static class Chisel2
	{
		internal static void Call(SdkDocumentContainer container, Guid value) { container.ParentId = value; }
	}

	internal static class ParentTypeSetter
	{
		internal static void Call(SdkDocumentContainer container, DocumentContainerParentType value) { container.ParentType = value; }
	}

	// FourProjectsAPI.SdkResult
	internal static class InstanceHolder1165
	{
		internal static SdkResult Invoke() { return new SdkResult(); }
	}

	internal static class Holder662
	{
		internal static bool Call(SdkResult result) { return result.Succeeded; }
	}

	internal static class ResultSuccessWriter
	{
		internal static void Call(SdkResult result, bool value) { result.Succeeded = value; }
	}

	internal static class InstanceHolder0604
	{
		internal static string Call(SdkResult result) { return result.ErrorMessage; }
	}

	internal static class ConstantHolder089
	{
		internal static void Call(SdkResult result, string value) { result.ErrorMessage = value; }
	}

	internal static class InstanceHolder0054
	{
		internal static void Call(SdkResult result, int value) { result.ErrorCode = value; }
	}

	internal static class SingletonHolder1303
	{
		internal static int Call(SdkResult result) { return result.IndexInBatch; }
	}

	internal static class Holder202
	{
		internal static void Call(SdkResult result, int value) { result.IndexInBatch = value; }
	}

	internal static class SingletonHolder0352
	{
		internal static Guid Call(SdkResult result) { return result.ObjectID; }
	}

	internal static class SharedHolder122
	{
		internal static void Call(SdkResult result, Guid value) { result.ObjectID = value; }
	}

	internal static class Marsh
	{
		internal static Guid Call(SdkResult result) { return result.ObjectChildID; }
	}

	internal static class ResultMessageWriter
	{
		internal static void Call(SdkResult result, Guid value) { result.ObjectChildID = value; }
	}

	internal static class ResultRevisionReader
	{
		internal static string Call(SdkResult result) { return result.Reference; }
	}

	internal static class ServiceHolder066
	{
		internal static void Call(SdkResult result, string value) { result.Reference = value; }
	}

	internal static class DefaultHolder742
	{
		internal static void Call(SdkResult result, object value) { result.Tag = value; }
	}

	// Viewpoint SOAP RevisionService
	internal static class InstanceHolder0494
	{
		internal static bool Call(Rev.OperationResult result) { return result.Success; }
	}

	internal static class StaticHolder097
	{
		internal static int Call(Rev.OperationResult result) { return result.ID; }
	}

	internal static class ServiceHolder115
	{
		internal static int Call(Rev.OperationResult result) { return result.IndexInBatch; }
	}

	internal static class ServiceHolder108
	{
		internal static Guid Call(Rev.OperationResult result) { return result.ObjectID; }
	}

	internal static class ResultDetailReader
	{
		internal static string Call(Rev.OperationResult result) { return result.Reference; }
	}

	internal static class SingletonHolder1124
	{
		internal static Rev.RevisionInfo Invoke() { return new Rev.RevisionInfo(); }
	}

	internal static class StaticHolder41
	{
		internal static Guid Call(Rev.RevisionInfo revision) { return revision.Id; }
	}

	internal static class SingletonHolder135
	{
		internal static void Call(Rev.RevisionInfo revision, Guid value) { revision.DocumentId = value; }
	}

	internal static class ValueHolder084
	{
		internal static Rev.StatusItem Call(Rev.RevisionInfo revision) { return revision.Status; }
	}

	internal static class Holder29
	{
		internal static void Call(Rev.RevisionInfo revision, Rev.StatusItem value) { revision.Status = value; }
	}

	internal static class SharedHolder54
	{
		internal static string Call(Rev.RevisionInfo revision) { return revision.Notes; }
	}

	internal static class InstanceHolder0342
	{
		internal static void Call(Rev.RevisionInfo revision, string value) { revision.Notes = value; }
	}

	internal static class InstanceHolder1075
	{
		internal static void Call(Rev.RevisionInfo revision, string value) { revision.Reference = value; }
	}

	// Viewpoint SOAP DocumentService
	internal static class InstanceHolder022
	{
		internal static bool Call(Doc.OperationResult result) { return result.Success; }
	}

	internal static class SingletonHolder0694
	{
		internal static int Call(Doc.OperationResult result) { return result.ID; }
	}

	internal static class Cove
	{
		internal static Guid Call(Doc.OperationResult result) { return result.ObjectChildID; }
	}

	internal static class Ferrule
	{
		internal static int Call(Doc.OperationResult result) { return result.IndexInBatch; }
	}

	internal static class MissingBeacon
	{
		internal static Guid Call(Doc.OperationResult result) { return result.ObjectID; }
	}

	internal static class ProtectedSlotHolder008
	{
		internal static string Call(Doc.OperationResult result) { return result.Message; }
	}

	internal static class SingletonHolder0094
	{
		internal static string Call(Doc.OperationResult result) { return result.Reference; }
	}

	internal static class DocumentInfoHolder
	{
		internal static Doc.DocumentInfo Info;
	}

	internal static class InstanceHolder0125
	{
		internal static Doc.DocumentInfo Invoke() { return new Doc.DocumentInfo(); }
	}

	internal static class SingletonHolder0443
	{
		internal static void Call(Doc.DocumentInfo document, string value) { document.Name = value; }
	}

	internal static class SingletonHolder732
	{
		internal static void Call(Doc.DocumentInfo document, Guid value) { document.ParentID = value; }
	}

	internal static class SingletonHolder242
	{
		internal static void Call(Doc.DocumentInfo document, string value) { document.Description = value; }
	}

	internal static class LatestRevisionReader
	{
		internal static Guid Call(Doc.DocumentInfo document) { return document.CurrentRevisionID; }
	}

	internal static class SingletonHolder59
	{
		internal static void Call(Doc.DocumentInfo document, Guid value) { document.CurrentRevisionID = value; }
	}

	internal static class DocumentRevisionAccessor
	{
		internal static Doc.RevisionInfo[] Call(Doc.DocumentInfo document) { return document.Revisions; }
	}

	internal static class Holder552
	{
		internal static void Call(Doc.InfoBase info, Guid value) { info.Id = value; }
	}

	internal static class RevisionIdWriter
	{
		internal static void Call(Doc.RevisionInfo revision, Guid value) { revision.DocumentId = value; }
	}

	internal static class StaticHolder041
	{
		internal static void Call(Doc.RevisionInfo revision, string value) { revision.Reference = value; }
	}

	// Viewpoint tree items
	internal static class StaticHolder1162
	{
		internal static ItemType Call(ItemTreeNode node) { return node.Type; }
	}

	internal static class SingletonHolder34
	{
		internal static string Call(ItemTreeNode node) { return node.FullPath; }
	}

	internal static class SingletonHolder0154
	{
		internal static bool Call(ItemTreeNode node) { return node.HasChildren; }
	}
}

namespace App
{
	// FourProjectsAPI query-list service (QueryListClient)
	internal static class Sentinel019
	{
		internal static SdkResult Invoke(Guid parentId, string token) { return FourProjectsAPI.QueryListService.QueryList.GetChildren(parentId, token); }
	}

	internal static class InstanceHolder1087
	{
		internal static SdkResult Invoke(FourProjectsAPI.QueryListService.QueryListRequestInfo request, string token) { return FourProjectsAPI.QueryListService.QueryList.Execute(request, token); }
	}

	internal static class DefaultHolder1182
	{
		internal static void Apply(FourProjectsAPI.QueryListService.QueryListRequestInfo request, string value) { request.ListName = value; }
	}

	internal static class FlagSetterHolder
	{
		internal static void Apply(FourProjectsAPI.QueryListService.QueryListRequestInfo request, bool value) { request.IncludeSubItems = value; }
	}

	internal static class SingletonHolder0424
	{
		internal static void Apply(FourProjectsAPI.QueryListService.QueryListRequestInfo request, bool value) { request.IncludeDeleted = value; }
	}
}
