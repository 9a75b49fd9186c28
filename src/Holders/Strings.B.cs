using System;

namespace App
{
	internal static class SingletonHolder1176
	{
		internal static string Call() { return Environment.NewLine; }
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
