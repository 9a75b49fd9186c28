using System;

namespace App
{
	internal static class InstanceHolder0714
	{
		internal static bool Invoke(Func<bool> function) { return function(); }
	}

	internal static class InertToken
	{
		internal static object Call(object value, Type conversionType) { return Convert.ChangeType(value, conversionType); }
	}

	internal static class InstanceHolder0522
	{
		internal static char[] Call(string text) { return text.ToCharArray(); }
		internal static char[] Apply(string text) { return text.ToCharArray(); }
	}
}
