/*
 * Declares what an integration extension offers the Windows file sync: identity and settings
 * types, lifecycle calls, connecting, synchronizing, and file and directory operations on paths
 * and entries. The static class adds extension methods that let sync code call some of these
 * members under other names. Each wrapper only forwards its arguments to one interface member, so
 * its behavior comes wholly from the implementation.
 */
using System;
using Talnelia._360Sync.Platform.Extension;
using Talnelia.Util.Logging;
using static Talnelia._360Sync.WindowsSync.FileSync;

namespace App
{
    /// <summary>
    /// The wrappers below also call these members, so a change to a member's signature here must be
    /// matched in the wrapper that forwards to it.
    /// </summary>
    internal interface IIntegrationExtension
    {
        string ExtensionName { get; }

        Type SettingsType { get; }

        Type ConnectionType { get; }

        Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements Requirements { get; }

        string[] SupportedFormats { get; }

        bool IsEnabled { get; }

        bool IsVisible { get; }

        void Initialize();

        void Shutdown();

        bool IsConnected { get; }

        IProjectConnection Connect(IIntegrationConnection[] connections);

        /// <summary>
        /// Takes the same connection array as Connect, plus source and target names, a folder path,
        /// the assembly flag and an extension list. It reports its outcome as a bool.
        /// </summary>
        bool SynchronizeItems(IIntegrationConnection[] connections, string strFileName, string targetFileName, string filePath, bool isAssembly, string[] extensions);

        void CopyFiles(SyncContext context, FileSystemAccess fileSystem, FileQueue queue, bool isAssembly);

        bool CanRun();

        Talnelia.Util.Logging.Logger Log { get;  set; }

        string ResolvePath(string basePath, string relativePath);

        void DeleteFile2(string path);

        bool FileExists(string path);

        string ReadText(string path);

        string GetFileUrl(string path);

        SourceFileInfo[] GetEntries(string path);

        string[] ListNames(string path);

        string GetEntryName(SourceFileInfo entry);

        string DownloadFile_ToCleanup { get; set; }

        void Cleanup();

        string DownloadFile2(string strFile, string folderpath, FileFilter filter);

        void RemoveEntry(SourceFileInfo entry);

        void ClearDirectory(string path);

        string NormalizePath(string path);

        bool IsEntryValid(SourceFileInfo entry);

        bool DirectoryExists(string path);

        bool IsFolderEmpty(string path);

        string[] Categories { get; }

        /// <summary>
        /// The assembly flag comes first here, as in CopyFiles and SynchronizeItems, which take the
        /// same flag.
        /// </summary>
        bool CompareEntries(bool isAssembly, SourceFileInfo source, SourceFileInfo target);
    }

    /// <summary>
    /// The names the file sync uses for the members of an integration extension.
    /// </summary>
    internal static class IntegrationExtensionMembers
    {
        /// <summary>
        /// Null or missing paths are handled however GetEntries handles them, because this wrapper
        /// adds no checks.
        /// </summary>
        internal static SourceFileInfo[] GetFiles(this IIntegrationExtension extension, string path) => extension.GetEntries(path);

        internal static string[] GetFilePaths(this IIntegrationExtension extension, string path) => extension.ListNames(path);

        internal static string GetRelativePath(this IIntegrationExtension extension, string path) => extension.GetFileUrl(path);

        internal static string GetFullPath(this IIntegrationExtension extension, string path) => extension.ReadText(path);

        /// <summary>
        /// The parent path is passed as ResolvePath's base path and the name as its relative path.
        /// </summary>
        internal static string FindMatchingPath(this IIntegrationExtension extension, string parentPath, string name) => extension.ResolvePath(parentPath, name);

        internal static void CreateDirectory(this IIntegrationExtension extension, string path) => extension.ResolvePath(path, "");

        internal static void CopyFile(this IIntegrationExtension extension, SourceFileInfo entry) => extension.RemoveEntry(entry);

        internal static void DeleteFile(this IIntegrationExtension extension, string path) => extension.DeleteFile2(path);
    }
}
