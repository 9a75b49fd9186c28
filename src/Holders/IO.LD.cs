using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Talnelia._360Sync.Platform;
using Talnelia.Util.Logging;

namespace App
{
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
