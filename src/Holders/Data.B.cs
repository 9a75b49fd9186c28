using System;
using System.Collections.Generic;
using System.Reflection;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Talnelia.Util.Logging;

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
}
