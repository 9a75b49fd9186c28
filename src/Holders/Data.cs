using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;
using System;
using Autodesk.Connectivity.WebServices;
using FourProjectsAPI.DocumentContainerService;
using FourProjectsAPI;
using Talnelia.Asite.Dto.APIResponse;
using Talnelia.Asite.Dto.Document;
using Talnelia.Asite.Dto.Validation;
using Talnelia.Bim360.Glue.Dto.Response.V1;
using Talnelia.Util.Logging;
using Talnelia.Viewpoint.Items;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.WindowsSync;
using Doc = Talnelia.Viewpoint.Soap.DocumentService;
using Rev = Talnelia.Viewpoint.Soap.RevisionService;

namespace App
{
	internal static class Registrar
	{
		internal static void SetLogger(SyncContext context, Logger logger) { context.Log = logger; }
	}

	internal static class AmberTwoHolder
	{
		internal static void SetUsageReporter(SyncContext context, Action<string> reporter) { context.ReportFeatureUsage = reporter; }
	}

	internal static class SharedHolder108
	{
		internal static void SetArguments(SyncContext context, string[] arguments) { context.Arguments = arguments; }
	}

	internal static class DefaultHolder063
	{
		internal static void SetConfig(SyncContext context, ConfigFileSync config) { context.Configuration = config; }
	}

	internal static class AnchorRegistry
	{
		internal static void SetPublishModelConfig(SyncContext context, ConfigPublishModel config) { context.ConfigPublishModel = config; }
	}

	internal static class SingletonHolder953
	{
		internal static ConfigPublishModel GetPublishConfig(SyncContext context) { return context.ConfigPublishModel; }
		internal static ConfigPublishModel Invoke(SyncContext context) { return context.ConfigPublishModel; }
	}

	internal static class ConnectionRegistrar
	{
		internal static void SetConnections(SyncContext context, IIntegrationConnection[] connections) { context.Connections = connections; }
	}

	internal static class Lodge
	{
		internal static IIntegrationConnection[] Invoke(SyncContext context) { return context.Connections; }
	}

	internal static class TaskSentinel75
	{
		internal static string[] Invoke(SyncContext context) { return context.Arguments; }
	}

	internal static class TaskSentinel102
	{
		internal static Action<string> Invoke(SyncContext context) { return context.ReportFeatureUsage; }
	}

	internal static class ValueHolder054
	{
		internal static void Invoke(FileSync.FileStats stats, string name) { stats.Name = name; }
	}

	internal static class SingletonHolder0584
	{
		internal static void Invoke(FileSync.FileStats stats, DateTime time) { stats.CreationTime = time; }
	}

	internal static class SingletonHolder8
	{
		internal static void Invoke(FileSync.FileStats stats, DateTime time) { stats.ExecutionFinish = time; }
	}

	internal static class SharedHolder12
	{
		internal static void Invoke(FileSync.FileSystemAccess access, FileSync.FileStats stats) { access.Stats = stats; }
	}

	internal static class DefaultHolder057
	{
		internal static FileSync.FileStats Invoke(FileSync.FileSystemAccess access) { return access.Stats; }
	}

	internal static class InstanceHolder7
	{
		internal static void Invoke(FileSync.FileSystemAccess access, IIntegrationExtension source) { access.Source = source; }
	}

	internal static class InstanceHolder1158
	{
		internal static IIntegrationExtension Invoke(FileSync.FileSystemAccess access) { return access.Source; }
		internal static IIntegrationExtension Call(FileSync.FileSystemAccess access) { return access.Source; }
	}

	internal static class Sentinel043
	{
		internal static IIntegrationExtension Invoke(FileSync.FileSystemAccess access) { return access.Destination; }
		internal static IIntegrationExtension Call(FileSync.FileSystemAccess access) { return access.Destination; }
	}

	internal static class StaticHolder116
	{
		internal static string Invoke(FileSync.FileSystemAccess access) { return access.SyncPath; }
	}

	internal static class LoggerBinder
	{
		internal static void Invoke(IIntegrationExtension extension, Logger logger) { extension.Log = logger; }
	}

	internal static class DefaultStock
	{
		internal static void Call(ref FileSync.FileQueue queue, int value) { queue.MaxFilesPerFolder = value; }
	}

	internal static class InstanceHolder283
	{
		internal static void Call(ref FileSync.FileQueue queue, int value) { queue.MaxFolderLevel = value; }
	}

	internal static class Sentinel039
	{
		internal static void Call(ref FileSync.FileQueue queue, string value) { queue.LimitMessage = value; }
	}

	internal static class SingletonHolder193
	{
		internal static string Call(LicenseHandler.LicenseConfigurations setting, string defaultValue, bool encrypted) { return LicenseHandler.GetSetting(setting, defaultValue, encrypted); }
		internal static string GetLicenseSetting(LicenseHandler.LicenseConfigurations setting, string defaultValue, bool encrypted) { return LicenseHandler.GetSetting(setting, defaultValue, encrypted); }
	}

	internal static class BlankToken
	{
		internal static void LoadLicense(string licenseData) { LicenseHandler.Load(licenseData); }
	}

	internal static class SlotHolder011
	{
		internal static Logger GetLogger(Type type) { return new Logger(type); }
	}

	internal static class SingletonHolder643
	{
		internal static Type GetDeclaringType(MethodBase method) { return method.DeclaringType; }
	}

	internal static class SaffronHolder
	{
		/// <summary>MethodBase.GetCurrentMethod() as seen from the caller.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static MethodBase GetCurrentMethod() { return new System.Diagnostics.StackFrame(1, false).GetMethod(); }
	}

	internal static class DefaultHolder013
	{
		internal static string Invoke(ConfigPublishModelMapping mapping) { return mapping.Name; }
	}

	internal static class PassiveAnchor
	{
		internal static bool Invoke(ConfigPublishModelMapping mapping) { return mapping.Enabled; }
	}

	internal static class SourceEndpoint
	{
		internal static ConfigFileSyncMappingEndPoint Invoke(ConfigFileSyncMapping mapping) { return mapping.Source; }
	}

	internal static class EndpointPath
	{
		internal static string Invoke(ConfigFileSyncMappingEndPoint endPoint) { return endPoint.Name; }
	}

	internal static class MappingCursor
	{
		internal static ConfigFileSyncMapping Call(ref List<ConfigFileSyncMapping>.Enumerator enumerator) { return enumerator.Current; }
	}

	internal static class Holder34
	{
		internal static List<ConfigPublishModelMapping>.Enumerator Invoke(List<ConfigPublishModelMapping> mappings) { return mappings.GetEnumerator(); }
	}

	internal static class SharedHolder106
	{
		internal static bool Call(ref List<ConfigPublishModelMapping>.Enumerator enumerator) { return enumerator.MoveNext(); }
	}

	internal static class SingletonHolder1352
	{
		internal static void Invoke(ConfigFileSync config, bool value) { config.SetMetadataForExistingFiles = value; }
	}

	internal static class SingletonHolder0410
	{
		internal static void Call(FileSync fileSync) { fileSync.SaveConfiguration(); }
	}

	internal static class IndexSourceValueHolder
	{
		internal static string Invoke(SyncIndexFile indexFile) { return indexFile.SourceVersion; }
	}

	internal static class IndexTargetValueHolder
	{
		internal static string Invoke(SyncIndexFile indexFile) { return indexFile.DestinationVersion; }
	}

	internal static class Holder14
	{
		internal static string Invoke(SourceFileInfo info) { return info.VersionIdentifier; }
	}

