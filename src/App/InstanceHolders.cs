/*
 * Declares two dual COM interfaces that the runtime binds to existing COM objects, and a set of
 * sealed holder classes that hold one-line static helpers and static fields. Callers reach COM
 * objects through IAction and ITrigger. The runtime maps their accessors to vtable slots in
 * declaration order and converts strings, arrays and interface pointers as the MarshalAs
 * attributes say. Each helper passes its arguments straight to one framework call or one property
 * get or set, so it fails on bad input just as that call does. The readonly Instance and
 * SharedInstance fields have no initializer or static constructor, so they read as null. The four
 * writable fields start null and are shared by all threads without locking.
 */
namespace App {
    /// <summary>
    /// ComImport with the Guid below makes casting a COM object to this interface a QueryInterface
    /// for that identifier. InterfaceIsDual places these members after the IDispatch slots. Each
    /// getter and setter takes the next slot in the order written here, so inserting, removing or
    /// reordering an accessor shifts every later slot and sends calls to the wrong native method.
    /// SuppressUnmanagedCodeSecurity drops the code-access security stack walk on each call into
    /// the object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("10F62C64-7E16-4314-A0C2-0C3683F99D40")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal interface IAction : IExecAction {
        /// <summary>
        /// BStr marshaling turns the managed string into a COM BSTR on the way in and back into a
        /// managed string on the way out, and the marshaler allocates and frees the BSTR. The
        /// string passes through unparsed, so any format or length rule is enforced by the COM
        /// object, not here.
        /// </summary>
        string ExecutablePath {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // In on a setter parameter marks data as flowing only into the COM object, so nothing
            // is copied back into the managed string after the call returns.
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This property is read-only, so it takes a single slot. The enum crosses the boundary as
        /// its underlying integer, and a value the native side returns outside the declared members
        /// still arrives as that number cast to the enum.
        /// </summary>
        Microsoft.Win32.TaskScheduler.TaskActionType Type {
            get;
        }
        /// <summary>
        /// Declared after Type and before Path, this property's two accessors occupy fixed slots
        /// that the native vtable layout must match.
        /// </summary>
        string WorkingDirectory {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        string Path {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        string Title {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        string Author {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        string Description {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        string Version {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        string Source {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Marshaled as a raw COM interface pointer. The getter hands back a runtime callable
        /// wrapper for whatever object the COM side returns, and the setter passes the pointer of
        /// the managed object given. A null in either direction travels as a null pointer.
        /// </summary>
        IComCollection Context {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// Like the other string properties, this one passes as a BSTR with no quoting or
        /// splitting, so the argument text reaches the COM object exactly as given.
        /// </summary>
        string Arguments {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// The object array crosses as a SAFEARRAY of VARIANT, with each element converted to a
        /// VARIANT according to its runtime type. For example, an int becomes VT_I4 and a string
        /// becomes VT_BSTR, so elements must be types COM interop can express as VARIANTs.
        /// </summary>
        object[] Parameters {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_VARIANT)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_VARIANT)]
            set;
        }

    }
    /// <summary>
    /// Same binding rules as IAction: the Guid picks the interface through QueryInterface, the dual
    /// layout puts these members after IDispatch, and the accessor order below fixes each slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("72DADE38-FAE4-4B3E-BAF4-5D009AF02B1C")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal interface ITrigger : ITrigger3 {
        /// <summary>
        /// Read-only and marshaled as the underlying integer of the enum, so the native side
        /// decides which value comes back.
        /// </summary>
        Microsoft.Win32.TaskScheduler.TaskTriggerType Type {
            get;
        }
        string Id {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// An interface-typed property. Getting it wraps the returned COM pointer, and setting it
        /// passes the given object's pointer to the native side.
        /// </summary>
        ITextSettings Repetition {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// The limit is exchanged as a plain string and never parsed on the managed side, so the
        /// COM object decides whether the text is accepted.
        /// </summary>
        string ExecutionTimeLimit {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// The boundary is kept as a string rather than a DateTime, so the managed side does no
        /// time-zone or format conversion and the text crosses unchanged.
        /// </summary>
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
        /// The bool has no MarshalAs, so COM interop passes it as a VARIANT_BOOL, where true is -1
        /// and false is 0, not as a 4-byte Win32 BOOL.
        /// </summary>
        bool Enabled {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }
        string UserId {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Read and written as an unparsed BSTR, like ExecutionTimeLimit, so any duration syntax is
        /// checked only by the COM object.
        /// </summary>
        string Delay {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    /// <summary>
    /// The Instance field has no initializer and the class has no static constructor, and a static
    /// readonly field can be set only in one of those, so reading it always yields null.
    /// </summary>
    internal sealed class InstanceHolder01 {
        internal static readonly InstanceHolder01 Instance;
    }
    internal sealed class InstanceHolder0610 {
        internal static readonly InstanceHolder0610 Instance;
    }
    /// <summary>
    /// The SharedInstance field on this and the later classes is protected internal. In a sealed
    /// class that still leaves it visible to any code in the assembly.
    /// </summary>
    internal sealed class InstanceHolder32 {
        /// <summary>
        /// Reads the Requirements property of the given registry and returns the list it yields.
        /// Callers and the registry then work on the same list object the property returns.
        /// </summary>
        internal static System.Collections.Generic.List<Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements> Invoke(FeatureLockRegistry registry) { return registry.Requirements; }
        internal static readonly InstanceHolder32 Instance;
        protected internal static readonly InstanceHolder32 SharedInstance;
    }
    internal sealed class InstanceHolder22 {
        internal static readonly InstanceHolder22 Instance;
    }
    internal sealed class InstanceHolder0210 {
        protected internal static readonly InstanceHolder0210 SharedInstance;
    }
    internal sealed class InstanceHolder08 {
        internal static readonly InstanceHolder08 Instance;
    }
    internal sealed class InstanceHolder612 {
        internal static readonly InstanceHolder612 Instance;
    }
    /// <summary>
    /// The Builder slot is a writable static, so one StringBuilder is shared by every caller in the
    /// process. It starts null until some code assigns it, and concurrent users on different
    /// threads must coordinate, since StringBuilder itself does no locking.
    /// </summary>
    internal sealed class BuilderCache {
        internal static System.Text.StringBuilder Builder;
    }
    internal sealed class InstanceHolder47 {
        internal static readonly InstanceHolder47 Instance;
        /// <summary>
        /// Delegate.Combine puts source's invocation list first, then value's. If either argument
        /// is null it returns the other one, and two nulls give null. Delegates of different types
        /// throw ArgumentException. Example: combining a handler list [A] with [B] returns a new
        /// delegate that calls A then B.
        /// </summary>
        internal static System.Delegate Combine(System.Delegate source, System.Delegate value) { return System.Delegate.Combine(source, value); }
    }
    internal sealed class InstanceHolder58 {
        /// <summary>
        /// Assigns the workspace to the source through its Workspace property setter, so any checks
        /// or side effects belong to that setter. This helper adds nothing of its own.
        /// </summary>
        internal static void Invoke(AsiteSyncSource source, Talnelia.Asite.Dto.Workspace.AsiteWorkspace workspace) { source.Workspace = workspace; }
        internal static readonly InstanceHolder58 Instance;
    }
    internal sealed class InstanceHolder44 {
        internal static readonly InstanceHolder44 Instance;
    }
    internal sealed class InstanceHolder21 {
        protected internal static readonly InstanceHolder21 SharedInstance;
    }
    internal sealed class InstanceHolder05 {
        protected internal static readonly InstanceHolder05 SharedInstance;
    }
    internal sealed class InstanceHolder23 {
        protected internal static readonly InstanceHolder23 SharedInstance;
    }
    internal sealed class InstanceHolder13 {
        protected internal static readonly InstanceHolder13 SharedInstance;
        /// <summary>
        /// Writes through the DataRow string indexer. An unknown column name throws
        /// ArgumentException, and a value that cannot be converted to the column's DataType also
        /// throws. A null row throws NullReferenceException.
        /// </summary>
        internal static void Invoke(System.Data.DataRow row, string columnName, object value) { row[columnName] = value; }
    }
    internal sealed class InstanceHolder172 {
        protected internal static readonly InstanceHolder172 SharedInstance;
    }
    internal sealed class InstanceHolder562 {
        internal static readonly InstanceHolder562 Instance;
    }
    internal sealed class InstanceHolder312 {
        protected internal static readonly InstanceHolder312 SharedInstance;
    }
    internal sealed class InstanceHolder372 {
        protected internal static readonly InstanceHolder372 SharedInstance;
        /// <summary>
        /// Both methods read the same Message property of the result and are interchangeable. A
        /// null result throws NullReferenceException before any property is read.
        /// </summary>
        internal static string Invoke(Talnelia.Viewpoint.Soap.RevisionService.OperationResult result) { return result.Message; }
        internal static string Call(Talnelia.Viewpoint.Soap.RevisionService.OperationResult result) { return result.Message; }
    }
    internal sealed class InstanceHolder77 {
        internal static readonly InstanceHolder77 Instance;
    }
    internal sealed class InstanceHolder0910 {
        protected internal static readonly InstanceHolder0910 SharedInstance;
    }
    internal sealed class InstanceHolder11 {
        internal static readonly InstanceHolder11 Instance;
        /// <summary>
        /// Every overload here forwards to string.Format, so placeholders work as in the framework.
        /// Example: Invoke("{0} of {1}", 3, 10) returns "3 of 10". A placeholder index beyond the
        /// supplied arguments throws FormatException, and a null format throws
        /// ArgumentNullException.
        /// </summary>
        internal static string Invoke(string format, object arg0) { return string.Format(format, arg0); }
        internal static string Invoke(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); }
        /// <summary>
        /// The params form receives the array unchanged. A call such as Invoke(fmt, null) binds
        /// here, since object[] is more specific than object, so args is null and string.Format
        /// throws ArgumentNullException instead of printing an empty value.
        /// </summary>
        internal static string Invoke(string format, params object[] args) { return string.Format(format, args); }
        internal static string Call(string format, object arg0) { return string.Format(format, arg0); }
        internal static string Call(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); }
        internal static string Call(string format, params object[] args) { return string.Format(format, args); }
        /// <summary>
        /// Despite its name, Combine does formatting, not concatenation. Combine("id={0}", 7)
        /// returns "id=7".
        /// </summary>
        internal static string Combine(string format, object arg0) { return string.Format(format, arg0); }
        /// <summary>
        /// string.Concat treats a null argument as an empty string, so Concat(null, "b") returns
        /// "b" and two nulls return an empty string, never null.
        /// </summary>
        internal static string Concat(string first, string second) { return string.Concat(first, second); }
    }
    internal sealed class InstanceHolder162 {
        internal static readonly InstanceHolder162 Instance;
    }
    internal sealed class InstanceHolder152 {
        protected internal static readonly InstanceHolder152 SharedInstance;
    }
    internal sealed class InstanceHolder18 {
        internal static readonly InstanceHolder18 Instance;
    }
    internal sealed class InstanceHolder29 {
        internal static readonly InstanceHolder29 Instance;
        /// <summary>
        /// Color.FromArgb with three components sets alpha to 255, so the color is fully opaque.
        /// Each component must be 0 to 255, and FromArgb(300, 0, 0) throws ArgumentException. Call
        /// and Invoke are identical.
        /// </summary>
        internal static System.Drawing.Color Call(int red, int green, int blue) { return System.Drawing.Color.FromArgb(red, green, blue); }
        internal static System.Drawing.Color Invoke(int red, int green, int blue) { return System.Drawing.Color.FromArgb(red, green, blue); }
    }
    internal sealed class InstanceHolder652 {
        protected internal static readonly InstanceHolder652 SharedInstance;
    }
    internal sealed class InstanceHolder52 {
        internal static readonly InstanceHolder52 Instance;
        /// <summary>
        /// Returns the request's ApiSecret as stored, with no masking or copying at this level, so
        /// the string is a credential and should not be logged by callers.
        /// </summary>
        internal static string Invoke(UploadRequest request) { return request.ApiSecret; }
    }
    internal sealed class InstanceHolder672 {
        /// <summary>
        /// Reads ProjectId straight from the endpoint object, returning whatever that property
        /// yields, null included.
        /// </summary>
        internal static string Invoke(Talnelia._360Sync.WindowsSync.ConfigPublishModelMappingEndPoint endPoint) { return endPoint.ProjectId; }
        protected internal static readonly InstanceHolder672 SharedInstance;
    }
    internal sealed class InstanceHolder792 {
        protected internal static readonly InstanceHolder792 SharedInstance;
    }
    internal sealed class InstanceHolder192 {
        internal static readonly InstanceHolder192 Instance;
    }
    internal sealed class InstanceHolder1052 {
        protected internal static readonly InstanceHolder1052 SharedInstance;
    }
    internal sealed class InstanceHolder74 {
        internal static readonly InstanceHolder74 Instance;
    }
    internal sealed class InstanceHolder622 {
        internal static readonly InstanceHolder622 Instance;
    }
    internal sealed class InstanceHolder03 {
        protected internal static readonly InstanceHolder03 SharedInstance;
    }
    internal sealed class InstanceHolder12 {
        internal static readonly InstanceHolder12 Instance;
    }
    internal sealed class InstanceHolder962 {
        protected internal static readonly InstanceHolder962 SharedInstance;
    }
    internal sealed class InstanceHolder80 {
        internal static readonly InstanceHolder80 Instance;
        protected internal static readonly InstanceHolder80 SharedInstance;
    }
    internal sealed class InstanceHolder702 {
        protected internal static readonly InstanceHolder702 SharedInstance;
    }
    internal sealed class InstanceHolder88 {
        protected internal static readonly InstanceHolder88 SharedInstance;
    }
    internal sealed class InstanceHolder902 {
		/// <summary>
		/// Goes through the IConnectionSettings interface, so the implementing class decides the
		/// value. A null settings reference throws NullReferenceException.
		/// </summary>
		internal static string Invoke(IConnectionSettings settings) { return settings.DataSourceName; }
        protected internal static readonly InstanceHolder902 SharedInstance;
    }
    internal sealed class InstanceHolder852 {
        internal static readonly InstanceHolder852 Instance;
    }
    internal sealed class InstanceHolder722 {
        internal static readonly InstanceHolder722 Instance;
    }
    internal sealed class InstanceHolder1032 {
        internal static readonly InstanceHolder1032 Instance;
    }
    /// <summary>
    /// The Identifier slot is process-wide and writable. It holds null until assigned, and each
    /// assignment replaces the value every other reader sees.
    /// </summary>
    internal sealed class SecurityIdentifierCache {
        internal static System.Security.Principal.SecurityIdentifier Identifier;
    }
    /// <summary>
    /// The Current slot holds one extension reference for the whole process. Readers get null until
    /// code assigns it, and there is no locking around writes.
    /// </summary>
    internal sealed class CurrentValueHolder {
        internal static IIntegrationExtension Current;
    }
    internal sealed class InstanceHolder57 {
        protected internal static readonly InstanceHolder57 SharedInstance;
    }
    /// <summary>
    /// The Share slot caches a single ShareInfo for the process. Like the other writable slots
    /// here, it starts null and the last writer wins.
    /// </summary>
    internal sealed class ShareInfoCache {
        internal static Alphaleonis.Win32.Network.ShareInfo Share;
    }
    internal sealed class InstanceHolder1003 {
        protected internal static readonly InstanceHolder1003 SharedInstance;
    }
    internal sealed class InstanceHolder542 {
        internal static readonly InstanceHolder542 Instance;
    }
    internal sealed class InstanceHolder71 {
        internal static readonly InstanceHolder71 Instance;
    }
    internal sealed class InstanceHolder662 {
        protected internal static readonly InstanceHolder662 SharedInstance;
    }
    internal sealed class InstanceHolder392 {
        internal static readonly InstanceHolder392 Instance;
    }
    internal sealed class InstanceHolder20 {
        internal static readonly InstanceHolder20 Instance;
    }
    internal sealed class InstanceHolder40 {
        protected internal static readonly InstanceHolder40 SharedInstance;
    }
    internal sealed class InstanceHolder10 {
        internal static readonly InstanceHolder10 Instance;
    }
    internal sealed class InstanceHolder63 {
        protected internal static readonly InstanceHolder63 SharedInstance;
    }
    internal sealed class InstanceHolder33 {
        protected internal static readonly InstanceHolder33 SharedInstance;
    }
    internal sealed class InstanceHolder24 {
        /// <summary>
        /// Marshal.WriteByte stores one byte at the exact address given. The caller must own at
        /// least one writable byte of unmanaged memory at ptr, because the runtime cannot check
        /// bounds on a raw pointer.
        /// </summary>
        internal static void Invoke(System.IntPtr ptr, byte value) { System.Runtime.InteropServices.Marshal.WriteByte(ptr, value); }
        internal static readonly InstanceHolder24 Instance;
    }
    internal sealed class InstanceHolder41 {
        internal static readonly InstanceHolder41 Instance;
    }
    internal sealed class InstanceHolder1022 {
        internal static readonly InstanceHolder1022 Instance;
    }
    internal sealed class InstanceHolder0710 {
        internal static readonly InstanceHolder0710 Instance;
    }
    internal sealed class InstanceHolder78 {
        protected internal static readonly InstanceHolder78 SharedInstance;
    }
    internal sealed class InstanceHolder99 {
        internal static readonly InstanceHolder99 Instance;
    }
    internal sealed class InstanceHolder552 {
        /// <summary>
        /// Returns the first tuple element, the property definition, and ignores Item2. A null
        /// tuple throws NullReferenceException.
        /// </summary>
        internal static Autodesk.Connectivity.WebServices.PropDef Invoke(System.Tuple<Autodesk.Connectivity.WebServices.PropDef, object> property) { return property.Item1; }
        protected internal static readonly InstanceHolder552 SharedInstance;
    }
    internal sealed class InstanceHolder86 {
        protected internal static readonly InstanceHolder86 SharedInstance;
        internal static readonly InstanceHolder86 Instance;
    }
    internal sealed class InstanceHolder43 {
        internal static readonly InstanceHolder43 Instance;
    }
    internal sealed class InstanceHolder942 {
        protected internal static readonly InstanceHolder942 SharedInstance;
    }
    internal sealed class InstanceHolder1042 {
        protected internal static readonly InstanceHolder1042 SharedInstance;
    }
    internal sealed class InstanceHolder482 {
        internal static readonly InstanceHolder482 Instance;
    }
    internal sealed class InstanceHolder45 {
        internal static readonly InstanceHolder45 Instance;
    }
    internal sealed class InstanceHolder97 {
        internal static readonly InstanceHolder97 Instance;
    }
    internal sealed class InstanceHolder35 {
        internal static readonly InstanceHolder35 Instance;
    }
    internal sealed class InstanceHolder422 {
        internal static readonly InstanceHolder422 Instance;
    }
    internal sealed class InstanceHolder98 {
        /// <summary>
        /// The pointer is taken by ref but only read, so the caller's variable is left unchanged.
        /// ToInt64 widens the address to 64 bits, so the result is the same whether the process is
        /// 32-bit or 64-bit.
        /// </summary>
        internal static long Invoke(ref System.IntPtr ptr) { return ptr.ToInt64(); }
        internal static readonly InstanceHolder98 Instance;
    }
    internal sealed class InstanceHolder1092 {
        internal static readonly InstanceHolder1092 Instance;
    }
    internal sealed class InstanceHolder1083 {
        internal static readonly InstanceHolder1083 Instance;
    }
    internal sealed class InstanceHolder602 {
        protected internal static readonly InstanceHolder602 SharedInstance;
    }
    internal sealed class InstanceHolder532 {
        internal static readonly InstanceHolder532 Instance;
    }
    internal sealed class InstanceHolder832 {
        protected internal static readonly InstanceHolder832 SharedInstance;
        /// <summary>
        /// TreeNode.Tag is whatever object was stored on the node, or null if none was set, so
        /// callers cast and check for null themselves.
        /// </summary>
        internal static object Call(System.Windows.Forms.TreeNode node) { return node.Tag; }
        internal static readonly InstanceHolder832 Instance;
    }
    internal sealed class InstanceHolder68 {
        internal static readonly InstanceHolder68 Instance;
    }
    internal sealed class InstanceHolder36 {
        protected internal static readonly InstanceHolder36 SharedInstance;
    }
    internal sealed class InstanceHolder75 {
        /// <summary>
        /// Always returns this fixed message, so every caller reporting a length below zero gets
        /// identical text.
        /// </summary>
        internal static string Invoke() { return "Negative length not allowed."; }
        internal static readonly InstanceHolder75 Instance;
    }
    internal sealed class InstanceHolder512 {
        internal static readonly InstanceHolder512 Instance;
    }
    internal sealed class InstanceHolder76 {
        protected internal static readonly InstanceHolder76 SharedInstance;
    }
    internal sealed class InstanceHolder822 {
        internal static readonly InstanceHolder822 Instance;
    }
    internal sealed class InstanceHolder81 {
        protected internal static readonly InstanceHolder81 SharedInstance;
        /// <summary>
        /// Sets ParentID on the query-list request to the given Guid. A Guid is a value type, so
        /// Guid.Empty is a possible input and is passed through as is.
        /// </summary>
        internal static void Apply(FourProjectsAPI.QueryListService.QueryListRequestInfo request, System.Guid value) { request.ParentID = value; }
    }
    internal sealed class InstanceHolder14 {
        internal static readonly InstanceHolder14 Instance;
    }
    internal sealed class InstanceHolder84 {
        internal static readonly InstanceHolder84 Instance;
        /// <summary>
        /// This four-argument constructor describes a single-item Replace at the given index. The
        /// framework throws ArgumentException if action is anything other than Replace.
        /// </summary>
        internal static System.Collections.Specialized.NotifyCollectionChangedEventArgs Create(System.Collections.Specialized.NotifyCollectionChangedAction action, object newItem, object oldItem, int index) { return new System.Collections.Specialized.NotifyCollectionChangedEventArgs(action, newItem, oldItem, index); }
    }
    internal sealed class InstanceHolder272 {
        internal static readonly InstanceHolder272 Instance;
    }
    internal sealed class InstanceHolder492 {
        internal static readonly InstanceHolder492 Instance;
    }
    internal sealed class InstanceHolder922 {
        protected internal static readonly InstanceHolder922 SharedInstance;
        /// <summary>
        /// Setting SelectedValue asks the list control to select the item whose value, taken
        /// through its ValueMember, matches the given object. The control raises its
        /// selection-changed events as a result.
        /// </summary>
        internal static void Call(System.Windows.Forms.ListControl control, object value) { control.SelectedValue = value; }
    }
    internal sealed class InstanceHolder872 {
        internal static readonly InstanceHolder872 Instance;
    }
    internal sealed class InstanceHolder642 {
        protected internal static readonly InstanceHolder642 SharedInstance;
    }
    internal sealed class InstanceHolder25 {
        protected internal static readonly InstanceHolder25 SharedInstance;
        /// <summary>
        /// Returns the ApiKey of the login request through its interface. A null credentials
        /// reference throws NullReferenceException.
        /// </summary>
        internal static string Call(ILoginRequest credentials) { return credentials.ApiKey; }
    }
    internal sealed class InstanceHolder26 {
        internal static readonly InstanceHolder26 Instance;
    }
    internal sealed class InstanceHolder282 {
        internal static readonly InstanceHolder282 Instance;
    }
    internal sealed class InstanceHolder30 {
        protected internal static readonly InstanceHolder30 SharedInstance;
    }
    internal sealed class InstanceHolder34 {
        protected internal static readonly InstanceHolder34 SharedInstance;
    }
    internal sealed class InstanceHolder38 {
        protected internal static readonly InstanceHolder38 SharedInstance;
    }
    internal sealed class InstanceHolder502 {
        internal static readonly InstanceHolder502 Instance;
        /// <summary>
        /// Returns the client's Password SecureString reference without copying it at this level,
        /// so disposing the result may affect the client if the property hands out its own
        /// instance.
        /// </summary>
        internal static System.Security.SecureString Invoke(ProjectsClient client) { return client.Password; }
    }
    internal sealed class InstanceHolder69 {
        internal static readonly InstanceHolder69 Instance;
    }
    internal sealed class InstanceHolder89 {
        /// <summary>
        /// Returns the behavior array held by the configuration object. It may be null or empty,
        /// depending on what the web service populated, so callers check before indexing.
        /// </summary>
        internal static Autodesk.Connectivity.WebServices.Bhv[] Invoke(Autodesk.Connectivity.WebServices.BhvCfg config) { return config.BhvArray; }
        protected internal static readonly InstanceHolder89 SharedInstance;
    }
    internal sealed class InstanceHolder91 {
        protected internal static readonly InstanceHolder91 SharedInstance;
    }
    internal sealed class InstanceHolder95 {
        internal static readonly InstanceHolder95 Instance;
    }
    internal sealed class InstanceHolder1013 {
        protected internal static readonly InstanceHolder1013 SharedInstance;
    }
    internal sealed class InstanceHolder1062 {
        protected internal static readonly InstanceHolder1062 SharedInstance;
    }
}
