using System;
using System.Text;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
	internal static class StringCaster
	{
		internal static string CastToString(object value) { return (string)value; }
	}

	internal static class TaskSentinel103
	{
		internal static StringBuilder Invoke(StringBuilder builder, string value) { return builder.Append(value); }
		internal static StringBuilder Call(StringBuilder builder, string value) { return builder.Append(value); }
		internal static StringBuilder Apply(StringBuilder builder, string value) { return builder.Append(value); }
	}

	internal static class RequirementFlags
	{
		internal static string Invoke(IntegrationExtensions.Requirements requirement) { return requirement.RequirementDisplayString(); }
		internal static string Call(IntegrationExtensions.Requirements requirement) { return requirement.RequirementDisplayString(); }
	}

	internal static class StaticHolder52
	{
		internal static string Invoke(string value) { return value.ToLower(); }
		internal static string Call(string value) { return value.ToLower(); }
		internal static string Apply(string value) { return value.ToLower(); }
		internal static string Create(string value) { return value.ToLower(); }
	}

	internal static class Holder43
	{
		internal static string Invoke(object value) { return value.ToString(); }
		internal static string Call(object value) { return value.ToString(); }
		internal static string Apply(object value) { return value.ToString(); }
	}

	internal static class SingletonHolder0062
	{
		internal static bool Invoke(string value, string prefix) { return value.StartsWith(prefix); }
		internal static bool Matches(string value, string prefix) { return value.StartsWith(prefix); }
	}

	internal static class SingletonHolder053
	{
		internal static bool Invoke(string a, string b, StringComparison comparison) { return string.Equals(a, b, comparison); }
	}

	internal static class InstanceHolder1294
	{
		internal static StringBuilder Invoke() { return new StringBuilder(); }
		internal static StringBuilder Call() { return new StringBuilder(); }
	}

	internal static class Aurora
	{
		internal static string Invoke(string a, string b) { return string.Concat(a, b); }
		internal static string Call(string a, string b) { return string.Concat(a, b); }
	}

	internal static class BodyBuilder
	{
		internal static string Invoke(string a, string b, string c) { return string.Concat(a, b, c); }
		internal static string Call(string a, string b, string c) { return string.Concat(a, b, c); }
	}

	internal static class TaskSlot090
	{
		internal static bool Invoke(string a, string b) { return a != b; }
		internal static bool Call(string a, string b) { return a != b; }
	}

	internal static class StringValidator
	{
		internal static bool Invoke(string value) { return string.IsNullOrEmpty(value); }
		internal static bool Call(string value) { return string.IsNullOrEmpty(value); }
		internal static bool Check(string value) { return string.IsNullOrEmpty(value); }
		internal static bool IsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }
	}

	internal static class CodecHolder
	{
		internal static string Invoke(string value, char[] trimChars) { return value.TrimEnd(trimChars); }
	}

	internal static class CharArrayFactory
	{
		internal static char[] CreateArray(int length) { return new char[length]; }
	}

	internal static class Sentinel020
	{
		internal static string Invoke(string value, int startIndex) { return value.Substring(startIndex); }
		internal static string Call(string value, int startIndex) { return value.Substring(startIndex); }
		internal static string Run(string value, int startIndex) { return value.Substring(startIndex); }
		internal static string Apply(string value, int startIndex) { return value.Substring(startIndex); }
	}

	internal static class StaticHolder06
	{
		internal static int Invoke(string value, char c) { return value.LastIndexOf(c); }
		internal static int Call(string value, char c) { return value.LastIndexOf(c); }
		internal static int Apply(string value, char c) { return value.LastIndexOf(c); }
	}

	internal static class IntToStringConverter
	{
		internal static string Invoke(ref int value) { return value.ToString(); }
		internal static string Call(ref int value) { return value.ToString(); }
	}

	internal static class InstanceHolder1015
	{
		internal static string Invoke(ref byte value, string format) { return value.ToString(format); }
		internal static string Call(ref byte value, string format) { return value.ToString(format); }
	}

	internal static class ConstantHolder014
	{
		internal static Encoding Invoke() { return Encoding.UTF8; }
		internal static Encoding Call() { return Encoding.UTF8; }
	}

	internal static class WorkerLocator
	{
		internal static byte[] Invoke(Encoding encoding, string value) { return encoding.GetBytes(value); }
		internal static byte[] Call(Encoding encoding, string value) { return encoding.GetBytes(value); }
	}

	internal static class InstanceHolder0375
	{
		internal static void Invoke(string value) { Console.WriteLine(value); }
		internal static void Call(string value) { Console.WriteLine(value); }
	}
}
