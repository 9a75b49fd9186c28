/*
 * Gives short static wrappers, each doing one member access or call on a library or application
 * object: string comparison and formatting, enumerator steps, property reads and writes, colors,
 * cursors and the machine name. Most classes also hold one or two static readonly instances of
 * themselves, built once when the type is first initialized. The only mutable shared state is the
 * static slots for a log stream, a char buffer and a web request, which start null and are
 * assigned by callers. None of the classes read each other's state, so their own calls need no
 * order. The one pairing is that a caller must advance an enumerator through ConstantHolder1272
 * before it reads Current through ConstantHolder39 or ConstantHolder43. The file also declares
 * IConnectivityInfo, a COM interface whose member order must match the vtable layout of the native
 * object that implements it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace App
{
    internal sealed class ConstantHolder08
    {
		/// <summary>
		/// The runtime's type initializer runs this field initializer once, before the field is
		/// first read. The class has no explicit constructor, so it still has the implicit public
		/// one, and other instances can exist besides this one.
		/// </summary>
		internal static readonly ConstantHolder08
			Instance = new ConstantHolder08();
	}

    internal sealed class ConstantHolder01 {
		internal static readonly ConstantHolder01
			Instance = new ConstantHolder01();
	}
    internal sealed class ConstantHolder02 {
		internal static readonly ConstantHolder02
			Instance = new ConstantHolder02();
	}
    internal sealed class ConstantHolder03 {
		internal static readonly ConstantHolder03
			Instance = new ConstantHolder03();
	}
    internal sealed class ConstantHolder04 {
		/// <summary>
		/// string.Compare uses the current culture, so results can change with the thread's
		/// culture. A null string counts as less than any non-null string, and two nulls count as
		/// equal, so Matches(null, null, false) returns true. Matches("abc", "ABC", true) returns
		/// true, and with ignoreCase false it returns false.
		/// </summary>
		internal static bool Matches(string a, string b, bool ignoreCase) { return string.Compare(a, b, ignoreCase) == 0; }
		/// <summary>
		/// Has the same body as Matches, so a call to either gives the same result for the same
		/// arguments.
		/// </summary>
		internal static bool Invoke(string a, string b, bool ignoreCase) { return string.Compare(a, b, ignoreCase) == 0; }
		internal static readonly ConstantHolder04
			Instance = new ConstantHolder04();
	}
    internal sealed class ConstantHolder05 {
		/// <summary>
		/// The class is sealed and cannot be derived from, so the protected part of protected
		/// internal grants nothing more; this field has the same reach as an internal one.
		/// </summary>
		protected internal static readonly ConstantHolder05
			Shared = new ConstantHolder05();
	}
    internal sealed class ConstantHolder06 {
		/// <summary>
		/// Passes the ids array to the service unchanged and returns the service's result. A null
		/// service throws NullReferenceException here, before any call is made.
		/// </summary>
		internal static Autodesk.Connectivity.WebServices.CustEnt[] Invoke(Autodesk.Connectivity.WebServices.CustomEntityService service, long[] ids) { return service.GetCustomEntitiesByIds(ids); }
		protected internal static readonly ConstantHolder06
			Shared = new ConstantHolder06();
	}
    internal sealed class ConstantHolder07 {
		internal static readonly ConstantHolder07
			Instance = new ConstantHolder07();
	}
    internal sealed class ConstantHolder09 {
		protected internal static readonly ConstantHolder09
			Shared = new ConstantHolder09();
		/// <summary>
		/// Reads FileFullPath through the IFileUploadRequest interface, so it works with any
		/// implementation of it. Run below has the same body and returns the same value.
		/// </summary>
		internal static string Get(IFileUploadRequest request) { return request.FileFullPath; }
		internal static string Run(IFileUploadRequest request) { return request.FileFullPath; }
	}
    internal sealed class ConstantHolder10 {
		protected internal static readonly ConstantHolder10
			Shared = new ConstantHolder10();
	}
    internal sealed class ConstantHolder11 {
		internal static readonly ConstantHolder11
			Instance = new ConstantHolder11();
	}
    internal sealed class ConstantHolder12 {
		internal static readonly ConstantHolder12
			Instance = new ConstantHolder12();
	}
	
    internal sealed class ConstantHolder1232 {
		internal static readonly ConstantHolder1232
			Instance = new ConstantHolder1232();
		/// <summary>
		/// Color.Gold is a named known color, so Call and GetColor return Color values that compare
		/// equal.
		/// </summary>
		internal static System.Drawing.Color Call() { return System.Drawing.Color.Gold; }
		internal static System.Drawing.Color GetColor() { return System.Drawing.Color.Gold; }
	}
    internal sealed class ConstantHolder1242 {
		protected internal static readonly ConstantHolder1242
			Shared = new ConstantHolder1242();
	}
    internal sealed class ConstantHolder1252 {
		protected internal static readonly ConstantHolder1252
			Shared = new ConstantHolder1252();
	}
    internal sealed class ConstantHolder1262 {
		internal static readonly ConstantHolder1262
			Instance = new ConstantHolder1262();
	}
    internal sealed class ConstantHolder1272 {
		protected internal static readonly ConstantHolder1272
			Shared = new ConstantHolder1272();
		/// <summary>
		/// Each of the three methods advances the enumerator one step. Calling two of them for the
		/// same element therefore skips one element. They return false once the sequence is used
		/// up, and after that Current must not be read.
		/// </summary>
		internal static bool Call(System.Collections.IEnumerator enumerator) { return enumerator.MoveNext(); }
		internal static bool Invoke(System.Collections.IEnumerator enumerator) { return enumerator.MoveNext(); }
		internal static bool MoveNext(System.Collections.IEnumerator enumerator) { return enumerator.MoveNext(); }
	}
    internal sealed class ConstantHolder1282 {
		/// <summary>
		/// FileInfo caches file attributes from its first access until Refresh is called, so this
		/// value may be older than the file on disk. The value is in local time.
		/// </summary>
		internal static System.DateTime Invoke(System.IO.FileInfo file) { return file.LastWriteTime; }
		protected internal static readonly ConstantHolder1282
			Shared = new ConstantHolder1282();
	}
    internal sealed class ConstantHolder1292 {
		protected internal static readonly ConstantHolder1292
			Shared = new ConstantHolder1292();
	}
    internal sealed class ConstantHolder1302 {
		/// <summary>
		/// Instance and Shared are set by two separate new expressions, so they are two different
		/// objects, and a reference-equality test between them is false.
		/// </summary>
		internal static readonly ConstantHolder1302
			Instance = new ConstantHolder1302();
		protected internal static readonly ConstantHolder1302
			Shared = new ConstantHolder1302();
	}
    internal sealed class ConstantHolder1312 {
		internal static readonly ConstantHolder1312
			Instance = new ConstantHolder1312();
	}
    internal sealed class ConstantHolder132 {
		protected internal static readonly ConstantHolder132
			Shared = new ConstantHolder132();
	}
    internal sealed class ConstantHolder97 {
		/// <summary>
		/// Assigns value straight to the Reference property with no check, so a null value is
		/// passed through as it is.
		/// </summary>
		internal static void Invoke(RegistrationDetails details, string value) { details.Reference = value; }
		protected internal static readonly ConstantHolder97
			Shared = new ConstantHolder97();
	}
    internal sealed class ConstantHolder98 {
		protected internal static readonly ConstantHolder98
			Shared = new ConstantHolder98();
	}
    internal sealed class ConstantHolder99 {
		/// <summary>
		/// Replaces the context's EmailSettings with the given object. Code that reads
		/// context.EmailSettings after this call sees the new settings.
		/// </summary>
		internal static void SetEmailSettings(SyncContext context, Talnelia._360Sync.Platform.IEmailSettings emailSettings) { context.EmailSettings = emailSettings; }
		protected internal static readonly ConstantHolder99
			Shared = new ConstantHolder99();
	}
    internal sealed class ConstantHolder1002 {
		internal static readonly ConstantHolder1002
			Instance = new ConstantHolder1002();
	}
    internal sealed class ConstantHolder1012 {
		internal static readonly ConstantHolder1012
			Instance = new ConstantHolder1012();
		/// <summary>
		/// Sets ApiKey on the request object. The caller must call this before the request is used
		/// if the request depends on the key.
		/// </summary>
		internal static void Invoke(FileUploadRequest2 request, string value) { request.ApiKey = value; }
	}
    internal sealed class ConstantHolder1022 {
		internal static readonly ConstantHolder1022
			Instance = new ConstantHolder1022();
		/// <summary>
		/// Call, Invoke and GetSettings all read ForgeConnectionData from the same client, so any
		/// one of them returns the same value.
		/// </summary>
		internal static ClientSettings Call(ForgeConnectionBase client) { return client.ForgeConnectionData; }
		internal static ClientSettings Invoke(ForgeConnectionBase client) { return client.ForgeConnectionData; }
		internal static ClientSettings GetSettings(ForgeConnectionBase client) { return client.ForgeConnectionData; }
	}
    internal sealed class ConstantHolder1032 {
		protected internal static readonly ConstantHolder1032
			Shared = new ConstantHolder1032();
	}
    internal sealed class ConstantHolder1042 {
		internal static readonly ConstantHolder1042
			Instance = new ConstantHolder1042();
		/// <summary>
		/// string.Format fills {0}, {1} and so on from args in order: Format("{0}-{1}", "a", 2)
		/// gives "a-2". A placeholder index past the end of args, such as {2} with two arguments,
		/// throws FormatException.
		/// </summary>
		internal static string Call(string format, params object[] args) { return string.Format(format, args); }
		internal static string Format(string format, params object[] args) { return string.Format(format, args); }
	}
    internal sealed class ConstantHolder1072 {
		internal static readonly ConstantHolder1072
			Instance = new ConstantHolder1072();
	}
    internal sealed class ConstantHolder1052 {
		internal static readonly ConstantHolder1052
			Instance = new ConstantHolder1052();
		/// <summary>
		/// Sets the node's HasChildren flag from the caller's value. This method does not look at
		/// any child nodes.
		/// </summary>
		internal static void Invoke(ItemTreeNode item, bool value) { item.HasChildren = value; }
	}
    internal sealed class ConstantHolder1062 {
		protected internal static readonly ConstantHolder1062
			Shared = new ConstantHolder1062();
	}
    internal sealed class ConstantHolder1082 {
		internal static readonly ConstantHolder1082
			Instance = new ConstantHolder1082();
	}
    internal sealed class ConstantHolder1092 {
		protected internal static readonly ConstantHolder1092
			Shared = new ConstantHolder1092();
	}
    internal sealed class ConstantHolder1102 {
		protected internal static readonly ConstantHolder1102
			Shared = new ConstantHolder1102();
	}
    internal sealed class ConstantHolder1112 {
		internal static readonly ConstantHolder1112
			Instance = new ConstantHolder1112();
	}
    internal sealed class ConstantHolder1122 {
		internal static readonly ConstantHolder1122
			Instance = new ConstantHolder1122();
	}
    internal sealed class ConstantHolder1132 {
		/// <summary>
		/// Calls RefreshUI on the settings object and returns nothing. Any change it makes comes
		/// from that method.
		/// </summary>
		internal static void Invoke(IConnectionSettings settings) { settings.RefreshUI(); }
		protected internal static readonly ConstantHolder1132
			Shared = new ConstantHolder1132();
	}
    internal sealed class ConstantHolder1142 {
		internal static readonly ConstantHolder1142
			Instance = new ConstantHolder1142();
	}
    internal sealed class ConstantHolder1152 {
		internal static readonly ConstantHolder1152
			Instance = new ConstantHolder1152();
	}
    internal sealed class ConstantHolder1162 {
		internal static readonly ConstantHolder1162
			Instance = new ConstantHolder1162();
	}
    internal sealed class ConstantHolder1172 {
		/// <summary>
		/// Stores the link in the item's Thumbnails property. ConstantHolder88 does the same for
		/// Storage, so the two links on one FileItemInfo are set by separate calls.
		/// </summary>
		internal static void Invoke(FileItemInfo item, ResourceLink value) { item.Thumbnails = value; }
		protected internal static readonly ConstantHolder1172
			Shared = new ConstantHolder1172();
	}
    internal sealed class ConstantHolder1182 {
		protected internal static readonly ConstantHolder1182
			Shared = new ConstantHolder1182();
	}
    internal sealed class ConstantHolder119 {
		protected internal static readonly ConstantHolder119
			Shared = new ConstantHolder119();
	}
    internal sealed class ConstantHolder1202 {
		/// <summary>
		/// Returns the Name of a web-service Group. A null group throws NullReferenceException.
		/// </summary>
		internal static string Invoke(Autodesk.Connectivity.WebServices.Group group) { return group.Name; }
		protected internal static readonly ConstantHolder1202
			Shared = new ConstantHolder1202();
	}
    internal sealed class ConstantHolder1212 {
		protected internal static readonly ConstantHolder1212
			Shared = new ConstantHolder1212();
	}
    internal sealed class ConstantHolder1222 {
		protected internal static readonly ConstantHolder1222
			Shared = new ConstantHolder1222();
	}
    internal sealed class ConstantHolder13 {
		protected internal static readonly ConstantHolder13
			Shared = new ConstantHolder13();
	}
    internal sealed class ConstantHolder14 {
		protected internal static readonly ConstantHolder14
			Shared = new ConstantHolder14();
	}
    internal sealed class ConstantHolder15 {
		internal static readonly ConstantHolder15
			Instance = new ConstantHolder15();
	}
    internal sealed class ConstantHolder16 {
		internal static readonly ConstantHolder16
			Instance = new ConstantHolder16();
	}
    internal sealed class ConstantHolder17 {
		protected internal static readonly ConstantHolder17
			Shared = new ConstantHolder17();
	}
    internal sealed class ConstantHolder18 {
		internal static readonly ConstantHolder18
			Instance = new ConstantHolder18();
	}
    internal sealed class ConstantHolder19 {
		internal static readonly ConstantHolder19
			Instance = new ConstantHolder19();
		/// <summary>
		/// Reads the form's DialogResult property as it is at the moment of the call. This class
		/// also holds two separate instances, in Instance and in Shared.
		/// </summary>
		internal static System.Windows.Forms.DialogResult Call(System.Windows.Forms.Form form) { return form.DialogResult; }
		protected internal static readonly ConstantHolder19
			Shared = new ConstantHolder19();
	}
    internal sealed class ConstantHolder20 {
		internal static readonly ConstantHolder20
			Instance = new ConstantHolder20();
	}
    internal sealed class ConstantHolder21 {
		protected internal static readonly ConstantHolder21
			Shared = new ConstantHolder21();
	}
    internal sealed class ConstantHolder22 {
		protected internal static readonly ConstantHolder22
			Shared = new ConstantHolder22();
	}
    internal sealed class ConstantHolder23 {
		protected internal static readonly ConstantHolder23
			Shared = new ConstantHolder23();
	}
    internal sealed class ConstantHolder24 {
		protected internal static readonly ConstantHolder24
			Shared = new ConstantHolder24();
	}
    internal sealed class ConstantHolder25 {
		internal static readonly ConstantHolder25
			Instance = new ConstantHolder25();
	}
    internal sealed class ConstantHolder26 {
		protected internal static readonly ConstantHolder26
			Shared = new ConstantHolder26();
	}
    internal sealed class ConstantHolder27 {
		protected internal static readonly ConstantHolder27
			Shared = new ConstantHolder27();
	}
    internal sealed class ConstantHolder28 {
		protected internal static readonly ConstantHolder28
			Shared = new ConstantHolder28();
	}
    internal sealed class ConstantHolder29 {
		protected internal static readonly ConstantHolder29
			Shared = new ConstantHolder29();
	}
    internal sealed class ConstantHolder30 {
		protected internal static readonly ConstantHolder30
			Shared = new ConstantHolder30();
		/// <summary>
		/// Returns the document_id field of the file object unchanged.
		/// </summary>
		internal static string Invoke(Talnelia.Bim360.Field.File file) { return file.document_id; }
	}
    internal sealed class ConstantHolder31 {
		/// <summary>
		/// Generic over T, so the compiler infers the list's element type at each call. Count is
		/// the number of elements now in the list, which for a new empty list is 0.
		/// </summary>
		internal static int Invoke<T>(System.Collections.Generic.List<T> list) { return list.Count; }
		protected internal static readonly ConstantHolder31
			Shared = new ConstantHolder31();
	}
    internal sealed class ConstantHolder32 {
		protected internal static readonly ConstantHolder32
			Shared = new ConstantHolder32();
	}
    internal sealed class ConstantHolder33 {
		protected internal static readonly ConstantHolder33
			Shared = new ConstantHolder33();
	}
    internal sealed class ConstantHolder34 {
		protected internal static readonly ConstantHolder34
			Shared = new ConstantHolder34();
	}
    internal sealed class ConstantHolder35 {
		internal static readonly ConstantHolder35
			Instance = new ConstantHolder35();
		protected internal static readonly ConstantHolder35
			Shared = new ConstantHolder35();
	}
    internal sealed class ConstantHolder36 {
		/// <summary>
		/// Writes the property definition id into the search condition and changes no other field.
		/// </summary>
		internal static void Invoke(Autodesk.Connectivity.WebServices.SrchCond condition, long propDefId) { condition.PropDefId = propDefId; }
		protected internal static readonly ConstantHolder36
			Shared = new ConstantHolder36();
	}
    internal sealed class ConstantHolder37 {
		protected internal static readonly ConstantHolder37
			Shared = new ConstantHolder37();
	}
    internal sealed class ConstantHolder38 {
		protected internal static readonly ConstantHolder38
			Shared = new ConstantHolder38();
		internal static readonly ConstantHolder38
			Instance = new ConstantHolder38();
	}
    internal sealed class ConstantHolder39 {
		/// <summary>
		/// Reads Current without advancing the enumerator. The caller must first advance it, for
		/// example with ConstantHolder1272, because IEnumerator&lt;T&gt; also implements the
		/// non-generic IEnumerator that those methods accept.
		/// </summary>
		internal static System.Action Invoke(System.Collections.Generic.IEnumerator<System.Action> enumerator) { return enumerator.Current; }
		protected internal static readonly ConstantHolder39
			Shared = new ConstantHolder39();
	}
    internal sealed class ConstantHolder40 {
		protected internal static readonly ConstantHolder40
			Shared = new ConstantHolder40();
	}
    internal sealed class ConstantHolder41 {
		protected internal static readonly ConstantHolder41
			Shared = new ConstantHolder41();
	}
    internal sealed class ConstantHolder42 {
		protected internal static readonly ConstantHolder42
			Shared = new ConstantHolder42();
	}
    internal sealed class ConstantHolder43 {
		/// <summary>
		/// List&lt;T&gt;.Enumerator is a struct. Taking it by ref reads Current from the caller's
		/// own enumerator variable rather than from a copy of it. The caller advances that same
		/// variable with MoveNext before each read.
		/// </summary>
		internal static Talnelia._360Sync.WindowsSync.ConfigPublishModelMapping Call(ref System.Collections.Generic.List<Talnelia._360Sync.WindowsSync.ConfigPublishModelMapping>.Enumerator enumerator) { return enumerator.Current; }
		internal static readonly ConstantHolder43
			Instance = new ConstantHolder43();
	}
    internal sealed class ConstantHolder44 {
		protected internal static readonly ConstantHolder44
			Shared = new ConstantHolder44();
	}
    internal sealed class ConstantHolder45 {
		protected internal static readonly ConstantHolder45
			Shared = new ConstantHolder45();
	}
    internal sealed class ConstantHolder46 {
		protected internal static readonly ConstantHolder46
			Shared = new ConstantHolder46();
		/// <summary>
		/// Returns the workspace's Workspace_Name property as it is stored.
		/// </summary>
		internal static string Invoke(Talnelia.Asite.Dto.Workspace.AsiteWorkspace workspace) { return workspace.Workspace_Name; }
	}
    internal sealed class ConstantHolder47 {
		internal static readonly ConstantHolder47
			Instance = new ConstantHolder47();
	}
    internal sealed class ConstantHolder48 {
		internal static readonly ConstantHolder48
			Instance = new ConstantHolder48();
	}
    internal sealed class ConstantHolder49 {
		/// <summary>
		/// Disposes the handle that is passed in. A null handle throws NullReferenceException, and
		/// code must not use the handle after this call.
		/// </summary>
		internal static void Invoke(NativeMethods.SafeTokenHandle handle) { handle.Dispose(); }
		internal static readonly ConstantHolder49
			Instance = new ConstantHolder49();
		protected internal static readonly ConstantHolder49
			Shared = new ConstantHolder49();
	}
    internal sealed class ConstantHolder50 {
		internal static readonly ConstantHolder50
			Instance = new ConstantHolder50();
	}
    internal sealed class ConstantHolder51 {
		internal static readonly ConstantHolder51
			Instance = new ConstantHolder51();
		/// <summary>
		/// Reads FileFullPath from the concrete UploadRequest type, not from the IFileUploadRequest
		/// interface that ConstantHolder09 uses.
		/// </summary>
		internal static string Invoke(UploadRequest request) { return request.FileFullPath; }
	}
    internal sealed class ConstantHolder52 {
		/// <summary>
		/// Sets ActivationId on the activation info, taking any int value without a range check.
		/// </summary>
		internal static void Invoke(MachineActivationInfo info, int value) { info.ActivationId = value; }
		protected internal static readonly ConstantHolder52
			Shared = new ConstantHolder52();
	}
    internal sealed class ConstantHolder53 {
		protected internal static readonly ConstantHolder53
			Shared = new ConstantHolder53();
	}
    internal sealed class ConstantHolder54 {
		protected internal static readonly ConstantHolder54
			Shared = new ConstantHolder54();
		/// <summary>
		/// Returns the hub's Projects property as the hub holds it.
		/// </summary>
		internal static System.Collections.Generic.List<Project3> Call(Hub hub) { return hub.Projects; }
	}
    internal sealed class ConstantHolder55 {
		protected internal static readonly ConstantHolder55
			Shared = new ConstantHolder55();
	}
    internal sealed class ConstantHolder56 {
		internal static readonly ConstantHolder56
			Instance = new ConstantHolder56();
	}
    internal sealed class LogStreamHolder {
		/// <summary>
		/// One static slot for the whole AppDomain, shared by every thread. It is null until some
		/// caller assigns it, so readers must handle null. The slot holds no lock of its own.
		/// </summary>
		internal static System.IO.FileStream LogStream;
	}
    internal sealed class ConstantHolder57 {
		internal static readonly ConstantHolder57
			Instance = new ConstantHolder57();
	}
    internal sealed class ConstantHolder58 {
		internal static readonly ConstantHolder58
			Instance = new ConstantHolder58();
	}
    internal sealed class ConstantHolder59 {
		protected internal static readonly ConstantHolder59
			Shared = new ConstantHolder59();
	}
    internal sealed class ConstantHolder60 {
		protected internal static readonly ConstantHolder60
			Shared = new ConstantHolder60();
	}
    internal sealed class ConstantHolder61 {
		protected internal static readonly ConstantHolder61
			Shared = new ConstantHolder61();
	}
    internal sealed class ConstantHolder62 {
		protected internal static readonly ConstantHolder62
			Shared = new ConstantHolder62();
	}
    internal sealed class ConstantHolder63 {
		protected internal static readonly ConstantHolder63
			Shared = new ConstantHolder63();
	}
    internal sealed class ConstantHolder64 {
		protected internal static readonly ConstantHolder64
			Shared = new ConstantHolder64();
	}
    internal sealed class ConstantHolder65 {
		protected internal static readonly ConstantHolder65
			Shared = new ConstantHolder65();
	}
    internal sealed class ConstantHolder66 {
		internal static readonly ConstantHolder66
			Instance = new ConstantHolder66();
		/// <summary>
		/// Environment.MachineName gives the local computer's NetBIOS name and throws
		/// InvalidOperationException if the name cannot be found. Invoke and Call return the same
		/// value.
		/// </summary>
		internal static string Invoke() { return System.Environment.MachineName; }
		internal static string Call() { return System.Environment.MachineName; }
	}
    internal sealed class ConstantHolder67 {
		protected internal static readonly ConstantHolder67
			Shared = new ConstantHolder67();
	}
    internal sealed class ConstantHolder68 {
		internal static readonly ConstantHolder68
			Instance = new ConstantHolder68();
	}
    internal sealed class ConstantHolder69 {
		internal static readonly ConstantHolder69
			Instance = new ConstantHolder69();
	}
    internal sealed class ConstantHolder70 {
		protected internal static readonly ConstantHolder70
			Shared = new ConstantHolder70();
	}
    internal sealed class ConstantHolder71 {
		internal static readonly ConstantHolder71
			Instance = new ConstantHolder71();
	}
    internal sealed class ConstantHolder72 {
		internal static readonly ConstantHolder72
			Instance = new ConstantHolder72();
	}
    internal sealed class ConstantHolder73 {
		internal static readonly ConstantHolder73
			Instance = new ConstantHolder73();
	}
    internal sealed class ConstantHolder74 {
		/// <summary>
		/// Returns the LifeCycleService property of the WebServiceManager instance that is passed
		/// in.
		/// </summary>
		internal static Autodesk.Connectivity.WebServices.LifeCycleService Invoke(Autodesk.Connectivity.WebServicesTools.WebServiceManager manager) { return manager.LifeCycleService; }
		protected internal static readonly ConstantHolder74
			Shared = new ConstantHolder74();
	}
    internal sealed class ConstantHolder75 {
		/// <summary>
		/// AddRange appends the items in array order after any items already in the collection. A
		/// null array throws ArgumentNullException.
		/// </summary>
		internal static void Invoke(System.Windows.Forms.ToolStripItemCollection items, System.Windows.Forms.ToolStripItem[] toAdd) { items.AddRange(toAdd); }
		protected internal static readonly ConstantHolder75
			Shared = new ConstantHolder75();
	}
    internal sealed class ConstantHolder76 {
		internal static readonly ConstantHolder76
			Instance = new ConstantHolder76();
	}
    internal sealed class ConstantHolder77 {
		internal static readonly ConstantHolder77
			Instance = new ConstantHolder77();
	}
    internal sealed class ConstantHolder78 {
		protected internal static readonly ConstantHolder78
			Shared = new ConstantHolder78();
	}
    internal sealed class ConstantHolder79 {
		protected internal static readonly ConstantHolder79
			Shared = new ConstantHolder79();
	}
    internal sealed class ConstantHolder80 {
		internal static readonly ConstantHolder80
			Instance = new ConstantHolder80();
	}
    internal sealed class ConstantHolder81 {
		protected internal static readonly ConstantHolder81
			Shared = new ConstantHolder81();
	}
    internal sealed class ConstantHolder82 {
		internal static readonly ConstantHolder82
			Instance = new ConstantHolder82();
	}
    internal sealed class ConstantHolder83 {
		protected internal static readonly ConstantHolder83
			Shared = new ConstantHolder83();
		internal static readonly ConstantHolder83
			Instance = new ConstantHolder83();
	}
    internal sealed class ConstantHolder84 {
		/// <summary>
		/// Returns the named known color Magenta each time it is called.
		/// </summary>
		internal static System.Drawing.Color Call() { return System.Drawing.Color.Magenta; }
		internal static readonly ConstantHolder84
			Instance = new ConstantHolder84();
	}
    internal sealed class ConstantHolder85 {
		internal static readonly ConstantHolder85
			Instance = new ConstantHolder85();
	}
    internal sealed class ConstantHolder86 {
		internal static readonly ConstantHolder86
			Instance = new ConstantHolder86();
	}
    internal sealed class ConstantHolder87 {
		internal static readonly ConstantHolder87
			Instance = new ConstantHolder87();
	}
    internal sealed class ConstantHolder88 {
		/// <summary>
		/// Stores the link in the item's Storage property, leaving Thumbnails as it was.
		/// </summary>
		internal static void Invoke(FileItemInfo item, ResourceLink value) { item.Storage = value; }
		protected internal static readonly ConstantHolder88
			Shared = new ConstantHolder88();
	}
    internal sealed class ConstantHolder89 {
		protected internal static readonly ConstantHolder89
			Shared = new ConstantHolder89();
	}
    internal sealed class ConstantHolder90 {
		internal static readonly ConstantHolder90
			Instance = new ConstantHolder90();
	}
    internal sealed class ConstantHolder91 {
		internal static readonly ConstantHolder91
			Instance = new ConstantHolder91();
		/// <summary>
		/// Cursors.WaitCursor is a static property of the framework's Cursors class. Call and
		/// Invoke both return it, so their results compare equal.
		/// </summary>
		internal static System.Windows.Forms.Cursor Call() { return System.Windows.Forms.Cursors.WaitCursor; }
		internal static System.Windows.Forms.Cursor Invoke() { return System.Windows.Forms.Cursors.WaitCursor; }
	}
    internal sealed class ConstantHolder92 {
		protected internal static readonly ConstantHolder92
			Shared = new ConstantHolder92();
	}
    internal sealed class ConstantHolder93 {
		protected internal static readonly ConstantHolder93
			Shared = new ConstantHolder93();
	}
    internal sealed class CharBufferHolder {
		/// <summary>
		/// A static char array that is null until some caller assigns it. It is shared across all
		/// threads with no locking here.
		/// </summary>
		internal static char[] Buffer;
	}
    internal sealed class ConstantHolder94 {
		/// <summary>
		/// The DataGridViewCellCollection indexer looks the cell up by column name and throws
		/// ArgumentException when the grid has no column with that name.
		/// </summary>
		internal static System.Windows.Forms.DataGridViewCell Invoke(System.Windows.Forms.DataGridViewCellCollection cells, string columnName) { return cells[columnName]; }
		protected internal static readonly ConstantHolder94
			Shared = new ConstantHolder94();
	}
    internal sealed class ConstantHolder95 {
		protected internal static readonly ConstantHolder95
			Shared = new ConstantHolder95();
	}
    internal sealed class ConstantHolder96 {
		internal static readonly ConstantHolder96
			Instance = new ConstantHolder96();
	}
	/// <summary>
	/// ComImport tells the runtime that a COM object implements this interface, and Guid is the
	/// interface id used when such an object is cast to it. The dual flags let the same members be
	/// called through the vtable or through IDispatch. Members are bound by slot position, so
	/// reordering, adding or removing a member here breaks calls on the native object.
	/// </summary>
	[ComImport]
    [Guid("DCB00005-570F-4A9B-8D69-199FDBA5723B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    internal interface IConnectivityInfo {
		/// <summary>
		/// MarshalAs Interface returns the result as a COM interface pointer wrapped in a
		/// runtime-callable wrapper of type INetworkHandle.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		INetworkHandle GetNetwork();

		/// <summary>
		/// Read-only property, so the interface declares only a getter. Like the methods below, its
		/// body is supplied by the COM object, not by managed code.
		/// </summary>
		bool IsConnected
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		bool IsConnectedToInternet
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returns a ConnectivityStates value from the COM object, and the caller reads its flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		Alphaleonis.Win32.Network.ConnectivityStates GetConnectivity();

		/// <summary>
		/// Returns a connection id as a managed Guid, marshaled from the COM GUID the native side
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		Guid GetConnectionId();

		[MethodImpl(MethodImplOptions.InternalCall)]
		Guid GetAdapterId();

		/// <summary>
		/// Returns a DomainType value as the COM object reports it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		Alphaleonis.Win32.Network.DomainType GetDomainType();
	}
    internal sealed class RequestHolder3 {
		/// <summary>
		/// A static WebRequest slot shared across the AppDomain. It is null until assigned, and
		/// whatever request was stored last is what every reader sees.
		/// </summary>
		internal static System.Net.WebRequest Request;
	}
}
