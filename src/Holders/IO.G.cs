using System.IO;
using System.Net;
using System.Text;

namespace App
{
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
}
