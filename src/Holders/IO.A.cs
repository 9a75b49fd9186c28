using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IWshRuntimeLibrary;
using Microsoft.CSharp.RuntimeBinder;

namespace App
{
	internal static class WshShellCaster
	{
		internal static WshShell CastToWshShell(object value) { return (WshShell)value; }
	}

	internal static class Holder442
	{
		// Without COM (Mono) the class of the given CLSID is the loaded class that carries that Guid.
		internal static Type Call(Guid clsid)
		{
			if (Environment.OSVersion.Platform == PlatformID.Win32NT) { return Type.GetTypeFromCLSID(clsid); }
			return typeof(WshShell).Assembly.GetTypes().FirstOrDefault(t => t.IsClass && t.GUID == clsid);
		}
	}

	internal static class WshShortcutTypeHandleHelper
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(IWshShortcut).TypeHandle; }
	}

	internal static class CabaTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(MainForm).TypeHandle; }
	}

	internal static class SingletonHolder079
	{
		internal static CallSiteBinder Call(CSharpBinderFlags flags, Type type, Type context) { return Binder.Convert(flags, type, context); }
	}

	internal static class Slot42
	{
		internal static CallSite<Func<CallSite, object, IWshShortcut>> Call(CallSiteBinder binder) { return CallSite<Func<CallSite, object, IWshShortcut>>.Create(binder); }
	}

	internal static class StaticHolder65
	{
		internal static IWshShortcut Invoke(Func<CallSite, object, IWshShortcut> target, CallSite site, object value) { return target(site, value); }
	}

	internal static class DefaultHolder10
	{
		internal static object Invoke(WshShell shell, string path) { return shell.CreateShortcut(path); }
	}

	internal static class NettleHolder
	{
		internal static void Invoke(IWshShortcut shortcut, string value) { shortcut.TargetPath = value; }
	}

	internal static class Quarry
	{
		internal static void Invoke(IWshShortcut shortcut, string value) { shortcut.Arguments = value; }
	}

	internal static class ShortcutDirectorySetter
	{
		internal static void Invoke(IWshShortcut shortcut, string value) { shortcut.WorkingDirectory = value; }
	}

	internal static class AbidingAnchor
	{
		internal static string Invoke(IWshShortcut shortcut) { return shortcut.TargetPath; }
	}

	internal static class DefaultHolder53
	{
		internal static void Invoke(IWshShortcut shortcut) { shortcut.Save(); }
	}
}
