/*
 * Declares an IUnknown-based COM interface that attaches a COM object under a BSTR name, reports
 * an error code, and can be reset or released.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace App
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("839D7762-5121-4009-9234-4F0D19394F04")]
    [SuppressUnmanagedCodeSecurity]
    internal interface IShellBridge
    {
        void Attach([In][MarshalAs(UnmanagedType.IUnknown)] object target, [In][MarshalAs(UnmanagedType.BStr)] string name);

        /// <summary>
        /// UnmanagedType.Error marshals this out int as an HRESULT.
        /// </summary>
        void GetErrorCode([MarshalAs(UnmanagedType.Error)] out int errorCode);

        void Reset();

        void Release();
    }
}
