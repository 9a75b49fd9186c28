using Microsoft.Win32.TaskScheduler;
using System.Runtime.InteropServices;
using System.Security;

namespace App
{
  [ComImport]
  [SuppressUnmanagedCodeSecurity]
  [Guid("D98D51E5-C9B4-496A-A9C1-18980261CF0F")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  internal interface ITaskPrincipal
  {
    string UserId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    string GroupId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    string DisplayName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    TaskLogonType LogonType { get; set; }

    string Id { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    TaskRunLevel RunLevel { get; set; }
  }
}
