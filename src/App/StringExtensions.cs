/*
 * Extension helpers for strings and SecureString: null-safe comparisons, Base64, line splitting,
 * wildcard matching, version-like digit extraction, trailing-number increment, MD5 hashing, a
 * keyed XOR cipher and a Rijndael cipher. Several helpers build on each other. EncryptText (an MD5
 * hash rendered as Base64) drives the XOR keystream, RandomString and the default Rijndael vector.
 * XorCipher calls itself to wrap short results in a fixed-size envelope. Encrypt and Decrypt hand
 * their inputs to the private RijndaelCipher class, which stores them and runs one pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace App
{
	internal static class StringExtensions
	{
		public static bool IsNullOrEmpty(this string value)
		{
			return string.IsNullOrEmpty(value);
		}

		public static string OrDefault(this string value, string defaultValue)
		{
			if (!string.IsNullOrEmpty(value))
			{
				return value;
			}
			return defaultValue;
		}

		public static bool EqualsIgnoreCase(this string value, string other)
		{
			return string.Equals(value, other, StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool ContainsIgnoreCase(this string value, string text)
		{
			if (value == null)
			{
				return false;
			}
			return value.IndexOf(text, StringComparison.OrdinalIgnoreCase) != -1;
		}

		public static string ToBase64(this string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return "";
			}
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(value.ToCharArray()));
		}

		/// <summary>
		/// Malformed Base64 yields "" unless throwOnError is set, so callers cannot tell bad input
		/// from empty input.
		/// </summary>
		public static string FromBase64(this string value, bool throwOnError = false)
		{
			if (string.IsNullOrEmpty(value))
			{
				return "";
			}
			try
			{
				return Encoding.UTF8.GetString(Convert.FromBase64String(value));
			}
			catch (Exception)
			{
				if (throwOnError)
				{
					throw;
				}
				return "";
			}
		}

		/// <summary>
		/// Exactly one of encode or decode must be true. Encoding XORs the text, Base64-encodes it,
		/// and may wrap the result in a second encoded layer tagged "enc|". Decoding reverses those
		/// steps.
		/// </summary>
		public static string XorCipher(this string value, string key, bool encode = false, bool decode = false)
		{
			if (!(encode ^ decode))
			{
				throw new ArgumentException("One and only one of these flags must be true");
			}
			if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(key))
			{
				return value;
			}
			// The key is padded with 256 spaces and then hashed twice, so the keystream seed is 24
			// Base64 characters whatever the key length.
			string keyText = key + "".PadLeft(256, ' ');
			keyText = keyText.EncryptText("\t", "\n");
			keyText = keyText.EncryptText("\n", "\t");
			if (decode)
			{
				// A trailing "enc|" marks the wrapped form. The inner call decodes to the
				// space-padded 256-character text, and cutting at the first space works because
				// Base64 output holds no spaces.
				if (value.EndsWith("enc|"))
				{
					value = value.Substring(0, value.Length - "enc|".Length);
					value = value.XorCipher(key, false, true);
					value = value.Substring(0, value.IndexOf(" "));
					value = value.Trim();
				}
				value = value.FromBase64(false);
			}
			string result = "";
			// Starting at keyText.Length forces a re-key before the first character. That first
			// re-key hashes with "24" around the text; later blocks hash with "22".
			int keyIndex = keyText.Length;
			string source = value;
			int position = 0;
			while (position < source.Length)
			{
				char character = source[position];
				// Each 22-character keystream block is the MD5/Base64 hash of the previous block.
				// Taking 22 of the 24 characters drops the trailing "==" padding.
				if (keyIndex > keyText.Length - 1)
				{
					keyText = keyText.EncryptText(keyIndex.ToString(), keyIndex.ToString());
					keyText = keyText.Substring(0, 22);
					keyIndex = 0;
				}
				string previous = result;
				char mixed = (char)(character ^ keyText[keyIndex]);
				result = previous + mixed.ToString();
				keyIndex += 1;
				position += 1;
			}
			if (encode)
			{
				result = result.ToBase64();
				// Results under 256 characters are padded to exactly 256 with spaces and encoded
				// once more. The Base64 of 256 characters is longer than 256, so the recursion
				// stops after one level.
				if (result.Length < 256)
				{
					result = result + "".PadLeft(256, ' ');
					result = result.Substring(0, 256);
					result = result.XorCipher(key, true, false) + "enc|";
				}
			}
			return result;
		}

		/// <summary>
		/// Each pass appends a 24-character Base64 hash of a new GUID, so the output can contain
		/// '+', '/' and '='. A length of 0 returns "".
		/// </summary>
		public static string RandomString(int length)
		{
			StringBuilder stringBuilder = new StringBuilder();
			while (stringBuilder.Length < length)
			{
				stringBuilder.Append(Guid.NewGuid().ToString().EncryptText("", "").Replace("-", "").Replace("{", "").Replace("}", ""));
			}
			return stringBuilder.ToString().Substring(0, length);
		}

		public static string JoinNonEmpty(this string value, string separator)
		{
			return string.Join(separator, value.SplitOnSeparators(StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>
		/// Splits on CRLF, the platform newline and LF, which handles text from either line-ending
		/// convention.
		/// </summary>
		public static string[] SplitOnSeparators(this string value, StringSplitOptions options = StringSplitOptions.RemoveEmptyEntries)
		{
			return value.Split(new string[]
			{
				"\r\n",
				Environment.NewLine,
				"\n"
			}, options);
		}

		/// <summary>
		/// The result is a one-way MD5 hash, not reversible encryption; it is always 24 Base64
		/// characters.
		/// </summary>
		public static string EncryptText(this string value, string prefix = "", string suffix = "")
		{
			byte[] hash = Encoding.UTF8.GetBytes(prefix + value + suffix);
			hash = MD5.Create().ComputeHash(hash);
			return Convert.ToBase64String(hash);
		}

		/// <summary>
		/// Only * and ? act as wildcards; everything else is escaped and the match must span the
		/// whole input. For example, "*.txt" matches "a.TXT" unless caseSensitive is true.
		/// </summary>
		public static bool MatchesPattern(this string value, string pattern, bool caseSensitive = false)
		{
			string text = string.Format("^({0})$", Regex.Escape(pattern.Trim()).Replace("\\*", ".*").Replace("\\?", "."));
			string input = value;
			string regexPattern = text;
			RegexOptions options;
			if (!caseSensitive)
			{
				options = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			}
			else
			{
				options = RegexOptions.Compiled;
			}
			return Regex.IsMatch(input, regexPattern, options);
		}

		public static string ReplaceAll(this string value, string oldValue, string newValue)
		{
			StringBuilder stringBuilder = new StringBuilder();
			int start = 0;
			// The search is case-insensitive and resumes after each match, so replacements are
			// never rescanned. For example, "aXbxc" with "x" and "-" gives "a-b-c".
			for (int index = value.IndexOf(oldValue, StringComparison.OrdinalIgnoreCase); index != -1; index = index + oldValue.Length, start = index, index = value.IndexOf(oldValue, index, StringComparison.OrdinalIgnoreCase))
			{
				stringBuilder.Append(value.Substring(start, index - start));
				stringBuilder.Append(newValue);
			}
			stringBuilder.Append(value.Substring(start));
			return stringBuilder.ToString();
		}

		public static string ExtractLeadingDigits(this string value)
		{
			string text = value;
			if (value == null)
			{
				text = "";
			}
			// Reads digits and dashes from the start and joins at most three dash-separated parts
			// with dots. For example, "12-3-45-6x" gives "12.3.45".
			string digits = new string(text.TakeWhile(c => char.IsDigit(c) || c == '-').ToArray());
			IEnumerable<string> parts = digits.Split(new char[] { '-' }).Take(3);
			return string.Join(".", parts);
		}

		public static string ExtractTrailingDigits(this string value)
		{
			IEnumerable<char> reversed = (value ?? "").Reverse();
			string digits = new string(reversed.TakeWhile(c => char.IsDigit(c) || c == '.').Reverse().ToArray());
			IEnumerable<string> parts = digits.Split(new char[] { '.' }).Take(3);
			return string.Join(".", parts);
		}

		/// <summary>
		/// Adds one and left-pads to the original width. For example, "009" becomes "010"; "99"
		/// becomes "100" because PadLeft never truncates.
		/// </summary>
		public static string PadLeftWith(this string value, char padChar = '0')
		{
			int number = int.Parse(value) + 1;
			return number.ToString().PadLeft(value.Length, padChar);
		}

		public static string IncrementTrailingNumber(this string value)
		{
			// If there are no trailing digits, "1" is appended, so "file" becomes "file1" while
			// "file009" becomes "file010".
			string digits = new string(value.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
			return value.Substring(0, value.Length - digits.Length) + (digits.Length == 0 ? "1" : digits.PadLeftWith('0'));
		}

		public static SecureString ToSecureString(this string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				// Empty or null input returns null, not an empty SecureString.
				return null;
			}
			SecureString secureString = new SecureString();
			char[] array = value.ToCharArray();
			int num = 0;
			while (num < array.Length)
			{
				char c = array[num];
				secureString.AppendChar(c);
				num++;
			}
			return secureString;
		}

		public static string ToPlainString(this SecureString secureString)
		{
			if (secureString == null)
			{
				return "";
			}
			IntPtr intPtr = IntPtr.Zero;
			string result;
			try
			{
				intPtr = Marshal.SecureStringToGlobalAllocUnicode(secureString);
				result = Marshal.PtrToStringUni(intPtr);
			}
			finally
			{
				// Runs even if the copy fails, zeroing and freeing the unmanaged buffer holding
				// the plain characters.
				Marshal.ZeroFreeGlobalAllocUnicode(intPtr);
			}
			return result;
		}

		public static string Encrypt(this string value, string key, string vector = null)
		{
			return new StringExtensions.RijndaelCipher(value, key, vector).Encrypt();
		}

		public static string Decrypt(this string value, string key, string vector = null)
		{
			return new StringExtensions.RijndaelCipher(value, key, vector).Decrypt();
		}

		/// <summary>
		/// Holds one input text plus the derived key and vector; each instance serves a single
		/// Encrypt or Decrypt call.
		/// </summary>
		private sealed class RijndaelCipher
		{
			private string text;

			private string key;

			private string vector;

			private string Text
			{
				get
				{
					return this.text;
				}
				set
				{
					this.text = value;
				}
			}

			private string Key
			{
				get
				{
					return this.key;
				}
				set
				{
					this.key = value;
				}
			}

			private string Vector
			{
				get
				{
					return this.vector;
				}
				set
				{
					this.vector = value;
				}
			}

			public RijndaelCipher(string value, string key, string vector)
			{
				string text = value;
				if (value == null)
				{
					text = "";
				}
				this.Text = text;
				// Key and vector are stretched to 32 and 16 characters and later turned into bytes
				// with ASCIIEncoding. This gives a 256-bit key and a 128-bit vector matching
				// RijndaelManaged's default block size.
				this.Key = RepeatToLength(key, 32);
				// Without a vector, the MD5/Base64 hash of the Base64 key supplies one, so the
				// same key always yields the same vector.
				this.Vector = RepeatToLength(StringExtensions.OrDefault(vector, StringExtensions.EncryptText(StringExtensions.ToBase64(this.Key), "", "")), 16);
			}

			public string Encrypt()
			{
				MemoryStream memoryStream = new MemoryStream();
				ASCIIEncoding aSCIIEncoding;
				byte[] bytes;
				byte[] array;
				try
				{
					aSCIIEncoding = new ASCIIEncoding();
					CryptoStream cryptoStream = new CryptoStream(memoryStream, new RijndaelManaged().CreateEncryptor(aSCIIEncoding.GetBytes(this.Key), aSCIIEncoding.GetBytes(this.Vector)), CryptoStreamMode.Write);
					bytes = Encoding.UTF8.GetBytes(this.Text);
					cryptoStream.Write(bytes, 0, bytes.Length);
					// FlushFinalBlock writes the padded last block; without it the output would be
					// cut short.
					cryptoStream.FlushFinalBlock();
					memoryStream.Position = 0;
					array = new byte[checked((int)memoryStream.Length)];
					memoryStream.Read(array, 0, array.Length);
				}
				finally
				{
					if (memoryStream != null)
					{
						((IDisposable)memoryStream).Dispose();
					}
				}
				StringBuilder stringBuilder = new StringBuilder();
				int i = 0;
				while (i <= array.GetUpperBound(0))
				{
					// Each byte is written as four hex digits (0x3A becomes "003A"), which Decrypt
					// relies on when parsing fixed four-character groups.
					stringBuilder.Append(array[i].ToString("X4"));
					i += 1;
				}
				return stringBuilder.ToString();
			}

			public string Decrypt()
			{
				byte[] array = new byte[1024];
				if (!StringExtensions.IsNullOrEmpty(this.Text))
				{
					// Splits the hex text into four-character groups, one byte each, so a
					// 12-character string becomes 3 bytes.
					array = new byte[this.Text.Length / 4];
					int num = 0;
					int num2 = 0;
					do
					{
						array[num2++] = byte.Parse(this.Text.Substring(num, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
						num += 4;
					}
					while (num < this.Text.Length);
				}
				MemoryStream memoryStream = new MemoryStream();
				try
				{
					ASCIIEncoding aSCIIEncoding = new ASCIIEncoding();
					CryptoStream cryptoStream = new CryptoStream(memoryStream, new RijndaelManaged().CreateDecryptor(aSCIIEncoding.GetBytes(this.Key), aSCIIEncoding.GetBytes(this.Vector)), CryptoStreamMode.Write);
					cryptoStream.Write(array, 0, array.Length);
					cryptoStream.FlushFinalBlock();
					memoryStream.Position = 0;
					byte[] array2 = new byte[checked((int)memoryStream.Length)];
					memoryStream.Read(array2, 0, array2.Length);
					return Encoding.UTF8.GetString(array2);
				}
				finally
				{
					if (memoryStream != null)
					{
						((IDisposable)memoryStream).Dispose();
					}
				}
			}

			/// <summary>
			/// Doubles the string until it is long enough, then cuts it. For example, "abc" grows
			/// 3→6→12→24→48 characters before being cut to 32.
			/// </summary>
			internal static string RepeatToLength(string value, int length)
			{
				while (value.Length < length)
				{
					value += value;
				}
				return value.Substring(0, length);
			}
		}
	}
}
