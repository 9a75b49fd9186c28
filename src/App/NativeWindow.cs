using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls of the Windows API on the console window of the program. Where there is no Windows API
	/// (Mono on Linux) there is no console window to show or hide: the calls do nothing.
	/// </summary>
	internal static class NativeWindow
	{
		private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		[DllImport("kernel32.dll", EntryPoint = "GetConsoleWindow")]
		private static extern IntPtr GetConsoleWindowNative();

		[DllImport("user32.dll", EntryPoint = "ShowWindow")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool ShowWindowNative(IntPtr hWnd, int nCmdShow);

		internal static IntPtr GetConsoleWindow()
		{
			return IsWindows ? GetConsoleWindowNative() : IntPtr.Zero;
		}

		internal static bool ShowWindow(IntPtr hWnd, int nCmdShow)
		{
			return IsWindows && ShowWindowNative(hWnd, nCmdShow);
		}
	}
}
