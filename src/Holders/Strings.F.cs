using System.Collections.Specialized;

namespace App
{
	internal static class Slot6
	{
		internal static string Invoke(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); }
		internal static string Invoke(string format, object arg0, object arg1, object arg2) { return string.Format(format, arg0, arg1, arg2); }
		internal static string Invoke(string format, params object[] args) { return string.Format(format, args); }
		internal static string Call(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); }
		internal static string Call(string format, object arg0, object arg1, object arg2) { return string.Format(format, arg0, arg1, arg2); }
		internal static string Call(string format, params object[] args) { return string.Format(format, args); }
		internal static string Format(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); }
		internal static string Format(string format, object arg0, object arg1, object arg2) { return string.Format(format, arg0, arg1, arg2); }
		internal static string Format(string format, params object[] args) { return string.Format(format, args); }
	}

	internal static class StringConcatenator
	{
		internal static string Invoke(string[] values) { return string.Concat(values); }
	}

	internal static class Sentinel096
	{
		internal static bool Apply(string value, string suffix) { return value.EndsWith(suffix); }
		internal static bool Invoke(string value, string suffix) { return value.EndsWith(suffix); }
	}

	internal static class SlotHolder130
	{
		internal static string Invoke(ref char value) { return value.ToString(); }
	}

	internal static class SingletonHolder634
	{
		internal static string Invoke(ref bool value) { return value.ToString(); }
	}

	internal static class TextHolder
	{
		internal static string Apply(string value) { return value.ToLowerInvariant(); }
	}

	internal static class ConstantHolder084
	{
		internal static NameValueCollection Invoke() { return new NameValueCollection(); }
	}

	internal static class InstanceHolder0742
	{
		internal static void Apply(NameValueCollection values, string name, string value) { values.Add(name, value); }
		internal static void Invoke(NameValueCollection values, string name, string value) { values.Add(name, value); }
	}
}
