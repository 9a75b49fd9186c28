/*
 * Declares a dual COM interface over a collection of names that has a count, an indexer returning
 * BSTR strings, removal by name and a settable process token SID type.
 */
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32.TaskScheduler;

namespace App
{
    [ComImport]
    [SuppressUnmanagedCodeSecurity]
    [Guid("248919AE-E345-4A6D-8AEB-E0D3165C904E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    internal interface ITaskNameCollection
    {
        TaskProcessTokenSidType ProcessTokenSidType
        {
            get;
            // [param: In] marks the setter's value as input only.
            [param: In]
            set;
        }

        int Count
        {
            get;
        }

        string this[int index]
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        void Remove([In] [MarshalAs(UnmanagedType.BStr)] string name);
    }
}