	internal static class InstanceHolder504
	{
		internal static string Invoke(SourceFileInfo info) { return info.FileName; }
		internal static string Call(SourceFileInfo info) { return info.FileName; }
	}

	internal static class SixthReferencedTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(FileSyncIntegration).TypeHandle; }
	}

	internal static class InstanceHolder242
	{
		internal static DateTime Call() { return DateTime.Now; }
		internal static DateTime Invoke() { return DateTime.Now; }
	}
}

namespace App
{
	internal static class CurrentName
	{
		internal static string Name;
	}
}

namespace App
{
	internal static class StaticHolder90
	{
		internal static bool Invoke(Talnelia._360Sync.WindowsSync.ConfigPublishModel config) { return config.RetryFailedPublish; }
	}

	internal static class SingletonHolder55
	{
		internal static bool Invoke(Talnelia._360Sync.WindowsSync.ConfigPublishModel config) { return config.ShowStatistics; }
	}

	internal static class ValueHolder069
	{
		internal static string Invoke(Talnelia._360Sync.WindowsSync.ConfigPublishModelMappingEndPoint endPoint) { return endPoint.HubId; }
	}

	internal static class Sentinel103
	{
		internal static string Invoke(Talnelia._360Sync.WindowsSync.ConfigPublishModelMappingEndPoint endPoint) { return endPoint.FolderId; }
	}

	internal static class DefaultHolder058
	{
		internal static string Invoke(Talnelia._360Sync.WindowsSync.ConfigPublishModelMappingEndPoint endPoint) { return endPoint.ItemId; }
	}

	internal static class InstanceHolder1272
	{
		internal static string Invoke(Talnelia._360Sync.WindowsSync.ConfigPublishModelMappingEndPoint endPoint) { return endPoint.ItemName; }
	}
}

namespace App
{
	internal static class SharedHolder67
	{
		internal static object Invoke(SourceFileInfo info) { return info.Source; }
		internal static object Call(SourceFileInfo info) { return info.Source; }
	}

	internal static class MissingWasher
	{
		internal static void Invoke(SourceFileInfo info, string fileName) { info.FileName = fileName; }
		internal static void Call(SourceFileInfo info, string fileName) { info.FileName = fileName; }
	}

	internal static class KeystoneHolder
	{
		internal static void Invoke(SourceFileInfo info, string version) { info.VersionIdentifier = version; }
		internal static void Call(SourceFileInfo info, string version) { info.VersionIdentifier = version; }
	}

	internal static class StaticHolder87
	{
		internal static void Invoke(SourceFileInfo info, object source) { info.Source = source; }
		internal static void Call(SourceFileInfo info, object source) { info.Source = source; }
	}

	internal static class SingletonHolder0254
	{
		internal static string Invoke() { return System.IO.Path.GetTempPath(); }
		internal static string Call() { return System.IO.Path.GetTempPath(); }
	}

	internal static class SharedHolder1182
	{
		internal static void Invoke(Talnelia.Util.Logging.Logger logger, string format, object arg0) { logger.ErrorFormat(format, arg0); }
		internal static void Call(Talnelia.Util.Logging.Logger logger, string format, object arg0) { logger.ErrorFormat(format, arg0); }
	}

	internal static class InstanceHolder0872
	{
		internal static long Call(string value) { return long.Parse(value); }
	}

	internal static class InstanceHolder0792
	{
		internal static bool Call(string value, ref long result) { return long.TryParse(value, out result); }
	}

	internal static class SingletonHolder0510
	{
		internal static int Call(string value) { return int.Parse(value); }
	}

	internal static class ItemTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(ProcoreConnectionSettings).TypeHandle; }
	}

	internal static class TypeHandleHelper17
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(ApiClient2).TypeHandle; }
	}

	internal static class InstanceHolder1344
	{
		internal static long Invoke(FolderItem folder) { return folder.id; }
	}

	internal static class SingletonHolder0222
	{
		internal static long Invoke(FileItem file) { return file.id; }
	}

	internal static class Slot98
	{
		internal static long Invoke(FileItem file) { return file.parent_id; }
	}

	internal static class RatchetHolder
	{
		internal static FileItem[] Invoke(FolderItem folder) { return folder.files; }
	}

	internal static class FileNameAccessor
	{
		internal static string Invoke(FileItem file) { return file.name; }
	}

	internal static class SingletonHolder864
	{
		internal static FileVersion[] Invoke(FileItem file) { return file.file_versions; }
	}

	internal static class Sentinel008
	{
		internal static long Invoke(FileVersion version) { return version.id; }
	}

	internal static class SingletonHolder0453
	{
		internal static long Invoke(FileVersion version) { return version.id; }
	}

	internal static class InstanceHolder1225
	{
		internal static string Invoke(FolderItem folder) { return folder.name_with_path; }
	}

	internal static class StaticHolder98
	{
		internal static string Invoke(FolderItem folder) { return folder.name; }
	}

	internal static class StaticHolder56
	{
		internal static FolderItem[] Invoke(FolderItem folder) { return folder.folders; }
	}

	internal static class ServiceHolder004
	{
		internal static void Invoke(FolderPickerControl picker, IIntegrationExtension endPoint) { picker.EndPoint = endPoint; }
	}

	internal static class TaskSlot072
	{
		internal static FolderBrowserForm2.DownloadBehavior Call(ProcoreIntegration integration) { return integration.DownloadBehavior; }
	}

	internal static class TaskSlot087
	{
		internal static bool Invoke(FileItem file) { return file.is_deleted; }
	}

	internal static class SingletonHolder125
	{
		internal static bool Invoke(FolderItem folder) { return folder.is_deleted; }
	}
}

namespace App
{
	internal static class FolderNameAccessor
	{
		internal static string Invoke(Folder2 folder) { return folder.Id; }
		internal static string Call(Folder2 folder) { return folder.Id; }
	}

	internal static class ValueHolder080
	{
		internal static string Invoke(Folder2 folder) { return folder.Name; }
		internal static string Call(Folder2 folder) { return folder.Name; }
	}

	internal static class SharedHolder1222
	{
		internal static List<Folder2> Invoke(Folder2 folder) { return folder.ChildFolders; }
		internal static List<Folder2> Call(Folder2 folder) { return folder.ChildFolders; }
	}

	internal static class DefaultHolder782
	{
		internal static List<FileEntry> Call(Folder2 folder) { return folder.ChildItems; }
		internal static List<FileEntry> Invoke(Folder2 folder) { return folder.ChildItems; }
	}

	internal static class SingletonHolder472
	{
		internal static System.Collections.ArrayList Invoke(Folder2 folder) { return folder.AllowedTypes; }
		internal static System.Collections.ArrayList Call(Folder2 folder) { return folder.AllowedTypes; }
	}

	internal static class ListSearcher
	{
		internal static bool Call(System.Collections.ArrayList list, object item) { return list.Contains(item); }
	}

	internal static class ServiceHolder078
	{
		internal static Folder2 Value;
	}

	internal static class TargetHolder
	{
		internal static Project3 Target;
	}

	internal static class SessionInitializer
	{
		internal static void Invoke(IIntegrationExtension extension, Logger logger) { extension.Log = logger; }
	}

	internal static class SlotHolder005
	{
		internal static Logger Invoke() { return new Logger(); }
	}

	internal static class StateHolder14
	{
		internal static void Call(ItemPickerControl picker, IIntegrationExtension endPoint) { picker.EndPoint = endPoint; }
	}

	internal static class ThirdCapturedTypeCaster
	{
		internal static FileItemInfo Cast(object value) { return (FileItemInfo)value; }
	}

