using System;

namespace App
{
	internal static class SingletonHolder1176
	{
		internal static string Call() { return Environment.NewLine; }
		internal static string Invoke() { return Environment.NewLine; }
		internal static string cc7ed0fe86838f6fc719f5745b1aee501() { return Environment.NewLine; }
	}

	internal static class SharedHolder912
	{
		internal static string Call(string value, int totalWidth) { return value.PadRight(totalWidth); }
	}

	internal static class InstanceHolder095
	{
		internal static bool IsSet(string value) { bool result; return bool.TryParse(value, out result) && result; }
		internal static bool Invoke(string value) { return bool.Parse(value); }
	}

	internal static class Packer
	{
		internal static bool StringEquals(string a, string b, StringComparison comparisonType) { return string.Equals(a, b, comparisonType); }
		internal static bool Call(string a, string b, StringComparison comparisonType) { return string.Equals(a, b, comparisonType); }
	}
}

namespace App
{
	internal static class ShadowToken
	{
		internal static string Invoke(string separator, System.Collections.Generic.IEnumerable<string> values) { return string.Join(separator, values); }
		internal static string Call(string separator, System.Collections.Generic.IEnumerable<string> values) { return string.Join(separator, values); }
	}

	internal static class SharedHolder103
	{
		internal static int Invoke(string value, string search) { return value.LastIndexOf(search); }
	}

	internal static class StaticHolder63
	{
		internal static string Invoke<T>(ref T value) where T : struct { return value.ToString(); }
	}

	internal static class SingletonHolder110
	{
		internal static TResult Invoke<T, TResult>(Func<T, TResult> selector, T value) { return selector(value); }
	}

	internal static class InstanceHolder064
	{
		internal static int Invoke<T>(System.Collections.Generic.List<T> list) { return list.Count; }
	}
}

namespace App
{
	internal static class FileExtensionAccessor
	{
		internal static string Invoke(string path) { return System.IO.Path.GetExtension(path); }
	}

	internal static class SharedHolder127
	{
		internal static bool Invoke(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
		internal static bool Apply(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
	}

	internal static class InstanceHolder0863
	{
		internal static bool Call(string a, string b, StringComparison comparisonType) { return string.Equals(a, b, comparisonType); }
	}

	internal static class SingletonHolder0464
	{
		internal static string Invoke(string path, string extension) { return System.IO.Path.ChangeExtension(path, extension); }
	}

	internal static class Thicket
	{
		internal static string Call(System.IO.FileInfo info) { return info.Extension; }
	}
}

namespace App
{
	internal static class ConstantHolder011
	{
		internal static string Invoke(ref DateTime value, string format) { return value.ToString(format); }
		internal static string Call(ref DateTime value, string format) { return value.ToString(format); }
	}

	/// <summary>
	/// The folder paths (of a project's flat list of folder paths) that lie directly below a folder.
	/// </summary>
	internal static class NameMatcher
	{
		internal static string[] Match(string parentPath, string[] folderPaths, bool ignoreCase)
		{
			char[] separators = { '/', '\\' };
			string parent = (parentPath ?? "").TrimEnd(separators);
			StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(folderPaths ?? new string[0], path =>
			{
				string trimmed = path.TrimEnd(separators);
				int index = trimmed.LastIndexOfAny(separators);
				string folderParent = index < 0 ? "" : trimmed.Substring(0, index);
				return !string.Equals(trimmed, parent, comparison) && string.Equals(folderParent, parent, comparison);
			}));
		}
	}
}
