using System.Collections.Generic;
using System.Globalization;

namespace App
{
	/// <summary>
	/// Reads the program's constant table: the embedded text resource Data.txt, one entry a line,
	/// "key&lt;TAB&gt;value", the value an invariant-culture number.
	/// </summary>
	internal static class EmbeddedDataReader
	{
		private static Dictionary<int, string> _table;

		private static string Read(int key)
		{
			if (_table == null)
			{
				_table = EmbeddedStringReader.Load("Data.txt", false);
			}
			string value;
			if (!_table.TryGetValue(key, out value))
			{
				throw new KeyNotFoundException("Data table has no key " + key.ToString(CultureInfo.InvariantCulture));
			}
			return value;
		}

		internal static int ReadInt32(int key)
		{
			return int.Parse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture);
		}

		internal static float ReadSingle(int key)
		{
			return float.Parse(Read(key), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		internal static double ReadDouble(int key)
		{
			return double.Parse(Read(key), NumberStyles.Float, CultureInfo.InvariantCulture);
		}
	}
}