	internal static class StateHolder33
	{
		internal static string Call(FileItemInfo info) { return info.DisplayName; }
	}

	internal static class SharedHolder137
	{
		internal static string Call(FileItemInfo info) { return info.Name; }
	}

	internal static class LockedAnchor
	{
		internal static int Call(FileItemInfo info) { return info.VersionNumber; }
		internal static int Invoke(FileItemInfo info) { return info.VersionNumber; }
	}

	internal static class ProtectedSlotHolder134
	{
		internal static string Call(FileItemInfo info) { return info.ParentFolderId; }
	}

	internal static class Slot59
	{
		internal static string Call(FileItemInfo info) { return info.Type; }
	}

	internal static class InstanceHolder122
	{
		internal static ResourceLink Call(FileItemInfo info) { return info.Storage; }
	}

	internal static class Sentinel011
	{
		internal static string Call(ResourceLink link) { return link.Url; }
	}
}

namespace App
{
	internal static class InstanceHolder1043
	{
		internal static List<FileItemInfo> Call(FileEntry entry) { return entry.Versions; }
		internal static List<FileItemInfo> Invoke(FileEntry entry) { return entry.Versions; }
	}
}

namespace App
{
	internal static class InstanceHolder874
	{
		internal static AsiteSession2 Invoke(AsiteSyncSource source) { return source.Connection; }
	}

	internal static class StaticHolder37
	{
		internal static void Invoke(AsiteSyncSource source, AsiteSession2 session) { source.Connection = session; }
	}

	internal static class WorkspaceHolder
	{
		internal static Talnelia.Asite.Dto.Workspace.AsiteWorkspace Invoke(AsiteSyncSource source) { return source.Workspace; }
	}

	internal static class DefaultRaw
	{
		internal static void Invoke(AsiteSyncSource source, string folderId) { source.CurrentFolderId = folderId; }
	}

	internal static class InstanceHolder67
	{
		internal static void Invoke(AsiteSyncSource source, string path) { source.DownloadFile_ToCleanup = path; }
	}

	internal static class CleanupPathHolder
	{
		internal static string Invoke(AsiteSyncSource source) { return source.DownloadFile_ToCleanup; }
	}

	internal static class SingletonHolder0192
	{
		internal static Logger Invoke(AsiteSyncSource source) { return source.Log; }
	}

	internal static class OptionHolder
	{
		internal static FolderService Invoke(AsiteSession2 session) { return session.FolderManager; }
	}

	internal static class SharedHolder134
	{
		internal static DocumentClient2 Invoke(AsiteSession2 session) { return session.DocumentManager; }
	}

	internal static class SingletonHolder0623
	{
		internal static WorkspaceService Invoke(AsiteSession2 session) { return session.WorkspaceManager; }
	}

	internal static class HeronHolder
	{
		internal static string Invoke(Talnelia.Asite.Dto.Folder.AsiteFolder folder) { return folder.FolderID; }
	}

	internal static class IndexLocator
	{
		internal static string Invoke(Talnelia.Asite.Dto.Folder.AsiteFolder folder) { return folder.FolderName; }
	}

	internal static class InstanceHolder1205
	{
		internal static List<Talnelia.Asite.Dto.Folder.AsiteFolder> Invoke(Talnelia.Asite.Dto.Folder.AsiteFolder folder) { return folder.Folders; }
	}

	internal static class InstanceHolder0343
	{
		internal static bool Invoke(Talnelia.Asite.Dto.Folder.AsiteFolder folder) { return folder.IsActive; }
	}

	internal static class InstanceHolder0414
	{
		internal static void Invoke(WorkspaceControl control, IIntegrationExtension endPoint) { control.EndPoint = endPoint; }
	}

	internal static class AsiteDocumentCast
	{
		internal static Talnelia.Asite.Dto.Document.AsiteDocument CastTo(object value) { return (Talnelia.Asite.Dto.Document.AsiteDocument)value; }
	}

	internal static class SingletonHolder0432
	{
		internal static string Invoke(Talnelia.Asite.Dto.Document.AsiteDocument document) { return document.FileName; }
		internal static string Apply(Talnelia.Asite.Dto.Document.AsiteDocument document) { return document.FileName; }
	}

	internal static class Juniper
	{
		internal static string Invoke(Talnelia.Asite.Dto.Document.AsiteDocument document) { return document.FileName; }
		internal static string Apply(Talnelia.Asite.Dto.Document.AsiteDocument document) { return document.FileName; }
	}

	internal static class DefaultHolder041
	{
		internal static string Invoke(Talnelia.Asite.Dto.Document.AsiteDocument document) { return document.FolderId; }
	}

	internal static class SingletonHolder562
	{
		internal static string Invoke(Talnelia.Asite.Dto.Document.DocumentUploadResponse response) { return response.RevisionId; }
	}

	internal static class SingletonHolder0854
	{
		internal static void Invoke(Talnelia.Asite.Dto.Document.DocumentUploadPropertiesDto properties, string title) { properties.DocTitle = title; }
	}

	internal static class FormatHolder
	{
		internal static void Invoke(Talnelia.Asite.Dto.Document.DocumentUploadPropertiesDto properties, string notes) { properties.RevisionNotes = notes; }
	}

	internal static class Slot90
	{
		internal static void Invoke(Talnelia.Asite.Dto.Document.DocumentUploadPropertiesDto properties, string revision) { properties.RevisionNumber = revision; }
	}

	internal static class DefaultHolder065
	{
		internal static void Invoke(Talnelia.Asite.Dto.Document.DocumentUploadPropertiesDto properties, bool isPrivate) { properties.IsPrivate = isPrivate; }
	}

	internal static class StateHolder66
	{
		internal static void Invoke(Talnelia.Asite.Dto.Document.DocumentUploadPropertiesDto properties, string reference) { properties.DocumentReference = reference; }
	}

	internal static class SingletonHolder1197
	{
		internal static void Invoke(Logger logger, object message) { logger.Error(message); }
	}

	internal static class TypeHandleHelper18
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(AsiteConnectionSettings).TypeHandle; }
	}

	internal static class ServiceTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(AsiteSession2).TypeHandle; }
	}

	internal static class ServiceHolder095
	{
		internal static AsiteSyncSource.Mappers Invoke() { return new AsiteSyncSource.Mappers(); }
	}
}

namespace App
{
	internal static class SettingsTypeHandleHelper
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(Bim360ConnectionSettings).TypeHandle; }
	}

	internal static class TypeHandleHelper06
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(FieldClient).TypeHandle; }
	}

	internal static class SingletonHolder1355
	{
		internal static void Invoke(FolderSelectionControl control, IIntegrationExtension endPoint) { control.EndPoint = endPoint; }
	}

	internal static class SingletonHolder0844
	{
		internal static void Invoke(FieldClient client, string projectId) { client.ProjectId = projectId; }
	}
}

namespace App
{
	internal static class SingletonHolder733
	{
		internal static string Invoke(Talnelia.Bim360.Field.UploadResponse response) { return response.fmod_date; }
	}

	internal static class ServiceHolder067
	{
		internal static string Invoke(Talnelia.Bim360.Field.UploadResponse response) { return response.document_id; }
	}
}

