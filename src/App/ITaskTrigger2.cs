/*
 * Declares two internal interfaces. ITaskTrigger2 is a dual COM interface whose trigger properties
 * cross the boundary as BSTR strings, an interface pointer, an enum and a bool. IUploadRequest is
 * a plain managed contract: upload settings are stored in properties, set either directly or
 * through chainable With methods, and then Execute is called.
 */
namespace App {
    /// <summary>
    /// The runtime binds calls through the vtable of the COM interface with this GUID, taking slots
    /// from the members declared here in order. Reordering or inserting a member shifts every later
    /// slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.Guid("D537D2B0-9FB3-4D34-9739-1FF5CE7B1EF3")]
    internal interface ITaskTrigger2 : ITrigger3 {
        /// <summary>
        /// No MarshalAs here, so the enum crosses as its underlying integer value.
        /// </summary>
        Microsoft.Win32.TaskScheduler.TaskTriggerType Type {
            get;
        }
        string Id {
            // Strings are marshaled as COM BSTRs in both directions.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Passed as a raw COM interface pointer, not as a managed copy.
        /// </summary>
        ITextSettings Repetition {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        string ExecutionTimeLimit {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        string StartBoundary {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        string EndBoundary {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// With no MarshalAs, a bool on a COM interface is marshaled by default as a VARIANT_BOOL.
        /// </summary>
        bool Enabled {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }

    }
}
namespace App {
    /// <summary>
    /// Upload settings held as strings, plus a method that runs the upload.
    /// </summary>
    internal interface IUploadRequest {
        string FileFullPath {
            get;
            set;
        }
        string FileName {
            get;
            set;
        }
        string ApiKey {
            get;
            set;
        }
        string ApiSecret {
            get;
            set;
        }
        string CompanyId {
            get;
            set;
        }
        string ProjectId {
            get;
            set;
        }
        string ModelId {
            get;
            set;
        }
        string ResponseFormat {
            get;
            set;
        }
        string AuthorizationToken {
            get;
            set;
        }
        /// <summary>
        /// FullUrl and DownloadUrl have no With method, so they can only be set through the
        /// property setters.
        /// </summary>
        string FullUrl {
            get;
            set;
        }
        string DownloadUrl {
            get;
            set;
        }
        /// <summary>
        /// Each With method returns an IUploadRequest, so settings can be chained in one
        /// expression.
        /// </summary>
        IUploadRequest WithFileFullPath(string fileFullPath);
        IUploadRequest WithFileName(string fileName);
        IUploadRequest WithApiKey(string apiKey);
        IUploadRequest WithApiSecret(string apiSecret);
        IUploadRequest WithCompanyId(string companyId);
        IUploadRequest WithProjectId(string projectId);
        IUploadRequest WithModelId(string modelId);
        IUploadRequest WithResponseFormat(string responseFormat);
        IUploadRequest WithAuthorizationToken(string authorizationToken);
        /// <summary>
        /// Takes no arguments and returns nothing, so every value it needs must be set before the
        /// call.
        /// </summary>
        void Execute();
    }
}
