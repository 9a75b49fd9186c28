using System.IO;

namespace App
{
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
}
