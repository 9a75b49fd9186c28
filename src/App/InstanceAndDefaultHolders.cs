/*
 * Groups many small sealed holder classes in one namespace, most of which declare only a static
 * readonly self-typed field named Instance or Default, or both. No initializer or static
 * constructor gives these fields a value, so by the language rules each reads as null. Some
 * holders also carry static one-line helpers that read a property, set one, or call a single
 * framework method, so a caller can reach that operation through a named static method. Three
 * holders instead expose writable static fields that any code can replace at any time. One COM
 * interface declaration in the middle describes a dual trigger object for interop.
 */
namespace App
{
	internal sealed class InstanceHolder0110
	{
		/// <summary>
		/// Returns the current element count. A null list throws NullReferenceException rather than
		/// yielding zero.
		/// </summary>
		internal static int Invoke<T>(System.Collections.Generic.List<T> list) { return list.Count; }
		protected internal static readonly InstanceHolder0110 Instance;
	}
	internal sealed class DefaultHolder02
	{
		internal static readonly DefaultHolder02 Default;
	}
	internal sealed class DefaultHolder03
	{
		internal static readonly DefaultHolder03 Default;
	}
	internal sealed class InstanceHolder0410
	{
		protected internal static readonly InstanceHolder0410 Instance;
	}
	internal sealed class InstanceHolder0510
	{
		/// <summary>
		/// Assigns the destination object to the access object. Any validation or side effects come
		/// from that property's setter, not from this helper.
		/// </summary>
		internal static void Invoke(Talnelia._360Sync.WindowsSync.FileSync.FileSystemAccess access, IIntegrationExtension destination) { access.Destination = destination; }
		protected internal static readonly InstanceHolder0510 Instance;
	}
	internal sealed class InstanceHolder0611
	{
		/// <summary>
		/// Type.Name gives only the simple name, without namespace or declaring type. A generic
		/// type keeps its arity suffix, so List&lt;int&gt; yields "List`1".
		/// </summary>
		internal static string Invoke(System.Type type) { return type.Name; }
		protected internal static readonly InstanceHolder0611 Instance;
	}
	internal sealed class InstanceHolder0711
	{
		protected internal static readonly InstanceHolder0711 Instance;
	}
	/// <summary>
	/// Declares a COM interface that the runtime reaches through an existing COM object instead of
	/// implementing it in managed code. For a ComImport interface, the order of members fixes the
	/// vtable slots, so reordering or inserting members would make calls land on the wrong native
	/// method.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImport()]
	[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[global::System.Security.SuppressUnmanagedCodeSecurity()]
	[global::System.Runtime.InteropServices.Guid("D45B0167-9653-4EEF-B94F-0732CA7AF251")]
	internal interface ITrigger2 : ITrigger3
	{
		/// <summary>
		/// Read-only trigger kind, with no setter declared.
		/// </summary>
		global::Microsoft.Win32.TaskScheduler.TaskTriggerType Type
		{
			get;
		}
		string Id
		{
			// Strings in this interface are marshalled as BSTR in both directions. The In
			// attribute on each setter marks the value as passed only into the COM object.
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get; 
			[param: global::System.Runtime.InteropServices.In()]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Object-valued properties are marshalled as interface pointers, so the value crosses as
		/// the COM object itself rather than as a copied structure.
		/// </summary>
		ITextSettings Repetition
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get; 
			[param: global::System.Runtime.InteropServices.In()]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		string ExecutionTimeLimit
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get; 
			[param: global::System.Runtime.InteropServices.In()]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		string StartBoundary
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get; 
			[param: global::System.Runtime.InteropServices.In()]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		string EndBoundary
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get; 
			[param: global::System.Runtime.InteropServices.In()]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// This bool has no MarshalAs attribute, so COM interop applies its default VARIANT_BOOL
		/// marshalling.
		/// </summary>
		bool Enabled
		{
			get;
			[param: global::System.Runtime.InteropServices.In()]
			set;
		}
		string Description
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get; 
			[param: global::System.Runtime.InteropServices.In()]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		string Title
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get; 
			[param: global::System.Runtime.InteropServices.In()]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// The settings collection follows the same interface-pointer marshalling as Repetition
		/// above.
		/// </summary>
		IComCollection Settings
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get; 
			[param: global::System.Runtime.InteropServices.In()]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
	}
	internal sealed class InstanceHolder0810
	{
		protected internal static readonly InstanceHolder0810 Instance;
	}
	internal sealed class InstanceHolder0911
	{
		protected internal static readonly InstanceHolder0911 Instance;
	}
	internal sealed class InstanceHolder1010
	{
		internal static string Invoke(Talnelia.Asite.Dto.Document.AsiteDocument document) { return document.RevisionId; }
		protected internal static readonly InstanceHolder1010 Instance;
	}
	internal sealed class InstanceHolder1110
	{
		protected internal static readonly InstanceHolder1110 Instance;
	}
	internal sealed class InstanceHolder1210
	{
		protected internal static readonly InstanceHolder1210 Instance;
	}
	internal sealed class DefaultHolder13
	{
		internal static readonly DefaultHolder13 Default;
	}
	internal sealed class InstanceHolder142
	{
		protected internal static readonly InstanceHolder142 Instance;
	}
	internal sealed class DefaultHolder15
	{
		internal static readonly DefaultHolder15 Default;
	}
	internal sealed class TableHolder2
	{
		/// <summary>
		/// Writable, not readonly, so any code in the assembly can replace the shared table.
		/// Readers see whatever was assigned last, and the language default is null.
		/// </summary>
		internal static System.Data.DataTable Table;
	}
	internal sealed class DefaultHolder16
	{
		internal static readonly DefaultHolder16 Default;
	}
	internal sealed class HolderBoth17
	{
		/// <summary>
		/// Declares both the Instance and the Default field, each typed as this holder.
		/// </summary>
		protected internal static readonly HolderBoth17 Instance;
		internal static readonly HolderBoth17 Default;
	}
	internal sealed class InstanceHolder182
	{
		protected internal static readonly InstanceHolder182 Instance;
	}
	internal sealed class HolderBoth19
	{
		protected internal static readonly HolderBoth19 Instance;
		internal static readonly HolderBoth19 Default;
	}
	internal sealed class HolderBoth20
	{
		/// <summary>
		/// Performs an ordinal replacement of every occurrence, so "a-b-c" with "-" and "/" gives
		/// "a/b/c". A null oldValue throws ArgumentNullException and an empty one throws
		/// ArgumentException. A null newValue removes the matches.
		/// </summary>
		internal static string Invoke(string value, string oldValue, string newValue) { return value.Replace(oldValue, newValue); }
		/// <summary>
		/// Identical to Invoke and gives the same result for the same arguments.
		/// </summary>
		internal static string Call(string value, string oldValue, string newValue) { return value.Replace(oldValue, newValue); }
		/// <summary>
		/// A third identical form of the same replacement.
		/// </summary>
		internal static string Execute(string value, string oldValue, string newValue) { return value.Replace(oldValue, newValue); }
		protected internal static readonly HolderBoth20 Instance;
		internal static readonly HolderBoth20 Default;
	}
	internal sealed class InstanceHolder212
	{
		protected internal static readonly InstanceHolder212 Instance;
	}
	internal sealed class InstanceHolder222
	{
		protected internal static readonly InstanceHolder222 Instance;
	}
	internal sealed class DefaultHolder23
	{
		internal static readonly DefaultHolder23 Default;
	}
	internal sealed class DefaultHolder24
	{
		internal static readonly DefaultHolder24 Default;
	}
	internal sealed class DefaultHolder25
	{
		/// <summary>
		/// Requires a public parameterless constructor and otherwise throws MissingMethodException.
		/// For a value type it returns the boxed default value.
		/// </summary>
		internal static object Call(System.Type type) { return System.Activator.CreateInstance(type); }
		internal static readonly DefaultHolder25 Default;
	}
	internal sealed class DefaultHolder26
	{
		internal static readonly DefaultHolder26 Default;
	}
	internal sealed class DefaultHolder27
	{
		internal static readonly DefaultHolder27 Default;
	}
	internal sealed class DefaultHolder28
	{
		internal static readonly DefaultHolder28 Default;
		/// <summary>
		/// Returns false, rather than throwing, for a null, empty or malformed path, for a path the
		/// caller may not read, and for a path that names a file rather than a directory.
		/// </summary>
		internal static bool Invoke(string path) { return System.IO.Directory.Exists(path); }
	}
	internal sealed class InstanceHolder292
	{
		protected internal static readonly InstanceHolder292 Instance;
	}
	internal sealed class HolderBoth30
	{
		/// <summary>
		/// Setting the form's icon takes effect on the title bar and taskbar through the Windows
		/// Forms property.
		/// </summary>
		internal static void Invoke(System.Windows.Forms.Form form, System.Drawing.Icon icon) { form.Icon = icon; }
		protected internal static readonly HolderBoth30 Instance;
		internal static readonly HolderBoth30 Default;
	}
	internal sealed class DefaultHolder31
	{
		/// <summary>
		/// Reads four bytes at the given address in native byte order. An invalid or freed pointer
		/// can raise an access violation instead of a managed exception.
		/// </summary>
		internal static int Invoke(System.IntPtr ptr) { return System.Runtime.InteropServices.Marshal.ReadInt32(ptr); }
		internal static readonly DefaultHolder31 Default;
	}
	internal sealed class DefaultHolder32
	{
		internal static readonly DefaultHolder32 Default;
	}
	internal sealed class DefaultHolder33
	{
		/// <summary>
		/// Returns a new, default-initialized upload properties object on every call, so callers
		/// never share one instance.
		/// </summary>
		internal static Talnelia.Asite.Dto.Document.DocumentUploadPropertiesDto Invoke() { return new Talnelia.Asite.Dto.Document.DocumentUploadPropertiesDto(); }
		internal static readonly DefaultHolder33 Default;
	}
	internal sealed class InstanceHolder342
	{
		protected internal static readonly InstanceHolder342 Instance;
		/// <summary>
		/// Appends the item at the end of the list, which grows its capacity as needed. A null list
		/// throws.
		/// </summary>
		internal static void Add<T>(System.Collections.Generic.List<T> list, T item) { list.Add(item); }
	}
	internal sealed class DefaultHolder35
	{
		internal static readonly DefaultHolder35 Default;
	}
	internal sealed class InstanceHolder362
	{
		protected internal static readonly InstanceHolder362 Instance;
	}
	internal sealed class InstanceHolder373
	{
		protected internal static readonly InstanceHolder373 Instance;
	}
	internal sealed class DefaultHolder38
	{
		internal static readonly DefaultHolder38 Default;
	}
	internal sealed class DefaultHolder39
	{
		/// <summary>
		/// Returns the current time with Kind set to Utc. Each call reads the clock again, so two
		/// calls in a row can differ.
		/// </summary>
		internal static System.DateTime Invoke() { return System.DateTime.UtcNow; }
		/// <summary>
		/// Same as Invoke. The two calls take separate clock readings.
		/// </summary>
		internal static System.DateTime Call() { return System.DateTime.UtcNow; }
		internal static readonly DefaultHolder39 Default;
	}
	internal sealed class DefaultHolder40
	{
		internal static readonly DefaultHolder40 Default;
	}
	internal sealed class InstanceHolder412
	{
		/// <summary>
		/// Calls the predicate with the signed and plain activation objects and passes its answer
		/// straight back. A null predicate throws NullReferenceException.
		/// </summary>
		internal static bool Invoke(System.Func<SignedActivation, Activation, bool> predicate, SignedActivation signed, Activation activation) { return predicate(signed, activation); }
		protected internal static readonly InstanceHolder412 Instance;
	}
	internal sealed class DefaultHolder42
	{
		internal static readonly DefaultHolder42 Default;
		/// <summary>
		/// Sets the requested response format on the upload request. The string is stored as given,
		/// with no check in this helper.
		/// </summary>
		internal static void Invoke(FileUploadRequest2 request, string value) { request.ResponseFormat = value; }
	}
	internal sealed class FileIterationHolder
	{
		/// <summary>
		/// Writable static field shared across the assembly. Readers get the last iteration
		/// assigned, or null if none has been.
		/// </summary>
		internal static Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.FileIteration Iteration;
	}
	internal sealed class DefaultHolder43
	{
		internal static readonly DefaultHolder43 Default;
	}
	internal sealed class InstanceHolder442
	{
		protected internal static readonly InstanceHolder442 Instance;
	}
	internal sealed class ClientHolder2
	{
		/// <summary>
		/// Another writable static slot, holding a file collection.
		/// </summary>
		internal static FileCollection2 Client;
	}
	internal sealed class InstanceHolder452
	{
		/// <summary>
		/// Stores the whole 64-bit value at once and replaces any earlier value rather than merging
		/// with it.
		/// </summary>
		internal static void Invoke(Talnelia._360Sync.Platform.ApplicationSettings settings, ulong value) { settings.DisabledDataSources = value; }
		protected internal static readonly InstanceHolder452 Instance;
	}
	internal sealed class ProviderHolder2
	{
		/// <summary>
		/// Writable static slot holding the impersonation identity object.
		/// </summary>
		internal static ImpersonationIdentity Provider;
	}
	internal sealed class InstanceHolder46
	{
		protected internal static readonly InstanceHolder46 Instance;
	}
	internal sealed class DefaultHolder47
	{
		internal static readonly DefaultHolder47 Default;
	}
	internal sealed class InstanceHolder483
	{
		protected internal static readonly InstanceHolder483 Instance;
		/// <summary>
		/// Marks the column read-only or writable. Once it is read-only, assigning a value to that
		/// column of an existing row throws ReadOnlyException.
		/// </summary>
		internal static void Invoke(System.Data.DataColumn column, bool readOnly) { column.ReadOnly = readOnly; }
	}
	internal sealed class InstanceHolder493
	{
		protected internal static readonly InstanceHolder493 Instance;
	}
	internal sealed class InstanceHolder503
	{
		protected internal static readonly InstanceHolder503 Instance;
	}
	internal sealed class InstanceHolder513
	{
		protected internal static readonly InstanceHolder513 Instance;
	}
	internal sealed class InstanceHolder522
	{
		protected internal static readonly InstanceHolder522 Instance;
	}
	internal sealed class InstanceHolder533
	{
		protected internal static readonly InstanceHolder533 Instance;
	}
	internal sealed class InstanceHolder543
	{
		/// <summary>
		/// Attaches the activation request to the registration details through the SyncData
		/// property.
		/// </summary>
		internal static void Invoke(RegistrationDetails details, ProductActivationRequest request) { details.SyncData = request; }
		protected internal static readonly InstanceHolder543 Instance;
	}
	internal sealed class DefaultHolder55
	{
		/// <summary>
		/// Strips the directories and only the last extension, so "C:\docs\report.v2.pdf" gives
		/// "report.v2". A null path returns null.
		/// </summary>
		internal static string Invoke(string path) { return System.IO.Path.GetFileNameWithoutExtension(path); }
		/// <summary>
		/// Same as Invoke.
		/// </summary>
		internal static string Call(string path) { return System.IO.Path.GetFileNameWithoutExtension(path); }
		internal static readonly DefaultHolder55 Default;
	}
	internal sealed class InstanceHolder563
	{
		/// <summary>
		/// Returns the account name of the Windows identity, usually in domain-backslash-user form.
		/// </summary>
		internal static string Execute(System.Security.Principal.WindowsIdentity identity) { return identity.Name; }
		protected internal static readonly InstanceHolder563 Instance;
	}
	internal sealed class DefaultHolder57
	{
		internal static readonly DefaultHolder57 Default;
	}
	internal sealed class InstanceHolder582
	{
		protected internal static readonly InstanceHolder582 Instance;
		/// <summary>
		/// Commits every pending row change. Added and modified rows become Unchanged and deleted
		/// rows are removed, so a later GetChanges finds nothing. Call this only after the changes
		/// have been saved.
		/// </summary>
		internal static void Invoke(System.Data.DataTable table) { table.AcceptChanges(); }
	}
	internal sealed class InstanceHolder592
	{
		protected internal static readonly InstanceHolder592 Instance;
		/// <summary>
		/// Replaces the folder's child list with the list passed in.
		/// </summary>
		internal static void Invoke(Folder2 folder, System.Collections.Generic.List<Folder2> folders) { folder.ChildFolders = folders; }
	}
	internal sealed class DefaultHolder60
	{
		internal static readonly DefaultHolder60 Default;
		/// <summary>
		/// Takes the pair by reference so the struct is not copied for the call, and returns only
		/// its value.
		/// </summary>
		internal static Hub Invoke(ref System.Collections.Generic.KeyValuePair<string, Hub> pair) { return pair.Value; }
	}
	internal sealed class InstanceHolder613
	{
		protected internal static readonly InstanceHolder613 Instance;
	}
	internal sealed class InstanceHolder623
	{
		protected internal static readonly InstanceHolder623 Instance;
	}
	internal sealed class DefaultHolder63
	{
		internal static readonly DefaultHolder63 Default;
	}
	internal sealed class InstanceHolder643
	{
		protected internal static readonly InstanceHolder643 Instance;
	}
	internal sealed class DefaultHolder65
	{
		internal static readonly DefaultHolder65 Default;
	}
	internal sealed class EnumeratorHolder
	{
		/// <summary>
		/// Writable static enumerator shared by all readers. Advancing it from one place moves its
		/// position for every other user.
		/// </summary>
		internal static System.Collections.Generic.IEnumerator<VaultFile> Enumerator;
	}
	internal sealed class InstanceHolder663
	{
		protected internal static readonly InstanceHolder663 Instance;
	}
	internal sealed class DefaultHolder67
	{
		internal static readonly DefaultHolder67 Default;
	}
	internal sealed class HolderBoth68
	{
		/// <summary>
		/// Reads the size in bytes. A missing file throws FileNotFoundException, and the value
		/// reflects the last refresh of the FileInfo, not necessarily the file's current state.
		/// </summary>
		internal static long Invoke(System.IO.FileInfo info) { return info.Length; }
		/// <summary>
		/// Same as Invoke.
		/// </summary>
		internal static long Call(System.IO.FileInfo info) { return info.Length; }
		internal static readonly HolderBoth68 Default;
		protected internal static readonly HolderBoth68 Instance;
	}
	internal sealed class DefaultHolder69
	{
		/// <summary>
		/// Returns a new separator item on each call. A ToolStrip item can sit on only one strip at
		/// a time, so each menu needs its own instance.
		/// </summary>
		internal static System.Windows.Forms.ToolStripSeparator Call() { return new System.Windows.Forms.ToolStripSeparator(); }
		internal static readonly DefaultHolder69 Default;
	}
	internal sealed class DefaultHolder70
	{
		internal static readonly DefaultHolder70 Default;
	}
	internal sealed class DefaultHolder71
	{
		internal static readonly DefaultHolder71 Default;
	}
	internal sealed class DefaultHolder72
	{
		internal static readonly DefaultHolder72 Default;
		/// <summary>
		/// Builds a new connection from the connection object and user id on every call.
		/// </summary>
		internal static Talnelia._360Sync.Platform.Extension.IntegrationConnection Invoke(object connection, string userId) { return new Talnelia._360Sync.Platform.Extension.IntegrationConnection(connection, userId); }
		/// <summary>
		/// Call, Create and ToConnection do exactly the same as Invoke.
		/// </summary>
		internal static Talnelia._360Sync.Platform.Extension.IntegrationConnection Call(object connection, string userId) { return new Talnelia._360Sync.Platform.Extension.IntegrationConnection(connection, userId); }
		internal static Talnelia._360Sync.Platform.Extension.IntegrationConnection Create(object connection, string userId) { return new Talnelia._360Sync.Platform.Extension.IntegrationConnection(connection, userId); }
		internal static Talnelia._360Sync.Platform.Extension.IntegrationConnection ToConnection(object connection, string userId) { return new Talnelia._360Sync.Platform.Extension.IntegrationConnection(connection, userId); }
	}
	internal sealed class DefaultHolder73
	{
		internal static readonly DefaultHolder73 Default;
	}
	internal sealed class DefaultHolder74
	{
		internal static readonly DefaultHolder74 Default;
	}
	internal sealed class DefaultHolder75
	{
		internal static readonly DefaultHolder75 Default;
		/// <summary>
		/// Returns a fresh, default-constructed operation result on every call.
		/// </summary>
		internal static Talnelia.Viewpoint.Soap.RevisionService.OperationResult Invoke() { return new Talnelia.Viewpoint.Soap.RevisionService.OperationResult(); }
	}
	internal sealed class HolderBoth76
	{
		internal static readonly HolderBoth76 Default;
		protected internal static readonly HolderBoth76 Instance;
	}
	internal sealed class DefaultHolder77
	{
		internal static readonly DefaultHolder77 Default;
	}
	internal sealed class DefaultHolder78
	{
		internal static readonly DefaultHolder78 Default;
	}
	internal sealed class InstanceHolder793
	{
		/// <summary>
		/// Returns the log deletion settings object held by the application settings.
		/// </summary>
		internal static Talnelia._360Sync.Platform.LogFileDeletionSettings Invoke(Talnelia._360Sync.Platform.ApplicationSettings settings) { return settings.LogDeletion; }
		protected internal static readonly InstanceHolder793 Instance;
	}
	internal sealed class DefaultHolder80
	{
		internal static readonly DefaultHolder80 Default;
	}
	internal sealed class DefaultHolder81
	{
		internal static readonly DefaultHolder81 Default;
	}
	internal sealed class DefaultHolder82
	{
		internal static readonly DefaultHolder82 Default;
	}
	internal sealed class DefaultHolder83
	{
		internal static readonly DefaultHolder83 Default;
	}
	internal sealed class InstanceHolder842
	{
		protected internal static readonly InstanceHolder842 Instance;
	}
	internal sealed class InstanceHolder853
	{
		protected internal static readonly InstanceHolder853 Instance;
	}
	internal sealed class DefaultHolder86
	{
		internal static readonly DefaultHolder86 Default;
	}
	internal sealed class InstanceHolder873
	{
		protected internal static readonly InstanceHolder873 Instance;
	}
	internal sealed class InstanceHolder882
	{
		protected internal static readonly InstanceHolder882 Instance;
	}
	internal sealed class DefaultHolder89
	{
		internal static readonly DefaultHolder89 Default;
		/// <summary>
		/// Returns the source's DataSource property, whose type is the Requirements type of the
		/// integration extensions.
		/// </summary>
		internal static Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements Invoke(IIntegrationSource source) { return source.DataSource; }
	}
	internal sealed class DefaultHolder90
	{
		internal static readonly DefaultHolder90 Default;
	}
	internal sealed class InstanceHolder912
	{
		protected internal static readonly InstanceHolder912 Instance;
	}
	internal sealed class DefaultHolder92
	{
		internal static readonly DefaultHolder92 Default;
	}
	internal sealed class DefaultHolder93
	{
		/// <summary>
		/// Returns the logger exposed by the integration instance.
		/// </summary>
		internal static Talnelia.Util.Logging.Logger Invoke(IntegrationBase integration) { return integration.Log; }
		internal static readonly DefaultHolder93 Default;
	}
	internal sealed class InstanceHolder943
	{
		protected internal static readonly InstanceHolder943 Instance;
	}
	internal sealed class DefaultHolder95
	{
		internal static readonly DefaultHolder95 Default;
	}
	internal sealed class InstanceHolder963
	{
		protected internal static readonly InstanceHolder963 Instance;
	}
	internal sealed class DefaultHolder97
	{
		internal static readonly DefaultHolder97 Default;
	}
	internal sealed class InstanceHolder982
	{
		protected internal static readonly InstanceHolder982 Instance;
	}
	internal sealed class InstanceHolder992
	{
		protected internal static readonly InstanceHolder992 Instance;
	}
	internal sealed class InstanceHolder1005
	{
		protected internal static readonly InstanceHolder1005 Instance;
		/// <summary>
		/// Reads the target folder identifier string from the upload request.
		/// </summary>
		internal static string Get(IFileUploadRequest request) { return request.GlueTargetFolderGuid; }
	}
	internal sealed class DefaultHolder101
	{
		internal static readonly DefaultHolder101 Default;
	}
	internal sealed class DefaultHolder102
	{
		internal static readonly DefaultHolder102 Default;
	}
	internal sealed class DefaultHolder103
	{
		internal static readonly DefaultHolder103 Default;
	}
	internal sealed class DefaultHolder104
	{
		internal static readonly DefaultHolder104 Default;
	}
	internal sealed class DefaultHolder105
	{
		internal static readonly DefaultHolder105 Default;
	}
	internal sealed class InstanceHolder1063
	{
		/// <summary>
		/// Adds the file under the given key. A key already present throws ArgumentException, and a
		/// null key throws ArgumentNullException, so callers must check for duplicates first.
		/// </summary>
		internal static void Invoke(System.Collections.Generic.Dictionary<string, Autodesk.Connectivity.WebServices.File> files, string key, Autodesk.Connectivity.WebServices.File file) { files.Add(key, file); }
		protected internal static readonly InstanceHolder1063 Instance;
	}
	internal sealed class InstanceHolder1073
	{
		protected internal static readonly InstanceHolder1073 Instance;
	}
	internal sealed class DefaultHolder108
	{
		internal static readonly DefaultHolder108 Default;
	}
	internal sealed class HolderBoth109
	{
		internal static readonly HolderBoth109 Default;
		protected internal static readonly HolderBoth109 Instance;
	}
	internal sealed class HolderBoth110
	{
		protected internal static readonly HolderBoth110 Instance;
		internal static readonly HolderBoth110 Default;
	}
	internal sealed class InstanceHolder1113
	{
		/// <summary>
		/// Returns the folder array held by the wrapper, not a copy built by this helper.
		/// </summary>
		internal static Autodesk.Connectivity.WebServices.Folder[] Invoke(Autodesk.Connectivity.WebServices.FolderArray array) { return array.Folders; }
		protected internal static readonly InstanceHolder1113 Instance;
	}
	internal sealed class InstanceHolder1123
	{
		protected internal static readonly InstanceHolder1123 Instance;
	}
	internal sealed class InstanceHolder1133
	{
		protected internal static readonly InstanceHolder1133 Instance;
	}
	internal sealed class DefaultHolder114
	{
		internal static readonly DefaultHolder114 Default;
	}
	internal sealed class InstanceHolder1154
	{
		protected internal static readonly InstanceHolder1154 Instance;
	}
	internal sealed class InstanceHolder1164
	{
		protected internal static readonly InstanceHolder1164 Instance;
	}
	internal sealed class InstanceHolder1174
	{
		protected internal static readonly InstanceHolder1174 Instance;
	}
	internal sealed class DefaultHolder118
	{
		internal static readonly DefaultHolder118 Default;
	}
}