namespace App
{
	internal static class TenthTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(Bim360ConnectionSettings).TypeHandle; }
	}

	internal static class SettingsTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(SharePointConnectionSettings).TypeHandle; }
	}

	internal static class SeventhTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(SharePointClient).TypeHandle; }
	}

	internal static class LoggerFactory
	{
		internal static Logger GetLogger() { return new Logger(); }
	}

	internal static class TaskSlot115
	{
		internal static DataColumnCollection Invoke(DataTable table) { return table.Columns; }
	}

	internal static class TaskSlot126
	{
		internal static DataRowCollection Invoke(DataTable table) { return table.Rows; }
	}

	internal static class SharedHolder43
	{
		internal static DataColumn Invoke(DataColumnCollection columns, string columnName, Type type) { return columns.Add(columnName, type); }
	}

	internal static class SingletonHolder144
	{
		internal static IEnumerator Invoke(DataColumnCollection columns) { return columns.GetEnumerator(); }
	}

	internal static class DataColumnCast
	{
		internal static DataColumn CastTo(object value) { return (DataColumn)value; }
	}

	internal static class SingletonHolder1010
	{
		internal static string Invoke(DataColumn column) { return column.ColumnName; }
	}

	internal static class DefaultHolder019
	{
		internal static DataRow Invoke(DataTable table) { return table.NewRow(); }
	}

	internal static class Holder52
	{
		internal static void Invoke(DataRowCollection rows, DataRow row) { rows.Add(row); }
	}

	internal static class DefaultHolder1192
	{
		internal static ConfigFileSync Invoke(SyncContext context) { return context.Configuration; }
		internal static ConfigFileSync GetConfig(SyncContext context) { return context.Configuration; }
	}

	internal static class UplandHolder
	{
		internal static bool Invoke(ConfigFileSync config) { return config.KeepDestinationFiles; }
	}

	internal static class ProtectedSlot
	{
		internal static bool Invoke(ConfigFileSync config) { return config.ShowStatistics; }
	}

	internal static class SharedHolder68
	{
		internal static bool Invoke(ConfigFileSync config) { return config.RetryFailedTransfers; }
	}

	internal static class TaskSentinel58
	{
		internal static bool Invoke(ConfigFileSync config) { return config.NormalizeFileNames; }
	}

	internal static class InstanceHolder0122
	{
		internal static bool Invoke(ConfigFileSync config) { return config.StoreWindowsMetadataLocally; }
	}

	internal static class ProtectedSlotHolder064
	{
		internal static bool Invoke(ConfigFileSync config) { return config.SetMetadataForExistingFiles; }
	}

	internal static class Updater
	{
		internal static List<ConfigFileSyncMapping> Invoke(ConfigFileSync config) { return config.Mappings; }
	}

	internal static class DefaultHolder112
	{
		internal static int Invoke(List<ConfigFileSyncMapping> mappings) { return mappings.Count; }
	}

	internal static class Slot40
	{
		internal static List<ConfigFileSyncMapping>.Enumerator Invoke(List<ConfigFileSyncMapping> mappings) { return mappings.GetEnumerator(); }
	}

	internal static class MapperHolder
	{
		internal static bool Invoke(ref List<ConfigFileSyncMapping>.Enumerator enumerator) { return enumerator.MoveNext(); }
		internal static bool Call(ref List<ConfigFileSyncMapping>.Enumerator enumerator) { return enumerator.MoveNext(); }
	}

	internal static class MappingEnumeratorCurrent
	{
		internal static ConfigFileSyncMapping Invoke(ref List<ConfigFileSyncMapping>.Enumerator enumerator) { return enumerator.Current; }
	}

	internal static class MappingNames
	{
		internal static string Invoke(ConfigFileSyncMapping mapping) { return mapping.Name; }
	}

	internal static class SingletonHolder1127
	{
		internal static bool Invoke(ConfigFileSyncMapping mapping) { return mapping.Enabled; }
	}

	internal static class FirstEndPointHolder
	{
		internal static ConfigFileSyncMappingEndPoint Invoke(ConfigFileSyncMapping mapping) { return mapping.Source; }
	}

	internal static class InstanceHolder953
	{
		internal static ConfigFileSyncMappingEndPoint Invoke(ConfigFileSyncMapping mapping) { return mapping.Destination; }
	}

	internal static class EndPointTextHolder
	{
		internal static string Invoke(ConfigFileSyncMappingEndPoint endPoint) { return endPoint.Name; }
	}

	internal static class NickelHolder
	{
		internal static string Invoke(ConfigFileSyncMappingEndPoint endPoint) { return endPoint.ProjectId; }
	}

	internal static class DefaultHolder027
	{
		internal static string Invoke(ConfigFileSyncMappingEndPoint endPoint) { return endPoint.FolderId; }
	}

	internal static class SingletonHolder603
	{
		internal static string Invoke(ConfigFileSyncMappingEndPoint endPoint) { return endPoint.AdditionalData; }
	}

	internal static class FourteenthTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(Bim360ConnectionSettings).TypeHandle; }
	}

	internal static class SingletonHolder563
	{
		internal static Talnelia.Bim360.Forge.Dto.Credentials.AuthenticationType Call(ForgeProjectClient client) { return client.AuthType; }
	}

	internal static class ServiceHolder060
	{
		internal static void Invoke(IntegrationBase integration, ForgeProjectClient client) { integration.Connection = client; }
	}

	internal static class ClientAdapter
	{
		internal static ForgeProjectClient Adapt(object connection) { return connection as ForgeProjectClient; }
	}

	internal static class RelayPool
	{
		internal static object Call(IIntegrationConnection connection) { return connection.Connection; }
	}

	internal static class ClientAccessor
	{
		internal static ForgeProjectClient Invoke(IntegrationBase integration) { return integration.Connection; }
	}

	internal static class TaskSlot042
	{
		internal static bool Invoke(ForgeProjectClient client, string userId, string hubId) { return client.SetForge2LegImpersonation(userId, hubId); }
	}

	internal static class OwnerAccessor
	{
		internal static string Invoke(IntegrationBase integration) { return (string)typeof(IntegrationBase).GetProperty("HubId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(integration); }
	}

	internal static class LastErrorHolder
	{
		internal static ForgeProjectClient Error;
	}
}

namespace App
{
	internal static class ConnectionNameAccessor
	{
		internal static string Call(Talnelia._360Sync.Platform.Extension.IIntegrationConnection connection) { return connection.UserId; }
	}

    internal sealed class Dune2
    {
        internal static ApiResponse CurrentProfile;
    }

    internal sealed class GlueUploadResponseHolder
    {
        internal static GlueUploadFileResponseDto_V1 Response;
    }

    internal sealed class ProjectInfoHolder
    {
        internal static ProjectInfoResponseDto_V1 Current;
    }
}

namespace App
{
    // FileUploadRequest (Glue model upload) members
    internal static class ApiKeyBinder { internal static void Invoke(FileUploadRequest target, string value) { target.ApiKey = value; } }
    internal static class Slot60 { internal static void Invoke(FileUploadRequest target, string value) { target.ApiSecret = value; } }
    internal static class SingletonHolder663 { internal static void Invoke(FileUploadRequest target, string value) { target.CompanyId = value; } }
    internal static class StaticHolder089 { internal static void Invoke(FileUploadRequest target, string value) { target.ProjectId = value; } }
    internal static class SingletonHolder029 { internal static string Invoke(FileUploadRequest source) { return source.ProjectId; } }
    internal static class SingletonHolder121 { internal static void Invoke(FileUploadRequest target, string value) { target.FileName = value; } }
    internal static class FormatBinder { internal static void Invoke(FileUploadRequest target, string value) { target.FileFullPath = value; } }
    internal static class Holder312 { internal static void Invoke(FileUploadRequest target, System.IO.FileInfo value) { target.FileToUpload = value; } }
    internal static class SingletonHolder772 { internal static string Invoke(FileUploadRequest source) { return source.FileFullPath; } }
    internal static class Holder212 { internal static void Invoke(FileUploadRequest target, string value) { target.GlueTargetFolderGuid = value; } }
    internal static class Holder1292 { internal static void Invoke(FileUploadRequest target, string value) { target.UrlEndpoint = value; } }
    internal static class InstanceHolder0802 { internal static void Invoke(FileUploadRequest target, string value) { target.HttpMethod = value; } }
    internal static class Orbit { internal static void Invoke(FileUploadRequest target, string value) { target.ResponseFormat = value; } }
    internal static class HandlerHolder { internal static void Invoke(FileUploadRequest target, int value) { target.CHUNK_SIZE = value; } }
    internal static class VerifyBinder { internal static void Invoke(FileUploadRequest target, bool value) { target.Pretty = value; } }
    internal static class SingletonHolder0210 { internal static void Invoke(FileUploadRequest target, bool value) { target.NoHttpStatus = value; } }
    internal static class InstanceHolder1242 { internal static void Invoke(FileUploadRequest target, byte[] value) { target.FileBuffer = value; } }
    internal static class SharedHolder59 { internal static void Invoke(FileUploadRequest target, string value) { target.UrlEncodedFileName = value; } }
    internal static class ServiceHolder123 { internal static string Invoke(FileUploadRequest source) { return source.FileName; } }
    internal static class BodyBinder { internal static void Invoke(FileUploadRequest target, string value) { target.FullUrl = value; } }
    internal static class BodySource { internal static string Invoke(FileUploadRequest source) { return source.FullUrl; } }
    internal static class Sentinel067 { internal static string Invoke(FileUploadRequest source) { return source.UrlEndpoint; } }

    // IFileUploadRequest readers
    internal static class Holder1132
    {
        internal static string Get(IFileUploadRequest source) { return source.ProjectId; }
        internal static string Run(IFileUploadRequest source) { return source.ProjectId; }
    }
    internal static class FolderGuidReader
    {
        internal static string Get(IFileUploadRequest source) { return source.FileName; }
        internal static string Run(IFileUploadRequest source) { return source.FileName; }
    }

    // FileInfo
    internal static class InstanceHolder855
    {
        internal static string Get(System.IO.FileInfo file) { return file.Name; }
        internal static string Call(System.IO.FileInfo file) { return file.Name; }
    }

    // UploadRequest (Glue model download) members
    internal static class SingletonHolder784 { internal static void Invoke(UploadRequest target, string value) { target.ApiKey = value; } }
    internal static class DefaultPrimary { internal static void Invoke(UploadRequest target, string value) { target.ApiSecret = value; } }
    internal static class Meadow { internal static void Invoke(UploadRequest target, string value) { target.CompanyId = value; } }
    internal static class ProjectIdWriter { internal static void Invoke(UploadRequest target, string value) { target.ProjectId = value; } }
    internal static class ModelIdWriter { internal static void Invoke(UploadRequest target, string value) { target.ModelId = value; } }
    internal static class TaskSlot013 { internal static void Invoke(UploadRequest target, string value) { target.FileFullPath = value; } }
    internal static class FileInfoWriter { internal static void Invoke(UploadRequest target, System.IO.FileInfo value) { target.FileToUpload = value; } }
    internal static class StateHolder15 { internal static void Invoke(UploadRequest target, string value) { target.AuthorizationToken = value; } }
    internal static class DefaultOpen { internal static void Invoke(UploadRequest target, string value) { target.UrlEndpoint = value; } }
    internal static class SingletonHolder047 { internal static void Invoke(UploadRequest target, string value) { target.HttpMethod = value; } }
    internal static class InstanceHolder100 { internal static void Invoke(UploadRequest target, string value) { target.ResponseFormat = value; } }
    internal static class StaticHolder058 { internal static void Invoke(UploadRequest target, string value) { target.FullUrl = value; } }
    internal static class SingletonHolder1285 { internal static string Invoke(UploadRequest source) { return source.FullUrl; } }
    internal static class FlatToken { internal static string Invoke(UploadRequest source) { return source.UrlEndpoint; } }
    internal static class PathWriter { internal static void Invoke(UploadRequest target, string value) { target.UrlEndpoint = value; } }
    internal static class InstanceHolder0403 { internal static string Invoke(UploadRequest source) { return source.ApiKey; } }
    internal static class HttpMethodReader { internal static string Invoke(UploadRequest source) { return source.CompanyId; } }
    internal static class InstanceHolder0372 { internal static string Invoke(UploadRequest source) { return source.AuthorizationToken; } }
    internal static class ConstantHolder054 { internal static string Invoke(UploadRequest source) { return source.ProjectId; } }
    internal static class BodyReader { internal static string Invoke(UploadRequest source) { return source.ModelId; } }
    internal static class StaticHolder022 { internal static void Invoke(UploadRequest target, string value) { target.DownloadUrl = value; } }

    /// <summary>
    /// Compares the public instance properties of two objects, leaving out the named ones.
    /// </summary>
    internal static class PropertyEquality
    {
        internal static bool EqualsIgnoring(object left, object right, string[] ignore)
        {
            if (left == null || right == null)
            {
                return left == right;
            }
            System.Type type = left.GetType();
            if (type != right.GetType())
            {
                return false;
            }
            System.Collections.Generic.List<string> ignored = new System.Collections.Generic.List<string>(ignore ?? new string[0]);
            foreach (System.Reflection.PropertyInfo property in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                if (ignored.Contains(property.Name) || property.GetIndexParameters().Length != 0)
                {
                    continue;
                }
                object leftValue = property.GetValue(left, null);
                object rightValue = property.GetValue(right, null);
                if (leftValue != rightValue && (leftValue == null || !leftValue.Equals(rightValue)))
                {
                    return false;
                }
            }
            return true;
        }
    }

	internal static class Parser
	{
		internal static void Invoke(ViewpointItem item, Guid value) { item.Id = value; }
	}

	internal static class InstanceHolder0883
	{
		internal static void Invoke(ViewpointItem item, string value) { item.Name = value; }
	}

	internal static class SlotHolder038
	{
		internal static void Invoke(ViewpointItem item, string value) { item.FullPath = value; }
	}

	internal static class SingletonHolder0554
	{
		internal static void Invoke(ViewpointItem item, ItemType value) { item.Type = value; }
	}

	internal static class ConstantHolder080
	{
		internal static void Invoke(ViewpointItem item, Guid value) { item.ParentId = value; }
	}

	internal static class CatalogHolder
	{
		internal static void Invoke(ViewpointItem item, ItemType value) { item.ParentType = value; }
	}

	internal static class SingletonHolder583
	{
		internal static string Invoke(Dictionary<string, string> values, string key) { return values[key]; }
	}

	internal static class SingletonHolder0342
	{
		internal static ItemType Invoke(string value) { return ItemTypeResolver.GetItemType(value); }
	}

	internal static class LexiconLocator
	{
		internal static Guid Invoke(ViewpointItem item) { return item.Id; }
		internal static Guid Call(ViewpointItem item) { return item.Id; }
	}

	internal static class PredicateHolder
	{
		internal static Predicate<ItemTreeNode> Current;
	}

	internal static class Oasis2
	{
		internal static Talnelia.Asite.Dto.User.UserProfile CurrentProfile;
	}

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

	// SharePoint connection settings (SyncIntegration2)
	internal static class FolderResolver
	{
		internal static SharePointConnectionSettings Resolve(ApplicationSettings settings) { return settings.SharePointConnection; }
	}

	internal static class InstanceHolder403
	{
		internal static string Resolve(SharePointConnectionSettings settings) { return settings.UserName; }
	}

	internal static class SingletonHolder1095
	{
		internal static string Resolve(SharePointConnectionSettings settings) { return settings.Password; }
	}

	internal static class ServiceHolder023
	{
		internal static string Resolve(SharePointConnectionSettings settings) { return settings.ServerUrl; }
	}

	internal static class ConfigFileName
	{
		internal static string Resolve(SharePointConnectionSettings settings) { return settings.WebLookupQuery; }
	}

	internal static class Cypress
	{
		internal static void AddConnection(SharePointClient client, string value) { client.WebLookupQuery = value; }
	}

	// Vault connection settings (PlatformIntegration)
	internal static class ServiceHolder055
	{
		internal static VaultConnectionSettings Get(ApplicationSettings settings) { return settings.VaultConnection; }
	}

	internal static class InstanceHolder0493
	{
		internal static string Get(VaultConnectionSettings settings) { return settings.UserName; }
	}

	internal static class NeedleHolder
	{
		internal static string Get(VaultConnectionSettings settings) { return settings.Password; }
	}

	internal static class StaticHolder118
	{
		internal static string Get(VaultConnectionSettings settings) { return settings.Server; }
	}

	internal static class InstanceHolder021
	{
		internal static string Get(VaultConnectionSettings settings) { return settings.VaultName; }
	}

	internal static class StaticHolder067
	{
		internal static bool Get(VaultConnectionSettings settings) { return settings.UseWindowsAuthentication; }
	}

	internal static class ConnectionHolder34
	{
		internal static IntegrationConnection Connection;
	}

	// Asite connection settings (SyncIntegration)
	internal static class SettingsHolder
	{
		internal static AsiteConnectionSettings Invoke(ApplicationSettings settings) { return settings.AsiteConnection; }
	}

	internal static class ServiceHolder036
	{
		internal static string Invoke(AsiteConnectionSettings settings) { return settings.Username; }
	}

	internal static class TaskSlot056
	{
		internal static string Invoke(AsiteConnectionSettings settings) { return settings.Password; }
	}

	internal static class StaticHolder66
	{
		internal static void Invoke(AsiteSession2.Credentials2 credentials, string value) { credentials.Username = value; }
	}

	internal static class SingletonHolder223
	{
		internal static void Invoke(AsiteSession2.Credentials2 credentials, string value) { credentials.Password = value; }
	}

	internal static class UsernameReader
	{
		internal static string Invoke(AsiteSession2.Credentials2 credentials) { return credentials.Username; }
	}

	internal static class Willow2
	{
		internal static void Invoke(AsiteSession2 session, AsiteSession2.Credentials2 value) { session.LoginCredentials = value; }
	}

	internal static class Basalt
	{
		internal static AsiteSession2.Credentials2 Invoke(AsiteSession2 session) { return session.LoginCredentials; }
	}

	internal static class ErrorHolder
	{
		internal static ConnectionErrorInfo Invoke(AsiteSession2 session) { return session.AsiteConnectionError; }
	}

	internal static class DualHolder86
	{
		internal static APIError Invoke(ConnectionErrorInfo error) { return error.APIError; }
	}

	internal static class Holder282
	{
		internal static string Invoke(APIError error) { return error.ERROR_MESSAGE; }
	}

	internal static class Int32Reader
	{
		internal static int Call(byte[] value, int startIndex) { return BitConverter.ToInt32(value, startIndex); }
	}

	internal static class UInt16Reader
	{
		internal static ushort Call(byte[] value, int startIndex) { return BitConverter.ToUInt16(value, startIndex); }
	}

	internal static class Sentinel047
	{
		internal static System.Security.SecureString GetSecret(ClientCredentials credentials) { return credentials.ClientSecret; }
	}

	internal static class SingletonHolder1222
	{
		internal static string GetClientId(ClientCredentials credentials) { return credentials.ClientId; }
	}

	internal static class SingletonHolder1063
	{
		internal static string Invoke(Folder2 folder) { return folder.ProjectId; }
	}

	internal static class SingletonHolder1012
	{
		internal static Talnelia.Bim360.Forge.ProjectType Call(string projectId) { return ForgeConnectionBase.GetForgeProjectType(projectId); }
		internal static Talnelia.Bim360.Forge.ProjectType Invoke(string projectId) { return ForgeConnectionBase.GetForgeProjectType(projectId); }
	}

	// BIM 360 connection settings (Field, Glue and Forge connections). The names claimed by E but left unwritten
	// (SettingLookup, InstanceHolder0674, StaticHolder23, ConnectionHolder29, SingletonHolder964, SecureStringCastHelper)
	// are written here for their only callers.
	internal static class SettingLookup
	{
		internal static Bim360ConnectionSettings Invoke(ApplicationSettings settings) { return settings.Bim360Connection; }
	}

	internal static class InstanceHolder0674
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.UserName; }
	}

	internal static class ServiceHolder122
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.Password; }
	}

	internal static class RegionFormatter
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.FieldServer; }
	}

	internal static class ValueHolder093
	{
		internal static int Invoke(Bim360ConnectionSettings settings) { return settings.Timeout; }
	}

	internal static class StaticHolder23
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.GlueCompanyId; }
	}

	internal static class SharedHolder131
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.ForgeServer; }
	}

	internal static class SharedHolder98
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.ForgeHQClientId; }
	}

	internal static class NullableTextReader
	{
		internal static string Invoke(Bim360ConnectionSettings settings) { return settings.ForgeHQClientSecret; }
	}

	internal static class ClientConfigurator
	{
		internal static void Invoke(FieldClient client, bool logFullRequest) { client.LogFullRequest = logFullRequest; }
	}

	internal static class ValueHolder012
	{
		internal static void Invoke(Bim360ProjectClient client, ILoginRequest credentials) { client.LoginCredentials = credentials; }
	}

	internal static class ValueHolder067
	{
		internal static ILoginRequest Invoke(Bim360ProjectClient client) { return client.LoginCredentials; }
	}

	internal static class ConnectionHolder29
	{
		internal static IIntegrationConnection Connection;
	}

	internal static class SingletonHolder964
	{
		internal static object[] Invoke(IIntegration integration, IntegrationExtensions.Requirements dataSource) { return integration.GetData(dataSource); }
		internal static object[] Call(IIntegration integration, IntegrationExtensions.Requirements dataSource) { return integration.GetData(dataSource); }
	}

	internal static class SourceKeyProvider
	{
		internal static IntegrationExtensions.Requirements Call(IIntegrationSource source) { return source.DataSource; }
	}

	internal static class Slot85
	{
		internal static IntegrationExtensions.Requirements Call(IIntegrationSource source) { return source.DataSource; }
	}

	internal static class SecureStringCastHelper
	{
		internal static SecureString Cast(object value) { return (SecureString)value; }
	}

	internal static class InstanceHolder1283
	{
		internal static string Invoke(SignedInUser user) { return user.userId; }
	}

	internal static class EmitterHolder
	{
		internal static System.Exception Call(string message) { return new System.Exception(message); }
	}

	internal static class Slot12
	{
		internal static void Call(SecurityProtocolType protocol) { ServicePointManager.SecurityProtocol = protocol; }
	}
}

