using System.Runtime.InteropServices;
using System.Security;

namespace App
{
  [ComImport]
  [SuppressUnmanagedCodeSecurity]
  [Guid("A6024FA8-9652-4ADB-A6BF-5CFCD877A7BA")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  internal interface ITaskTrigger
  {
    string TriggerName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    string TriggerId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    bool IsEnabled { get; [param: In] set; }
  }
}
