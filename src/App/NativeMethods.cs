using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace App
{
	/// <summary>
	/// The Windows logon call that ImpersonationIdentity makes (advapi32; Windows only).
	/// </summary>
	internal static class NativeMethods
	{
		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		internal static extern int LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out SafeTokenHandle phToken);

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool CloseHandle(IntPtr handle);

		internal sealed class SafeTokenHandle : SafeHandleZeroOrMinusOneIsInvalid
		{
			private SafeTokenHandle() : base(true)
			{
			}

			protected override bool ReleaseHandle()
			{
				return CloseHandle(handle);
			}
		}
	}
}