namespace App
{
	// Procore connection (OAuthIntegration2). DuneHolder, Slot4, ValueHolder095 and ValueHolder009 were claimed by E
	// and left unwritten.
	internal static class DuneHolder
	{
		internal static Talnelia._360Sync.Platform.ProcoreConnectionSettings Call(Talnelia._360Sync.Platform.ApplicationSettings settings) { return settings.ProcoreConnection; }
	}

	internal static class Holder642
	{
		internal static string Call(Talnelia._360Sync.Platform.ProcoreConnectionSettings settings) { return settings.Email; }
	}

	internal static class SingletonHolder674
	{
		internal static string Call(Talnelia._360Sync.Platform.ProcoreConnectionSettings settings) { return settings.ClientId; }
	}

	internal static class ServiceHolder075
	{
		internal static string Call(Talnelia._360Sync.Platform.ProcoreConnectionSettings settings) { return settings.ClientSecret; }
	}

	internal static class DatabaseNameReader
	{
		internal static string Call(Talnelia._360Sync.Platform.ProcoreConnectionSettings settings) { return settings.CallbackUrl; }
	}

	internal static class InstanceHolder1007
	{
		internal static bool Call(Talnelia._360Sync.Platform.ProcoreConnectionSettings settings) { return settings.UseCustomApplicationCredentials; }
	}

