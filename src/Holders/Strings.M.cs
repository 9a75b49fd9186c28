using System.IO;

namespace App
{
	internal static class CharArrayLengthReader
	{
		internal static int GetLength(char[] characters) { return characters.Length; }
	}

	internal static class SingletonHolder1272
	{
		internal static char[] Invoke() { return Path.GetInvalidFileNameChars(); }
	}

	internal static class InstanceHolder0854
	{
		internal static char[] Invoke() { return Path.GetInvalidFileNameChars(); }
	}
}
