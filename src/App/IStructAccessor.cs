using System.Runtime.InteropServices;
using System.Security;

namespace App
{
  [SuppressUnmanagedCodeSecurity]
  [Guid("148BD52B-A2AB-11CE-B11F-00AA00530503")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  internal interface IStructAccessor
  {
    void SetStruct([In, Out, MarshalAs(UnmanagedType.Struct)] ref TaskTriggerData data);

    [return: MarshalAs(UnmanagedType.Struct)]
    TaskTriggerData GetStruct();

    ComValueRef GetSubAccessor();
  }
}