	internal static class Slot4
	{
		internal static string Invoke(OAuthIntegration2 source) { return source.ClientId; }
	}

	internal static class SecretHolder
	{
		internal static System.Security.SecureString Invoke(OAuthIntegration2 source) { return source.ClientSecret; }
	}

	internal static class ValueHolder009
	{
		internal static string Invoke(OAuthIntegration2 source) { return source.CallbackUrl; }
	}

	internal static class InstanceHolder1232
	{
		internal static void Invoke(OAuthIntegration2 source, string clientId) { source.ClientId = clientId; }
	}

	internal static class StaticHolder100
	{
		internal static void Invoke(OAuthIntegration2 source, System.Security.SecureString clientSecret) { source.ClientSecret = clientSecret; }
	}

	internal static class ConstantHolder035
	{
		internal static void Invoke(OAuthIntegration2 source, string callbackUrl) { source.CallbackUrl = callbackUrl; }
	}

	internal static class ValueHolder095
	{
		internal static void Call(Talnelia.Util.Logging.Logger logger, string message) { logger.Debug(message); }
	}

	internal static class UtensilHolder
	{
		internal static long Call(User2 user) { return user.id; }
	}
}

namespace App
{
	// Viewpoint connection (ServiceIntegration).
	internal static class ConstantHolder115
	{
		internal static Talnelia._360Sync.Platform.ViewpointConnectionSettings Get(Talnelia._360Sync.Platform.ApplicationSettings settings) { return settings.ViewpointConnection; }
	}

