using System;
using System.Security.Principal;

namespace App
{
	internal static class CurrentIdentity
	{
		internal static WindowsIdentity Invoke() { return WindowsIdentity.GetCurrent(); }
	}

	internal static class PebbleHolder
	{
		internal static IntPtr Execute(NativeMethods.SafeTokenHandle handle) { return handle.DangerousGetHandle(); }
	}

	internal static class Holder112
	{
		internal static void Execute(WindowsImpersonationContext context) { context.Undo(); }
	}

	internal static class IdentityDisposer
	{
		internal static void Execute(WindowsIdentity identity) { identity.Dispose(); }
	}

	internal static class Cinder
	{
		internal static string Invoke(WindowsIdentity identity) { return identity.AuthenticationType; }
	}

	internal static class TaskSlot128
	{
		internal static bool Execute(WindowsIdentity identity) { return identity.IsAuthenticated; }
	}
}
