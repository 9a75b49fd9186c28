/*
 * Declares an unmanaged COM interface, identified by a fixed GUID, that the runtime binds to a
 * native object. Because it derives only from IUnknown, each method is called through the vtable
 * slot matching its position here, so inserting, removing or reordering members misdirects every
 * later call. The CoClass attribute lets `new ITaskCom()` create a TaskSchedulerCoClass instance
 * and cast it to this interface. Strings go out as UTF-16 pointers, and most text getters return
 * ComValueRef instead of string.
 */
using System.Security;
using System.Runtime.InteropServices;
using Microsoft.Win32.TaskScheduler.V1Interop;

namespace App
{
	/// <summary>
	/// The GUID must equal the native interface ID, or QueryInterface fails.
	/// </summary>
	[ComImport]
	[Guid("148BD524-A2AB-11CE-B11F-00AA00530503")]
	[CoClass(typeof(TaskSchedulerCoClass))]
	[SuppressUnmanagedCodeSecurity]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface ITaskCom
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		IStructAccessor GetIndexedItem(out ushort index);

		void SetIndex([In] ushort index);

		[return: MarshalAs(UnmanagedType.U2)]
		ushort GetIndex();

		[return: MarshalAs(UnmanagedType.Interface)]
		IStructAccessor GetItemAt([In] ushort index);

		ComValueRef GetItemRef([In] ushort index);

		/// <summary>
		/// Both bounds pass by reference; count and the times pointer travel both ways.
		/// </summary>
		void ReadRange([In][MarshalAs(UnmanagedType.Struct)] ref SchedulerTypes.TimeRange begin,
			[In][MarshalAs(UnmanagedType.Struct)] ref SchedulerTypes.TimeRange end,
			ref ushort count, [In][Out] ref nint times);

		[return: MarshalAs(UnmanagedType.Struct)]
		SchedulerTypes.TimeRange GetStartTime();

		void SetPair([In] ushort first, [In] ushort second);

		void GetPair(out ushort first, out ushort second);

		void Reset();

		void Activate();

		/// <summary>
		/// The handle is native-width, sized to the running process.
		/// </summary>
		void SetRawHandle([In] nint handle, [In] uint flags);

		[return: MarshalAs(UnmanagedType.Struct)]
		SchedulerTypes.TimeRange GetEndTime();

		TaskStatus GetStatus();

		uint GetCount();

		void SetName([MarshalAs(UnmanagedType.LPWStr)][In] string name);

		ComValueRef GetNameRef();

		void SetComment([MarshalAs(UnmanagedType.LPWStr)][In] string comment);

		ComValueRef GetCommentRef();

		/// <summary>
		/// SizeParamIndex = 0 ties the array's marshaled length to size.
		/// </summary>
		void SetPayload([In] ushort size, [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 0)] byte[] data);

		/// <summary>
		/// Data returns as a raw pointer; callers read size bytes from it.
		/// </summary>
		void GetPayload(out ushort size, out nint data);

		void SetPriority([In] ushort priority);

		ushort GetPriority();

		void SetTimeoutCode([In] ushort code);

		ushort GetTimeoutCode();

		void SetFlags([In] TaskFlags flags);

		TaskFlags GetFlags();

		/// <summary>
		/// The password is a raw pointer, not a marshaled string.
		/// </summary>
		void SetAccount([MarshalAs(UnmanagedType.LPWStr)][In] string account, [In] nint password);

		ComValueRef GetAccountRef();

		void SetWorkingDir([MarshalAs(UnmanagedType.LPWStr)][In] string directory);

		ComValueRef GetWorkingDirRef();

		void SetApplication([MarshalAs(UnmanagedType.LPWStr)][In] string application);

		ComValueRef GetApplicationRef();

		void SetParameters([MarshalAs(UnmanagedType.LPWStr)][In] string parameters);

		ComValueRef GetParametersRef();

		void SetMaxRunTime([In] uint maxRunTime);

		uint GetMaxRunTime();

		void SetExitCode([In] uint exitCode);

		uint GetExitCode();

		void SetIdleTime([In] uint idleTime);

		uint GetIdleTime();
	}
}