	internal static class ProtectedSlotHolder070
	{
		internal static string Get(Talnelia._360Sync.Platform.ViewpointConnectionSettings settings) { return settings.UserName; }
	}

	internal static class ProtectedSlotHolder118
	{
		internal static string Get(Talnelia._360Sync.Platform.ViewpointConnectionSettings settings) { return settings.Password; }
	}

	internal static class InstanceHolder1036
	{
		internal static string Get(Talnelia._360Sync.Platform.ViewpointConnectionSettings settings) { return settings.AppId; }
	}

	internal static class StaticHolder006
	{
		internal static string Get(Talnelia._360Sync.Platform.ViewpointConnectionSettings settings) { return settings.ServerLocation; }
	}

	internal static class SharedHolder1052
	{
		internal static int Get(System.Security.SecureString value) { return value.Length; }
	}

	internal static class SingletonHolder95
	{
		internal static System.Guid Get(FourProjectsAPI.STSService.UserInfo user) { return user.UserID; }
	}

	internal static class LicenseDataHolder
	{
		internal static License Invoke(LicenseInfo info) { return info.License; }
	}

	internal static class InstanceHolder0094
	{
		internal static int Invoke(License license) { return license.LicenseId; }
	}

	internal static class Pebble2
	{
		internal static int Invoke(License license) { return license.ProductId; }
	}

	internal static class PloverHolder
	{
		internal static void Invoke(Activation activation, int value) { activation.LicenseId = value; }
	}

	internal static class ActivationFieldSetter
	{
		internal static void Invoke(Activation activation, int value) { activation.ProductId = value; }
	}

	internal static class SingletonHolder1005
	{
		internal static void Invoke(Activation activation, string value) { activation.MachineData = value; }
	}

	internal static class InstanceHolder713
	{
		internal static void Invoke(Activation activation, string value) { activation.MachineOsVersion = value; }
	}

	internal static class FixedAnchor
	{
		internal static void Invoke(Activation activation, string value) { activation.ActivatedOn = value; }
	}

	internal static class Holder71
	{
		internal static void Invoke(Activation activation, string value) { activation.LicenseKey = value; }
	}

	internal static class ActivationReader
	{
		internal static int Invoke(Activation activation) { return activation.ActivationId; }
	}

	internal static class SingletonHolder0193
	{
		internal static int Invoke(Activation activation) { return activation.ProductId; }
	}

	internal static class DualSlotHolder106
	{
		internal static string Invoke(Activation activation) { return activation.MachineData; }
	}

	internal static class InstanceHolder1025
	{
		internal static int Invoke(Activation activation) { return activation.LicenseId; }
	}

	internal static class SingletonHolder77
	{
		internal static string Invoke(Activation activation) { return activation.LicenseKey; }
	}

	internal static class QueueHolder
	{
		internal static void Invoke(MachineActivationInfo info, int value) { info.ProductId = value; }
	}

	internal static class Holder1022
	{
		internal static void Invoke(MachineActivationInfo info, string value) { info.MachineData = value; }
	}

	internal static class InstanceHolder040
	{
		internal static void Invoke(RegistrationDetails details, int value) { details.ActivationId = value; }
	}

	internal static class ServiceHolder088
	{
		internal static void Invoke(RegistrationDetails details, int value) { details.LicenseId = value; }
	}

	internal static class Holder120
	{
		internal static void Invoke(RegistrationDetails details, int value) { details.ProductId = value; }
	}

