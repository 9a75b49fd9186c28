using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml;
using System;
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

	internal static class ForgeAPI
	{
		internal static string ResultKey => EmbeddedStringReader.ReadString(59059);
		internal static string ItemTypeKey => EmbeddedStringReader.ReadString(275884);
	}

	internal static class StringChecker
	{
		internal static bool Call(string value) { return string.IsNullOrEmpty(value); }
	}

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

	internal static class SingletonHolder0703
	{
		internal static string c77f3bbcec5ce064711a6842b35803218(XmlNode node) { return node.Name; }
	}

	internal static class XmlElementTryCaster
	{
		internal static XmlElement TryCast(XmlNode node) { return node as XmlElement; }
	}

	internal static class DefaultHolder1083
	{
		internal static string c77f3bbcec5ce064711a6842b35803218(XmlElement element, string name) { return element.GetAttribute(name); }
	}
}
