using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace App
{
	/// <summary>
	/// Reads the program's string table: the embedded text resource Strings.txt, one entry a line,
	/// "key&lt;TAB&gt;value", with \n, \t and \\ escaped in the value.
	/// </summary>
	internal static class EmbeddedStringReader
	{
		private static Dictionary<int, string> _table;

		internal static string ReadString(int key)
		{
			if (_table == null)
			{
				_table = Load("Strings.txt", true);
			}
			string value;
			if (!_table.TryGetValue(key, out value))
			{
				throw new KeyNotFoundException("String table has no key " + key.ToString(CultureInfo.InvariantCulture));
			}
			return value;
		}

		internal static Dictionary<int, string> Load(string resourceName, bool unescape)
		{
			var table = new Dictionary<int, string>();
			using (Stream stream = typeof(EmbeddedStringReader).Assembly.GetManifestResourceStream(resourceName))
			using (var reader = new StreamReader(stream, Encoding.UTF8))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					int tab = line.IndexOf('\t');
					if (tab <= 0)
					{
						continue;
					}
					string value = line.Substring(tab + 1);
					table[int.Parse(line.Substring(0, tab), CultureInfo.InvariantCulture)] = unescape ? Unescape(value) : value;
				}
			}
			return table;
		}

		private static string Unescape(string value)
		{
			if (value.IndexOf('\\') < 0)
			{
				return value;
			}
			var builder = new StringBuilder(value.Length);
			for (int i = 0; i < value.Length; i++)
			{
				char c = value[i];
				if (c == '\\' && i + 1 < value.Length)
				{
					char next = value[++i];
					builder.Append(next == 'n' ? '\n' : next == 't' ? '\t' : next == 'r' ? '\r' : next);
				}
				else
				{
					builder.Append(c);
				}
			}
			return builder.ToString();
		}
	}
}
