using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System;
using IWshRuntimeLibrary;
using File = System.IO.File;
using Microsoft.CSharp.RuntimeBinder;
using Talnelia.Util.Logging;
using Talnelia._360Sync.Platform;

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

	internal static class FileIdEnumeration
	{
		internal static string[] GetFiles(string path, string searchPattern) { return Directory.GetFiles(path, searchPattern); }
		internal static string[] GetDirectories(string path) { return Directory.GetDirectories(path); }
	}

	internal static class ChangeTracker
	{
		internal static void DeleteFile(string path) { File.Delete(path); }
		internal static void Apply(string sourceFileName, string destFileName) { File.Copy(sourceFileName, destFileName, true); }
	}

	internal static class InstanceHolder129
	{
		internal static long Invoke(Stream stream) { return stream.Length; }
		internal static long Call(Stream stream) { return stream.Length; }
	}

	internal static class Dagger
	{
		internal static void Invoke(Stream stream, string path)
		{
			using (FileStream file = File.Create(path))
			{
				stream.CopyTo(file);
			}
		}
	}
}

namespace App
{
	internal static class Holder1002
	{
		internal static System.IO.DirectoryInfo Invoke(string path) { return System.IO.Directory.CreateDirectory(path); }
	}

	internal static class MemoryStreamFactory
	{
		internal static MemoryStream Invoke() { return new MemoryStream(); }
		internal static MemoryStream Call() { return new MemoryStream(); }
	}

	internal static class SharedHolder84
	{
		internal static void Call(Stream stream, byte[] buffer, int offset, int count) { stream.Write(buffer, offset, count); }
	}

	internal static class SingletonHolder056
	{
		internal static int Call(Encoding encoding, string value) { return encoding.GetByteCount(value); }
	}

	internal static class TaskSlot048
	{
		internal static byte[] Invoke(string path) { return File.ReadAllBytes(path); }
	}

	internal static class DefaultHolder083
	{
		internal static void Call(Stream stream, long position) { stream.Position = position; }
	}

	internal static class DefaultHolder50
	{
		internal static int Call(Stream stream, byte[] buffer, int offset, int count) { return stream.Read(buffer, offset, count); }
	}

	internal static class FileStreamFactory
	{
		internal static FileStream Invoke(string path, FileMode mode) { return new FileStream(path, mode); }
	}

	internal static class Sierra
	{
		internal static Stream Invoke(WebResponse response) { return response.GetResponseStream(); }
		internal static Stream Call(WebResponse response) { return response.GetResponseStream(); }
	}

	internal static class Holder012
	{
		internal static DirectoryInfo Invoke(string path) { return new DirectoryInfo(path); }
	}

	internal static class ServiceHolder118
	{
		internal static bool Invoke(DirectoryInfo directory) { return directory.Exists; }
	}

	internal static class ServiceHolder081
	{
		internal static FileInfo[] Invoke(DirectoryInfo directory, string searchPattern, SearchOption searchOption) { return directory.GetFiles(searchPattern, searchOption); }
	}

	internal static class FileInfoArrayLength
	{
		internal static int GetLength(FileInfo[] files) { return files.Length; }
	}

	internal static class Sentinel085
	{
		internal static string Invoke(FileInfo file) { return file.FullName; }
		internal static string Call(FileInfo file) { return file.FullName; }
	}

	internal static class SingletonHolder102
	{
		internal static string Invoke(string path) { return File.ReadAllText(path); }
	}

	internal static class SingletonHolder097
	{
		internal static void Invoke(string path, string contents) { File.WriteAllText(path, contents); }
	}

	internal static class SoftToken
	{
		internal static void Invoke(string path) { Directory.Delete(path, true); }
	}

	internal static class DirectoryHelper
	{
		internal static void Invoke(string path, bool recursive) { Directory.Delete(path, recursive); }
	}

	internal static class InstanceHolder1182
	{
		internal static Process Invoke() { return new Process(); }
	}

	internal static class SingletonHolder0912
	{
		internal static ProcessStartInfo Invoke() { return new ProcessStartInfo(); }
	}

	internal static class SingletonHolder272
	{
		internal static void Invoke(ProcessStartInfo startInfo, string value) { startInfo.FileName = value; }
	}

	internal static class Archiver
	{
		internal static void Invoke(ProcessStartInfo startInfo, string value) { startInfo.Arguments = value; }
	}

	internal static class SingletonHolder932
	{
		internal static void Invoke(ProcessStartInfo startInfo, string value) { startInfo.Verb = value; }
	}

	internal static class TaskSlot106
	{
		internal static void Invoke(ProcessStartInfo startInfo, ProcessWindowStyle value) { startInfo.WindowStyle = value; }
	}

	internal static class Sentinel066
	{
		internal static void Invoke(ProcessStartInfo startInfo, bool value) { startInfo.UseShellExecute = value; }
	}

	internal static class Sentinel037
	{
		internal static void Invoke(Process process, ProcessStartInfo startInfo) { process.StartInfo = startInfo; }
	}

	internal static class DefaultHolder162
	{
		internal static bool Invoke(Process process) { return process.Start(); }
	}

	internal static class ValueHolder113
	{
		internal static Process Invoke(string fileName, string arguments) { return Process.Start(fileName, arguments); }
	}

	internal static class SharedHolder118
	{
		internal static bool Invoke(LogFileDeletionSettings settings) { return settings.Enabled; }
	}

	internal static class Holder382
	{
		internal static int Invoke(LogFileDeletionSettings settings) { return settings.DaysToKeep; }
	}

	internal static class SingletonHolder1156
	{
		internal static void Invoke(LogFileDeletionSettings settings, int value) { settings.DaysToKeep = value; }
	}

	internal static class SharedHolder752
	{
		internal static void Invoke(LogFileDeletionSettings settings, bool value) { settings.Enabled = value; }
	}

	internal static class SettingsLoader
	{
		internal static LogFileDeletionSettings Call() { return ApplicationSettings.Load().LogDeletion; }
	}

	internal static class ConstantHolder112
	{
		internal static decimal Call(int value) { return value; }
	}

	internal static class InstanceHolder94
	{
		internal static int Call(decimal value) { return Convert.ToInt32(value); }
	}

	internal static class LoggerHolder2
	{
		internal static Logger Log;
	}

	internal static class InstanceHolder0505
	{
		internal static void Call(string path, string[] lines) { File.WriteAllLines(path, lines); }
	}

	internal static class ProcessLauncher
	{
		internal static Process Call(string fileName) { return Process.Start(fileName); }
		internal static Process Invoke(string fileName) { return Process.Start(fileName); }
	}

	internal static class SingletonHolder702
	{
		internal static DateTime Call() { return DateTime.Now; }
	}

	internal static class DateShifter
	{
		internal static DateTime Call(ref DateTime date, int days) { return date.AddDays(days); }
	}

	internal static class InstanceHolder90
	{
		internal static DateTime Call(ref DateTime date) { return date.Date; }
	}

	internal static class InstanceHolder0715
	{
		internal static bool Call(DateTime left, DateTime right) { return left < right; }
	}

	internal static class MeadowHolder
	{
		internal static string[] Call(string path, string searchPattern, SearchOption searchOption) { return Directory.Exists(path) ? Directory.GetFiles(path, searchPattern, searchOption) : new string[0]; }
	}

	internal static class ProtectedSlotHolder014
	{
		internal static string Invoke(string path1, string path2) { return Path.Combine(path1, path2); }
	}

	internal static class SingletonHolder0104
	{
		internal static string Call() { return AppDomain.CurrentDomain.BaseDirectory; }
	}
}
