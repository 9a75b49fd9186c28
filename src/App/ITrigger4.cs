/*
 * Declares shapes that other code fills in or calls through: a dual COM interface for reading and
 * writing Windows Task Scheduler trigger properties, static holder classes, a callback delegate,
 * two small value structs and a contract for uploading and requesting model files. Trigger strings
 * cross the COM boundary as BSTRs, the repetition setting as an interface pointer, and the rest as
 * plain values. Each holder's single static field acts as process-wide shared state. The types
 * here do not call one another.
 */
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32.TaskScheduler;

#pragma warning disable 1591

#pragma warning disable 1591

namespace App
{
    /// <summary>
    /// In this ComImport interface, the order of members sets the vtable slot each property uses.
    /// Inserting, removing or reordering members sends calls to different native methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("97C45EF1-6B02-4A1A-9C0E-1EBFBA1500AC"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual), System.Security.SuppressUnmanagedCodeSecurity]
    internal interface ITrigger4 : ITrigger3
    {

        TaskTriggerType Type { get; }

        string Id
        {
            // BStr marshaling passes the string as a COM BSTR in both directions. The In attribute
            // on setters means the value flows only to the native side.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        ITextSettings Repetition
        {
            // Marshaled as a COM interface pointer rather than as a copied structure.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        string ExecutionTimeLimit
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        string StartBoundary
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        string EndBoundary
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        bool Enabled { get; [param: System.Runtime.InteropServices.In] set; }

        int RandomDelay { get; [param: System.Runtime.InteropServices.In] set; }

        short Sequence { get; [param: System.Runtime.InteropServices.In] set; }

        bool StopAtDurationEnd { get; [param: System.Runtime.InteropServices.In] set; }

        string UserId
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }

    internal sealed class EnumeratorHolder2
    {

        /// <summary>
        /// Static and shared by the whole process. It stays null until some code assigns it, so
        /// readers must allow for null.
        /// </summary>
        internal static IEnumerator<IComBinding> Enumerator;
    }

    internal delegate bool ErrorCallback(int errorCode, string errorMessage, string pathProcessed);

    internal sealed class ResponseMatcherHolder
    {

        /// <summary>
        /// Like the other holders, this is a single static slot. Assigning a new predicate replaces
        /// the previous one for every user.
        /// </summary>
        internal static Predicate<System.Net.Http.HttpResponseMessage> Matcher;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct UintPair
    {
        /// <summary>
        /// Sequential layout keeps LowPart before HighPart, each a four-byte unsigned value, so the
        /// struct occupies eight bytes when passed to native code.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint LowPart;

        [MarshalAs(UnmanagedType.U4)]
        public uint HighPart;
    }

    internal sealed class LoggerHolder3
    {

        internal static log4net.Repository.Hierarchy.Logger Logger;
    }

    internal struct WeekdayScheduleEntry
    {

        /// <summary>
        /// An unsigned 16-bit count, so values range from 0 to 65535.
        /// </summary>
        public ushort WeeksInterval;

        public DaysOfTheWeek DaysOfTheWeek;
    }

    internal interface IModelFileService : IGlueService
    {
        FileUploadRequest ModelUploadCallDto { get; set; }

        UploadRequest ModelDownloadCallDto { get; set; }

        /// <summary>
        /// This overload takes a FileInfo alongside the request, while the next one takes only the
        /// request.
        /// </summary>
        Talnelia.Bim360.Glue.Dto.Response.V1.GlueUploadFileResponseDto_V1 UploadFile(IFileUploadRequest request, FileInfo file);

        Talnelia.Bim360.Glue.Dto.Response.V1.GlueUploadFileResponseDto_V1 UploadFile(IFileUploadRequest request);

        ApiResponse RequestDownload(IApiCredentials credentials, string modelId);
    }
}
#pragma warning restore 1591
#pragma warning restore 1591
