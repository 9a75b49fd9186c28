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
