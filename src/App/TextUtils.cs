/*
 * Provides string helpers: Base64 wrapping in ProtectValue, SHA-512 hashing in ComputeKeyedHash,
 * and a keyed character XOR in XorWithKey that builds on both. It also offers token creation,
 * literal replacement, separator normalizing and regex word matching. XorWithKey derives its
 * keystream through repeated ComputeKeyedHash calls and passes its text through ProtectValue, and
 * CreateToken also draws on ComputeKeyedHash. Many lengths, offsets and flags are read from
 * EmbeddedDataReader and EmbeddedStringReader on each call, so behavior depends on that data. The
 * class keeps no state of its own.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace App
{
    internal static class TextUtils
    {
        /// <summary>
        /// Works in one direction per call. The result is empty when value is null or empty, or
        /// when encode and decode are both true or both false. Example: encoding "hi" takes the
        /// UTF-8 bytes 0x68 0x69 and returns "aGk=".
        /// </summary>
        public static string ProtectValue(string value, bool encode = false, bool decode = false, bool throwOnError = false)
        {
            try
            {
                bool flag;
                if (!string.IsNullOrEmpty(value))
                {
                    flag = encode != decode;
                }
                else
                {
                    flag = false;
                }
                string result;
                if (!flag)
                {
                    result = "";
                }
                else if (encode)
                {
                    result = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                }
                else if (decode)
                {
                    result = Encoding.UTF8.GetString(Convert.FromBase64String(value));
                }
                else
                {
                    result = value;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Decoding text that is not valid Base64 is the failure that lands here. It is
                // rethrown only when throwOnError is set; otherwise control falls through and an
                // empty string is returned.
                if (throwOnError)
                {
                    throw ex;
                }
            }
            return "";
        }

        /// <summary>
        /// Only transforms when value and key are both non-empty and exactly one of encrypt or
        /// decrypt is set; otherwise value is returned unchanged.
        /// </summary>
        public static string XorWithKey(string value, string key, bool encrypt = false, bool decrypt = false)
        {
            bool flag;
            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(key))
            {
                flag = encrypt != decrypt;
            }
            else
            {
                flag = false;
            }
            string result;
            if (!flag)
            {
                result = value;
            }
            else
            {
                // The keystream starts as the key padded with characters read from data. It is
                // then hashed twice, with the + and - markers swapped between prefix and suffix.
                string s = key + "".PadRight(EmbeddedDataReader.ReadInt32(71496), (char)EmbeddedDataReader.ReadInt32(71500));
                s = ComputeKeyedHash(s, "+", "-");
                s = ComputeKeyedHash(s, "-", "+");
                if (decrypt)
                {
                    // A trailing % marks output from the short-result branch of encryption. The
                    // marker is stripped, the inner layer is undone by a recursive call, and the
                    // text is cut at an embedded marker and left-trimmed before the Base64 step.
                    if (value.EndsWith("%"))
                    {
                        value = value.Substring(EmbeddedDataReader.ReadInt32(71504), value.Length - "%".Length);
                        value = XorWithKey(value, key, EmbeddedDataReader.ReadInt32(71508) != 0, EmbeddedDataReader.ReadInt32(71512) != 0);
                        value = value.Substring(EmbeddedDataReader.ReadInt32(71516), value.IndexOf(EmbeddedStringReader.ReadString(3633)));
                        value = Strings.LTrim(value);
                    }
                    value = ProtectValue(value, EmbeddedDataReader.ReadInt32(71520) != 0, EmbeddedDataReader.ReadInt32(71524) != 0, EmbeddedDataReader.ReadInt32(71528) != 0);
                }
                string tmp = "";
                int i = s.Length;
                string text = value;
                int j = 0;
                while (j < text.Length)
                {
                    char num = text[j];
                    // Once the index passes a limit near the end of the current keystream, a new
                    // block is made by hashing the old one with the index as prefix and suffix and
                    // taking a slice, so long inputs keep drawing fresh keystream.
                    if (i > s.Length - EmbeddedDataReader.ReadInt32(71536))
                    {
                        s = ComputeKeyedHash(s, i.ToString(), i.ToString());
                        s = s.Substring(EmbeddedDataReader.ReadInt32(71540), EmbeddedDataReader.ReadInt32(71544));
                        i = EmbeddedDataReader.ReadInt32(71548);
                    }
                    // Each character is XORed with one keystream character, so applying the same
                    // keystream to the output restores the input.
                    tmp += ((char)(num ^ s[i])).ToString();
                    i += 1;
                    j += 1;
                }
                if (encrypt)
                {
                    tmp = ProtectValue(tmp, EmbeddedDataReader.ReadInt32(71560) != 0, EmbeddedDataReader.ReadInt32(71564) != 0, EmbeddedDataReader.ReadInt32(71568) != 0);
                    // Short results are padded, cut to a length read from data, wrapped by a
                    // recursive call and tagged with %, which is the layer the decrypt branch
                    // removes.
                    if (tmp.Length < EmbeddedDataReader.ReadInt32(71572))
                    {
                        tmp = tmp + "".PadRight(EmbeddedDataReader.ReadInt32(71576), (char)EmbeddedDataReader.ReadInt32(71580));
                        tmp = tmp.Substring(EmbeddedDataReader.ReadInt32(71584), EmbeddedDataReader.ReadInt32(71588));
                        tmp = XorWithKey(tmp, key, EmbeddedDataReader.ReadInt32(71592) != 0, EmbeddedDataReader.ReadInt32(71596) != 0) + "%";
                    }
                }
                result = tmp;
            }
            return result;
        }

        /// <summary>
        /// value must not be null, because ToString is called on it before parsing.
        /// </summary>
        public static bool IsGuid(object value)
        {
            Guid guid;
            return Guid.TryParse(value.ToString(), out guid);
        }

        /// <summary>
        /// Parses with the current culture's number format, so the separators that are accepted
        /// depend on it.
        /// </summary>
        public static bool IsDecimal(object value)
        {
            decimal num;
            return decimal.TryParse(value.ToString(), out num);
        }

        public static string CreateToken(int length)
        {
            string text;
            // Each pass appends the 88-character Base64 SHA-512 hash of a fresh GUID, minus three
            // embedded substrings, until at least length characters exist. The result is then cut
            // to length from an offset read from data.
            for (text = ""; text.Length < length; text += ComputeKeyedHash(Guid.NewGuid().ToString(), "", "").Replace(EmbeddedStringReader.ReadString(14077), "").Replace(EmbeddedStringReader.ReadString(16482), "").Replace(EmbeddedStringReader.ReadString(60337), "")) { }
            return text.Substring(EmbeddedDataReader.ReadInt32(71600), length);
        }

        public static string ReplaceAll(string value, string find, string replacement, StringComparison comparison)
        {
            if (string.IsNullOrEmpty(find))
            {
                return value;
            }
            StringBuilder stringBuilder = new StringBuilder();
            int num = 0;
            // Example: "aXbXc" with find "X" and replacement "--" appends "a", "--", "b", "--",
            // then the tail "c", giving "a--b--c".
            int num2 = value.IndexOf(find, comparison);
            while (num2 != -1)
            {
                stringBuilder.Append(value.Substring(num, num2 - num));
                stringBuilder.Append(replacement);
                num2 += find.Length;
                num = num2;
                // Searching resumes after the match in the original string, so matches never
                // overlap and replacement text is never searched.
                num2 = value.IndexOf(find, num2, comparison);
            }
            stringBuilder.Append(value.Substring(num));
            return stringBuilder.ToString();
        }

        public static string NormalizeSeparator(string value, string separator = " ")
        {
            // The three embedded strings are replaced in this order, each by separator.
            return value.Replace(EmbeddedStringReader.ReadString(60340), separator).Replace(EmbeddedStringReader.ReadString(60345), separator).Replace(EmbeddedStringReader.ReadString(14807), separator);
        }

        public static string ComputeKeyedHash(string value, string prefix = "", string suffix = "")
        {
            // prefix and suffix are joined around value before hashing, so the hash changes with
            // them; the empty defaults give a plain SHA-512. The 64 hash bytes encode to 88 Base64
            // characters.
            byte[] array = Encoding.UTF8.GetBytes(prefix + value + suffix);
            using (SHA512 sha = SHA512Managed.Create())
            {
                array = sha.ComputeHash(array);
            }
            return Convert.ToBase64String(array);
        }

        public static bool IsPatternMatch(string text, string word, bool ignoreCase = false)
        {
            // word is regex-escaped so its characters match literally, except where the two
            // embedded replacements rewrite the escaped text. It is then placed into an embedded
            // format string to form the pattern.
            string input = string.Format(EmbeddedStringReader.ReadString(59467), Regex.Escape(word).Replace(EmbeddedStringReader.ReadString(59478), EmbeddedStringReader.ReadString(59483)).Replace(EmbeddedStringReader.ReadString(59488), EmbeddedStringReader.ReadString(1299)));
            return Regex.IsMatch(text, input, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }
    }
}
