// Stand-in for the enumerations of the TaskScheduler NuGet package (Microsoft.Win32.TaskScheduler),
// same names and values as the Windows Task Scheduler API.
using System;

namespace Microsoft.Win32.TaskScheduler
{
	[Flags]
	public enum DaysOfTheWeek : short
	{
		Sunday = 0x1,
		Monday = 0x2,
		Tuesday = 0x4,
		Wednesday = 0x8,
		Thursday = 0x10,
		Friday = 0x20,
		Saturday = 0x40,
		AllDays = 0x7F
	}

	[Flags]
	public enum MonthsOfTheYear : short
	{
		January = 0x1,
		February = 0x2,
		March = 0x4,
		April = 0x8,
		May = 0x10,
		June = 0x20,
		July = 0x40,
		August = 0x80,
		September = 0x100,
		October = 0x200,
		November = 0x400,
		December = 0x800,
		AllMonths = 0xFFF
	}

	[Flags]
	public enum TaskCreation
	{
		Create = 0x2,
		Update = 0x4,
		CreateOrUpdate = 0x6,
		Disable = 0x8,
		DontAddPrincipalAce = 0x10,
		IgnoreRegistrationTriggers = 0x20
	}

	public enum TaskLogonType
	{
		None = 0,
		Password = 1,
		S4U = 2,
		InteractiveToken = 3,
		Group = 4,
		ServiceAccount = 5,
		InteractiveTokenOrPassword = 6
	}

	public enum TaskInstancesPolicy
	{
		Parallel = 0,
		Queue = 1,
		IgnoreNew = 2,
		StopExisting = 3
	}

	public enum TaskTriggerType
	{
		Event = 0,
		Time = 1,
		Daily = 2,
		Weekly = 3,
		Monthly = 4,
		MonthlyDOW = 5,
		Idle = 6,
		Registration = 7,
		Boot = 8,
		Logon = 9,
		SessionStateChange = 11,
		Custom = 12
	}

	public enum TaskActionType
	{
		Execute = 0,
		ComHandler = 5,
		SendEmail = 6,
		ShowMessage = 7
	}

	public enum TaskRunLevel
	{
		LUA = 0,
		Highest = 1
	}

	public enum TaskState
	{
		Unknown = 0,
		Disabled = 1,
		Queued = 2,
		Ready = 3,
		Running = 4
	}

	public enum TaskProcessTokenSidType
	{
		None = 0,
		Unrestricted = 1,
		Default = 2
	}
}

namespace Microsoft.Win32.TaskScheduler.V1Interop
{
	// Stand-in for the Task Scheduler 1.0 status codes and task flags (mstask.h).
	public enum TaskStatus
	{
		Ready = 0x41300,
		Running = 0x41301,
		Disabled = 0x41302,
		NeverRun = 0x41303,
		NoMoreRuns = 0x41304,
		NotScheduled = 0x41305,
		Terminated = 0x41306,
		NoValidTriggers = 0x41307,
		NoTriggerTime = 0x41308
	}

	[Flags]
	public enum TaskFlags
	{
		Interactive = 0x1,
		DeleteWhenDone = 0x2,
		Disabled = 0x4,
		StartOnlyIfIdle = 0x10,
		KillOnIdleEnd = 0x20,
		DontStartIfOnBatteries = 0x40,
		KillIfGoingOnBatteries = 0x80,
		RunOnlyIfDocked = 0x100,
		Hidden = 0x200,
		RunIfConnectedToInternet = 0x400,
		RestartOnIdleResume = 0x800,
		SystemRequired = 0x1000,
		RunOnlyIfLoggedOn = 0x2000
	}

	// Stand-in for the Task Scheduler 1.0 COM class (CLSID_CTaskScheduler); there is no COM server here.
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("148BD52A-A2AB-11CE-B11F-00AA00530503")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class TaskSchedulerCoClass
	{
	}
}
