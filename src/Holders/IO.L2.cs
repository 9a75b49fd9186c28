using System.Diagnostics;
using System.IO;

namespace App
{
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
}
