/*
 * Declares a dual COM interop view of a Task Scheduler trigger that extends ITrigger3. Its string
 * properties marshal as BSTR in both directions.
 */
namespace App {
    using System.Runtime.InteropServices;
    using System.Security;


    /// <summary>
    /// ComImport with this GUID binds to an existing COM interface. SuppressUnmanagedCodeSecurity
    /// skips the per-call security stack walk.
    /// </summary>
    [ComImport()]
    [SuppressUnmanagedCodeSecurity()]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("B45747E0-EBA7-4276-9F29-85C5BB300006")]
    internal interface ITaskTrigger3 : ITrigger3 {
        
        /// <summary>
        /// Member order sets the COM vtable slots, so reordering or inserting members changes which
        /// native method each call reaches.
        /// </summary>
        Microsoft.Win32.TaskScheduler.TaskTriggerType Type {
            get;
        }
        
        string Id {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Marshaled as a COM interface pointer, not a string.
        /// </summary>
        ITextSettings Repetition {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        string ExecutionTimeLimit {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        string StartBoundary {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        string EndBoundary {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// With no MarshalAs, this uses COM's default VARIANT_BOOL marshaling.
        /// </summary>
        bool Enabled {
            get;
            [param: In()]
            set;
        }
        
        string UserId {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
