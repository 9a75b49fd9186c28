using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using Microsoft.Win32.TaskScheduler;

namespace App
{
	/// <summary>Marks a parameter, property or return value that must not be null.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	internal sealed class NameLookupAttribute : Attribute
	{
	}

	/// <summary>Base of the Task Scheduler 2.0 trigger interfaces (ITrigger).</summary>
	[ComImport]
	[Guid("09941815-EA89-4B5B-89E0-2A773801FAC3")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface ITrigger3
	{
		TaskTriggerType Type { get; }

		string Id { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		ITextSettings Repetition { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		string ExecutionTimeLimit { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		string StartBoundary { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		string EndBoundary { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		bool Enabled { get; [param: In] set; }
	}

	/// <summary>Repetition pattern of a trigger (IRepetitionPattern).</summary>
	[ComImport]
	[Guid("7FB9ACF1-26BE-400E-85B5-294B9C75DFD6")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface ITextSettings
	{
		string Interval { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		string Duration { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		bool StopAtDurationEnd { get; [param: In] set; }
	}

	/// <summary>Base of the Task Scheduler 2.0 action interfaces (IAction).</summary>
	[ComImport]
	[Guid("BAE54997-48B1-4CBE-9965-D6BE263EBEA4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface IExecAction
	{
		string Id { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		TaskActionType Type { get; }
	}

	/// <summary>A name/value pair of a task (ITaskNamedValuePair).</summary>
	[ComImport]
	[Guid("39038068-2B46-4AFD-8662-7BB6F868D221")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface IDualTextPair
	{
		string FirstText { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		string SecondText { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
	}

	/// <summary>The name/value pairs of a task (ITaskNamedValueCollection).</summary>
	[ComImport]
	[Guid("B4EF826B-63C3-46E4-A504-EF69E4F7EA4D")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface IComCollection
	{
		int Count { get; }

		IDualTextPair this[int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumerator GetEnumerator();

		[return: MarshalAs(UnmanagedType.Interface)]
		IDualTextPair FindItem([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string value);

		void Remove([In] int index);

		void Refresh();
	}

	/// <summary>A running instance of a task (IRunningTask).</summary>
	[ComImport]
	[Guid("653758FB-7B9A-4F1E-A471-BEEB8E9B834E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface IComEntry
	{
	}

	/// <summary>The running instances of a task (IRunningTaskCollection).</summary>
	[ComImport]
	[Guid("6A67614B-6828-4FEC-AA54-6D52E8F1F2DB")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface IComItemCollection
	{
		int Count { get; }

		IComEntry this[object index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumerator GetEnumerator();
	}

	/// <summary>An element the scheduler enumerates (IUnknown of a collection item).</summary>
	[ComImport]
	[Guid("00000000-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[SuppressUnmanagedCodeSecurity]
	internal interface IComBinding
	{
	}

	/// <summary>The sub-folders of a task folder (ITaskFolderCollection).</summary>
	[ComImport]
	[Guid("79184A66-8664-423F-97F1-637356A5D812")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface IItemCollection
	{
		int Count { get; }

		IScheduledFolder this[object index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumerator GetEnumerator();
	}

	/// <summary>The registered tasks of a task folder (IRegisteredTaskCollection).</summary>
	[ComImport]
	[Guid("86627EB4-42A7-41E4-A4D9-AC33A72F2D52")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface IComEnumerable
	{
		int Count { get; }

		ITaskRecord this[object index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumerator GetEnumerator();
	}

	/// <summary>A string the Task Scheduler 1.0 API allocated with CoTaskMemAlloc; freed on release.</summary>
	internal sealed class ComValueRef : SafeHandle
	{
		public ComValueRef()
			: base(IntPtr.Zero, true)
		{
		}

		public override bool IsInvalid
		{
			get { return this.handle == IntPtr.Zero; }
		}

		internal static string GetName(ComValueRef value)
		{
			return value == null || value.IsInvalid ? null : Marshal.PtrToStringUni(value.DangerousGetHandle());
		}

		protected override bool ReleaseHandle()
		{
			Marshal.FreeCoTaskMem(this.handle);
			return true;
		}
	}

	/// <summary>A Task Scheduler 1.0 trigger (TASK_TRIGGER).</summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct TaskTriggerData
	{
		public ushort TriggerSize;
		public ushort Reserved1;
		public ushort BeginYear;
		public ushort BeginMonth;
		public ushort BeginDay;
		public ushort EndYear;
		public ushort EndMonth;
		public ushort EndDay;
		public ushort StartHour;
		public ushort StartMinute;
		public uint MinutesDuration;
		public uint MinutesInterval;
		public uint Flags;
		public int Type;
		public TriggerTypeData Data;
		public ushort Reserved2;
		public ushort RandomMinutesInterval;

		/// <summary>The type-specific part of a trigger (TRIGGER_TYPE_UNION).</summary>
		[StructLayout(LayoutKind.Explicit)]
		internal struct TriggerTypeData
		{
			[FieldOffset(0)]
			public ushort DaysInterval;

			[FieldOffset(0)]
			public WeekdayScheduleEntry Weekly;

			[FieldOffset(0)]
			public MonthlyTriggerData MonthlyDate;
		}
	}

	/// <summary>Native types the Task Scheduler interop uses.</summary>
	internal static class SchedulerTypes
	{
		/// <summary>A point in time as Windows passes it (SYSTEMTIME).</summary>
		[StructLayout(LayoutKind.Sequential, Pack = 2)]
		internal struct TimeRange
		{
			public ushort Year;
			public ushort Month;
			public ushort DayOfWeek;
			public ushort Day;
			public ushort Hour;
			public ushort Minute;
			public ushort Second;
			public ushort Milliseconds;
		}

		/// <summary>Obtains the logon token of a named principal.</summary>
		internal sealed class LogonSession : IDisposable
		{
			private readonly string server;
			private readonly string domain;
			private WindowsIdentity identity;

			internal LogonSession(string server, string domain)
			{
				this.server = server;
				this.domain = domain;
			}

			internal IntPtr GetToken(string principalName)
			{
				this.identity = new WindowsIdentity(principalName);
				return this.identity.Token;
			}

			public void Dispose()
			{
				if (this.identity != null)
				{
					this.identity.Dispose();
				}
			}
		}
	}

	/// <summary>Registration information of a task definition (IRegistrationInfo).</summary>
	[ComImport]
	[Guid("416D8B73-CB41-4EA1-805C-9BE9A5AC4A74")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface INodeParent
	{
	}

	/// <summary>The triggers of a task definition (ITriggerCollection).</summary>
	[ComImport]
	[Guid("85DF5081-1B24-4F32-878A-D9D14DF4CB77")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface ITriggerCollection
	{
	}

	/// <summary>The settings of a task definition (ITaskSettings).</summary>
	[ComImport]
	[Guid("8FD4711D-2D02-4C8C-87E3-EFF699DE127E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface ITaskSettings
	{
	}

	/// <summary>The actions of a task definition (IActionCollection).</summary>
	[ComImport]
	[Guid("02820E19-7B98-4ED2-B2E8-FDCCCEFF619B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[SuppressUnmanagedCodeSecurity]
	internal interface IActionCollection
	{
	}

	/// <summary>The handle of a Task Scheduler session, as the holders name it.</summary>
	internal sealed class SessionHandle
	{
	}
}
