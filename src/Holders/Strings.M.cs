using System.IO;
using System.Xml;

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
