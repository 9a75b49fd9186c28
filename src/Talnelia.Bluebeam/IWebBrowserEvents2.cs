/*
 * Declares the browser control's dispatch event interface, so managed code can implement it and
 * receive failed-navigation callbacks through a connection point.
 */
using System;
using System.Runtime.InteropServices;

namespace Talnelia.Bluebeam
{
    /// <summary>
    /// COM interface IID_DWebBrowserEvents2
    /// </summary>
    [ComImport,
    Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
    TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IWebBrowserEvents2
    {
        /// <summary>
        /// The control calls events by dispatch ID rather than by name; cancel is marshaled both in
        /// and out, so a handler's decision is passed back to the control.
        /// </summary>
        [DispId(271)]
        void NavigateError(
            [In, MarshalAs(UnmanagedType.IDispatch)] object pDisp,
            [In] ref object url, [In] ref object frame, [In] ref object statusCode, [In, Out] ref bool cancel);
    }
}
