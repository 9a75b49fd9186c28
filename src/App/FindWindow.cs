using System;
using Microsoft.Win32.SafeHandles;
using System.Security;

namespace App
{
  /// <summary>
  /// Wraps a native handle so that it can be automatically disposed
  /// over on the caller's side.
  /// </summary>
  [SecurityCritical()]
  internal sealed class SafeNativeHandle : SafeHandleZeroOrMinusOneIsInvalid
  {
    /// <summary>
    /// Initializes a new instance of the SafeNativeHandle class, specifying whether to release the handle during 
    /// the finalization phase.
    /// </summary>
    /// <param name="newHandle">The native handle to wrap</param>
    /// <param name="ownNewHandle">
    /// true reliably releases handle during the finalization phase; false prevents reliable release 
    /// (not recommended).
    /// </param>
    public SafeNativeHandle( IntPtr newHandle, bool ownNewHandle )
      : base( ownNewHandle )
    {
      SetHandle(newHandle);
    }
    /// <summary>
    /// Special handle initializer for the default, ineffectual case.
    /// </summary>
    public SafeNativeHandle()
      : base( ownsHandle: true )
    {}

    /// <summary>
    /// When overridden in a derived class, executes the code required to free the handle.
    /// </summary>
    /// <returns>
    /// true if the handle is released successfully; otherwise, in the event of a catastrophic failure, false. In 
    /// this case, it generates a releaseHandleFailed MDA Managed Debugging Assistant.
    /// </returns>
    protected override bool ReleaseHandle()
    {
      return LuidConverter.DestroyWindow( handle );
    }
  }
}
