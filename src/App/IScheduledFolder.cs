/*
 * Declares a dual COM interface that the runtime binds to an unmanaged object through its GUID. It
 * covers a folder that returns subfolders and task records by path, creates and deletes subfolders
 * and tasks, and registers tasks from XML text or a definition object. It also reads and writes a
 * security descriptor string. Every string crosses the boundary as a BSTR.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32.TaskScheduler;

namespace App
{
    /// <summary>
    /// Calls through a ComImport interface go by vtable slot, so the member order here must match
    /// the unmanaged layout. DefaultMember makes Path the late-bound default.
    /// </summary>
    [ComImport]
    [SuppressUnmanagedCodeSecurity]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("8CFAC062-A080-4C15-9A88-AA7C2AF80DFC")]
    [DefaultMember("Path")]
    internal interface IScheduledFolder
    {
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        string Path
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        IScheduledFolder GetFolder([MarshalAs(UnmanagedType.BStr)] string path);

        [return: MarshalAs(UnmanagedType.Interface)]
        IItemCollection GetFolders(int flags);

        /// <summary>
        /// sddl is optional and travels as a VARIANT, so it can be left out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IScheduledFolder CreateFolder([In] [MarshalAs(UnmanagedType.BStr)] string subFolderName, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sddl);

        void DeleteFolder([MarshalAs(UnmanagedType.BStr)] string subFolderName, [In] int flags);

        [return: MarshalAs(UnmanagedType.Interface)]
        ITaskRecord GetTask([MarshalAs(UnmanagedType.BStr)] [NameLookup] string path);

        [return: MarshalAs(UnmanagedType.Interface)]
        IComEnumerable GetTasks(int flags);

        /// <summary>
        /// flags is passed straight to the unmanaged side without any check here.
        /// </summary>
        void DeleteTask([In] [MarshalAs(UnmanagedType.BStr)] [NameLookup] string name, [In] int flags);

        /// <summary>
        /// userId and password travel as VARIANTs, not BSTRs, and logonType is passed alongside
        /// them.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        ITaskRecord RegisterTask([In] [MarshalAs(UnmanagedType.BStr)] [NameLookup] string path, [In] [MarshalAs(UnmanagedType.BStr)] [NameLookup] string xmlText, [In] int flags, [In] [MarshalAs(UnmanagedType.Struct)] object userId, [In] [MarshalAs(UnmanagedType.Struct)] object password, [In] TaskLogonType logonType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sddl);

        /// <summary>
        /// Same parameters as RegisterTask, but the task comes from a definition object rather than
        /// XML text.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        ITaskRecord RegisterTaskDefinition([In] [MarshalAs(UnmanagedType.BStr)] [NameLookup] string path, [In] [MarshalAs(UnmanagedType.Interface)] [NameLookup] IShellNodeCollection definition, [In] int flags, [In] [MarshalAs(UnmanagedType.Struct)] object userId, [In] [MarshalAs(UnmanagedType.Struct)] object password, [In] TaskLogonType logonType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object sddl);

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSecurityDescriptor(int securityInformation);

        void SetSecurityDescriptor([In] [MarshalAs(UnmanagedType.BStr)] string sddl, [In] int flags);
    }
}