	internal static class ValueHolder005
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.Company = value; }
	}

	internal static class RegistrationFieldSetter
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.UserName = value; }
	}

	internal static class SingletonHolder412
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.Email = value; }
	}

	internal static class IdentifierSetter
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.MachineUserName = value; }
	}

	internal static class Holder131
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.RegistrationTime = value; }
	}

	internal static class StateHolder20
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.IntervalBase = value; }
	}

	internal static class DocumentHolder
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.LicenseKey = value; }
	}

	internal static class RequestFieldSetter
	{
		internal static void Invoke(ProductActivationRequest request, string value) { request.ProductDescription = value; }
	}

	internal static class ProtectedSlotHolder117
	{
		internal static void Invoke(ProductActivationRequest request, string value) { request.ProductVersion = value; }
	}

	internal static class InstanceHolder73
	{
		internal static void Invoke(ProductActivationRequest request, string value) { request.HostVersion = value; }
	}

	internal static class ProtectedSlotHolder112
	{
		internal static string Invoke(SignedActivation signedActivation) { return signedActivation.ActivationData; }
	}

	internal static class IntArrayFactory
	{
		internal static int[] CreateArray(int length) { return new int[length]; }
	}

	internal static class UserPromptTupleArrayFactory
	{
		internal static System.Tuple<string, PromptMessages.UserPrompt>[] CreateArray(int length) { return new System.Tuple<string, PromptMessages.UserPrompt>[length]; }
	}

	internal static class ActionArrayFactory
	{
		internal static System.Action[] CreateArray(int length) { return new System.Action[length]; }
	}

	internal static class Sentinel077
	{
		internal static System.Collections.Generic.IEnumerator<System.Action> Invoke(System.Collections.Generic.IEnumerable<System.Action> actions) { return actions.GetEnumerator(); }
	}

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

	internal static class ChillToken
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.FileFullPath = value; }
	}

	internal static class InstanceHolder1214
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.FileName = value; }
	}

	internal static class InstanceHolder140
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.ApiSecret = value; }
	}

	internal static class SingletonHolder152
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.CompanyId = value; }
	}

	internal static class StaticHolder95
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.ProjectId = value; }
	}

	internal static class MintHolder
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.GlueTargetFolderGuid = value; }
	}

	internal static class TokenHolder
	{
		internal static void Invoke(FileUploadRequest2 request, string value) { request.AuthorizationToken = value; }
	}

	internal static class StateHolder52
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.FileFullPath = value; }
	}

	internal static class Signal
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.FileName = value; }
	}

	internal static class Velvet
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.ApiKey = value; }
	}

	internal static class StaticHolder10
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.ApiSecret = value; }
	}

	internal static class Fennel
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.CompanyId = value; }
	}

	internal static class InstanceHolder1023
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.ProjectId = value; }
	}

	internal static class Gully
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.ModelId = value; }
	}

	internal static class Holder042
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.ResponseFormat = value; }
	}

	internal static class Rune
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.AuthorizationToken = value; }
	}

	internal static class InstanceHolder124
	{
		internal static void Invoke(ModelDownloadRequest request, string value) { request.DownloadUrl = value; }
	}

	internal static class SingletonHolder1402
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.ApiKey; }
	}

	internal static class TaskSlot088
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.ApiSecret; }
	}

	internal static class InstanceHolder833
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.CompanyId; }
	}

	internal static class Bridge
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.AuthorizationToken; }
	}

	internal static class StaticHolder115
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.ProjectId; }
	}

	internal static class Holder17
	{
		internal static string Invoke(ModelDownloadRequest request) { return request.ModelId; }
	}

	internal static class SingletonHolder1183
	{
		internal static void Invoke(LoginRequest request, string value) { request.ApiKey = value; }
	}

	internal static class Zinnia
	{
		internal static void Invoke(LoginRequest request, string value) { request.ApiSecret = value; }
	}

	internal static class InstanceHolder1322
	{
		internal static void Invoke(LoginRequest request, string value) { request.LoginName = value; }
	}

	internal static class StaticHolder1022
	{
		internal static void Invoke(LoginRequest request, string value) { request.Password = value; }
	}

	internal static class InstanceHolder0113
	{
		internal static void Invoke(LoginRequest request, string value) { request.CompanyId = value; }
	}

	internal static class Slot37
	{
		internal static string Invoke(Talnelia.Bim360.Field.Project project) { return project.name; }
	}

	internal static class SingletonHolder111
	{
		internal static bool Invoke(Talnelia.Bim360.Field.File file) { return file.pending; }
	}

	internal static class SingletonHolder302
	{
		internal static string Invoke(Talnelia.Bim360.Field.File file) { return file.fmod_date; }
	}

	internal static class SingletonHolder0902
	{
		internal static string Invoke(Talnelia.Bim360.Field.File file) { return file.filename; }
	}

	internal static class FileLongReader
	{
		internal static long Invoke(Talnelia.Bim360.Field.File file) { return file.size; }
	}

	internal static class FileIntReader
	{
		internal static int Invoke(Talnelia.Bim360.Field.File file) { return file.revision_count; }
	}

	internal static class InstanceHolder0393
	{
		internal static int Invoke(Talnelia.Bim360.Field.File file) { return file.revision_position; }
	}

	// Vault: typed nulls that nothing assigns (an argument left out: "all folders", "all definitions", "all property definitions")
	internal static class FolderListHolder2
	{
		internal static Folder[] Folders;
	}

	internal static class ValueHolder057
	{
		internal static LfCycDef[] Definitions;
	}

	internal static class Slot107
	{
		internal static PropDef[] Value;
	}

	internal static class ProtectedSlotHolder074 { internal static void Invoke(FileItemInfo item, string value) { item.RawJsonResponse = value; } }
	internal static class Inkwell { internal static void Invoke(FileItemInfo item, string value) { item.SelfUrl = value; } }
	internal static class SingletonHolder0444 { internal static void Invoke(FileItemInfo item, string value) { item.Type = value; } }
	internal static class Holder762 { internal static string Invoke(FileItemInfo item) { return item.Type; } }
	internal static class SingletonHolder0594 { internal static void Invoke(FileItemInfo item, string value) { item.Id = value; } }
	internal static class DefaultHolder58 { internal static void Invoke(FileItemInfo item, string value) { item.ForgeType = value; } }
	internal static class SingletonHolder74 { internal static void Invoke(FileItemInfo item, string value) { item.Name = value; } }
	internal static class Cable { internal static void Invoke(FileItemInfo item, string value) { item.DisplayName = value; } }
	internal static class SharedHolder69 { internal static void Invoke(FileItemInfo item, DateTime value) { item.CreateTime = value; } }
	internal static class InstanceHolder0633 { internal static DateTime Invoke(string value) { return Convert.ToDateTime(value, CultureInfo.InvariantCulture); } }
	internal static class ValueSlot1 { internal static void Invoke(FileItemInfo item, string value) { item.CreateUserId = value; } }
	internal static class Atoll { internal static void Invoke(FileItemInfo item, string value) { item.CreateUserName = value; } }
	internal static class ValueSlot2 { internal static void Invoke(FileItemInfo item, DateTime value) { item.LastModifiedTime = value; } }
	internal static class ProtectedSlotHolder071 { internal static void Invoke(FileItemInfo item, string value) { item.LastModifiedUserId = value; } }
	internal static class ValueSlot3 { internal static void Invoke(FileItemInfo item, string value) { item.LastModifiedUserName = value; } }
	internal static class DatabaseHolder { internal static void Invoke(FileItemInfo item, int value) { item.VersionNumber = value; } }
	internal static class SharedHolder683 { internal static void Invoke(FileItemInfo item, string value) { item.FileType = value; } }
	internal static class Factory { internal static void Invoke(FileItemInfo item, string value) { item.ProcessState = value; } }
	internal static class XenonProvider { internal static void Invoke(FileItemInfo item, string value) { item.ExtractionState = value; } }
	internal static class StaticHolder85 { internal static void Invoke(FileItemInfo item, string value) { item.SplittingState = value; } }
	internal static class TunnelHolder { internal static void Invoke(FileItemInfo item, string value) { item.ReviewState = value; } }
	internal static class StaticHolder29 { internal static void Invoke(FileItemInfo item, string value) { item.RevisionDisplayLabel = value; } }
	internal static class InstanceHolder782 { internal static void Invoke(FileItemInfo item, string value) { item.ParentFolderId = value; } }
	internal static class StaticHolder40 { internal static void Invoke(FileItemInfo item, ResourceLink value) { item.Item = value; } }
	internal static class Yarrow { internal static void Invoke(FileItemInfo item, ResourceLink value) { item.Derivatives = value; } }
	internal static class InstanceHolder110 { internal static void Invoke(ResourceLink link, string value) { link.Id = value; } }
	internal static class SingletonHolder0534 { internal static void Invoke(ResourceLink link, string value) { link.Type = value; } }
	internal static class Slot96 { internal static void Invoke(ResourceLink link, string value) { link.Url = value; } }
}
