using System;

namespace App
{
	internal static class GuidFactory
	{
		internal static Guid Invoke() { return Guid.NewGuid(); }
	}

	internal static class TextSlot
	{
		internal static string Call(string value, int startIndex, int length) { return value.Substring(startIndex, length); }
	}

	internal static class InstanceHolder664
	{
		internal static string Call(string value, int totalWidth, char paddingChar) { return value.PadLeft(totalWidth, paddingChar); }
	}
}
