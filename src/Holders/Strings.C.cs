using System;

namespace App
{
	internal static class Sentinel054
	{
		internal static Type FromGuid(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); }
	}

	internal static class IntTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(int).TypeHandle; }
	}

	internal static class StringTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(string).TypeHandle; }
	}

	internal static class BoolTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(bool).TypeHandle; }
	}

	internal static class StringMatcher
	{
		internal static bool Equals2(string a, string b) { return string.Equals(a, b); }
	}

	internal static class Peak
	{
		internal static string Invoke(string format, object arg0) { return string.Format(format, arg0); }
		internal static string Invoke(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); }
		internal static string Invoke(string format, object arg0, object arg1, object arg2) { return string.Format(format, arg0, arg1, arg2); }
		internal static string Invoke(string format, params object[] args) { return string.Format(format, args); }
		internal static string Call(string format, object arg0) { return string.Format(format, arg0); }
		internal static string Call(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); }
		internal static string Call(string format, object arg0, object arg1, object arg2) { return string.Format(format, arg0, arg1, arg2); }
		internal static string Call(string format, params object[] args) { return string.Format(format, args); }
		internal static string Format(string format, object arg0, object arg1) { return string.Format(format, arg0, arg1); }
		internal static string Format(string format, params object[] args) { return string.Format(format, args); }
	}

	internal static class WrenchHolder
	{
		internal static string Invoke(Exception ex) { return ex.Message; }
		internal static string Call(Exception ex) { return ex.Message; }
		internal static string Describe(Exception ex) { return ex.Message; }
	}

	internal static class SingletonHolder0872
	{
		internal static string Invoke(ref decimal value, string format) { return value.ToString(format); }
	}

	internal static class SingletonHolder413
	{
		internal static decimal Invoke(decimal dividend, decimal divisor) { return decimal.Divide(dividend, divisor); }
	}

	internal static class StaticHolder1072
	{
		internal static decimal Invoke(int value) { return new decimal(value); }
	}

	internal static class SingletonHolder402
	{
		internal static void Invoke(Action<string> action, string text) { action(text); }
		internal static void Call(Action<string> action, string text) { action(text); }
	}
}
