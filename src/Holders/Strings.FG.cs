namespace App
{
	internal static class ForgeAPI
	{
		internal static string ResultKey => EmbeddedStringReader.ReadString(59059);
		internal static string ItemTypeKey => EmbeddedStringReader.ReadString(275884);
	}

	internal static class StringChecker
	{
		internal static bool Call(string value) { return string.IsNullOrEmpty(value); }
	}
}
