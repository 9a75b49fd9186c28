/*
 * Declares an IUnknown-based COM interface, bound by its GUID, that hands back an ItemDescriptor
 * through an out parameter.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace App
{
    [ComImport]
    [SuppressUnmanagedCodeSecurity]
    [Guid("79427A2B-F895-40e0-BE79-B57DC82ED231")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IDescriptorProvider
    {
        /// <summary>
        /// Declared void, so a failing HRESULT surfaces as a COMException.
        /// </summary>
        void GetDescriptor(out ItemDescriptor descriptor);
    }
}
