/*
 * Declares a managed view of an existing COM object that implements the dual interface with this
 * GUID and extends ITrigger3, so callers can read and set trigger settings through a runtime
 * callable wrapper. Calls go through the vtable in the declared member order, with strings passed
 * as BSTRs and the repetition settings as an interface pointer.
 */
namespace App
{
    /// <summary>
    /// ComImport means the runtime never creates this type itself; instances come from COM.
    /// SuppressUnmanagedCodeSecurity skips the unmanaged code permission stack walk on each call.
    /// Because slot order follows declaration order, moving, inserting or removing a member shifts
    /// every later call to the wrong slot.
    /// </summary>
    [System.Runtime.InteropServices.Guid("77D025A3-90FA-43AA-B52E-CDA5499B946A"), System.Runtime.InteropServices.ComImport, System.Security.SuppressUnmanagedCodeSecurity, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    internal interface IScheduledTrigger : ITrigger3
    {
        Microsoft.Win32.TaskScheduler.TaskTriggerType Type { get; }
        /// <summary>
        /// BStr marshaling allocates a COM string for each set and copies then frees the returned
        /// one on get; In marks setter arguments as passed only into the object.
        /// </summary>
        string Id { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        ITextSettings Repetition { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
        string ExecutionTimeLimit { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        string StartBoundary { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        string EndBoundary { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        bool Enabled { get; [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Hours, Minutes and Days are 16-bit, so values above 32767 cannot be passed.
        /// </summary>
        short Hours { get; [param: System.Runtime.InteropServices.In] set; }
        short Minutes { get; [param: System.Runtime.InteropServices.In] set; }
        short Days { get; [param: System.Runtime.InteropServices.In] set; }
        bool IsRepeating { get; [param: System.Runtime.InteropServices.In] set; }
        string Label { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
    }
}
