using System.Collections.Generic;

namespace App
{
    /// <summary>
    /// A folder of a Studio Prime project, as the folder browser shows it.
    /// </summary>
    internal interface IComConnection
    {
        long Id { get; }

        string Name { get; }
    }

    /// <summary>
    /// A folder of a Studio Prime project.
    /// </summary>
    internal sealed class StoredFolder : IComConnection
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Path { get; set; }

        public long ParentFolderId { get; set; }

        public string Description { get; set; }
    }

    /// <summary>
    /// A file of a Studio Prime project.
    /// </summary>
    internal sealed class StoredFile
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Path { get; set; }

        public long ParentFolderId { get; set; }

        public long Size { get; set; }

        public int Version { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsLocked { get; set; }

        public string DownloadUrl { get; set; }
    }

    /// <summary>
    /// The answer of GET /projects.
    /// </summary>
    internal sealed class ProjectResult
    {
        public List<Talnelia.Bluebeam.Project> Projects { get; set; }
    }

    /// <summary>
    /// The answer of GET /projects/{id}/folders.
    /// </summary>
    internal sealed class FolderResult
    {
        public List<StoredFolder> Folders { get; set; }
    }

    /// <summary>
    /// The answer of GET /projects/{id}/files.
    /// </summary>
    internal sealed class FileResult
    {
        public List<StoredFile> Files { get; set; }
    }

    /// <summary>
    /// The answer of GET /projects/{id}/folders/{folder}/items: the sub folders and files of a folder.
    /// </summary>
    internal sealed class FolderItemsResult
    {
        public List<StoredFolder> Folders { get; set; }

        public List<StoredFile> Files { get; set; }
    }

    /// <summary>
    /// The answer of a file creation or check-in: the file and where its content is to be put.
    /// </summary>
    internal sealed class ItemResult
    {
        public long Id { get; set; }

        public string UploadUrl { get; set; }

        public string UploadContentType { get; set; }
    }

    /// <summary>
    /// The signed-in user (GET /users/me).
    /// </summary>
    internal sealed class AccessToken
    {
        public long Id { get; set; }

        public string Email { get; set; }

        public string Name { get; set; }
    }
}

namespace Talnelia.Bluebeam
{
    /// <summary>
    /// A Studio Prime project.
    /// </summary>
    internal sealed class Project
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public bool Restricted { get; set; }
    }
}

namespace Talnelia.Util
{
    internal static class Log
    {
        /// <summary>
        /// The full name of the class whose code calls this (for a logger named after it).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetCallerName()
        {
            System.Reflection.MethodBase method = new System.Diagnostics.StackFrame(1, false).GetMethod();
            return method != null && method.DeclaringType != null ? method.DeclaringType.FullName : "";
        }
    }
}
