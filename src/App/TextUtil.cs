/*
 * Helpers for plain strings and path text. Two of them rebuild a string one character at a time
 * against a character set that a helper supplies: one puts a replacement string in place of each
 * match, the other drops matches. ValueOrDefault and IsRootPath choose their results from
 * comparisons whose thresholds come from embedded data.
 */
using System.IO;
using System.Linq;

namespace App
{
    internal static class TextUtil
    {
        public static string ValueOrDefault(string value, string fallback)
        {
	        // Aurora.Invoke always gets value first; its second argument is "" when Sentinel096 on
	        // the two StaticHolder52 results is true, and otherwise fallback.
	        value = Aurora.Invoke(value, Sentinel096.Apply(StaticHolder52.Apply(value), StaticHolder52.Apply(fallback)) ? "" : fallback);
	        return value;
        }

        public static string ReplaceInvalidChars(string value, string replacement = "")
        {
	        var fileNameBuilder = InstanceHolder1294.Invoke();
	        char[] characters = InstanceHolder0522.Apply(value);
	        // Both the start index and the step are read from embedded data.
	        for (int i = EmbeddedDataReader.ReadInt32(71356); i < CharArrayLengthReader.GetLength(characters); i += EmbeddedDataReader.ReadInt32(71360))
	        {
		        char character = characters[i];
		        // An empty replacement deletes matching characters; otherwise each match becomes
		        // the whole replacement string, which may be longer than one character.
		        TaskSentinel103.Apply(fileNameBuilder, SingletonHolder1272.Invoke().Contains(character) ? replacement : SlotHolder130.Invoke(ref character));
	        }
	        return Holder43.Apply(fileNameBuilder);
        }

        public static string RemoveInvalidChars(string value)
        {
	        char[] characters = InstanceHolder0522.Apply(value);
	        // InstanceHolder0854.Invoke is called again for each character tested.
	        return string.Join("", characters.Where(character => !Enumerable.Contains(InstanceHolder0854.Invoke(), character)).ToArray<char>());
        }

        public static bool IsRootPath(string path)
        {
	        if (InstanceHolder1014.Apply(path) < EmbeddedDataReader.ReadInt32(71364))
	        {
		        // Gives true when the separator test, as 1 or 0, equals the embedded value; the
		        // separator is the current platform's.
		        return (StaticHolder06.Apply(path, Path.DirectorySeparatorChar) < EmbeddedDataReader.ReadInt32(71368) ? 1 : 0) == EmbeddedDataReader.ReadInt32(71372);
	        }
	        // Inputs that do not fall below the first threshold return a fixed embedded flag
	        // without looking for the separator.
	        return EmbeddedDataReader.ReadInt32(71376) != 0;
        }
    }
}
