/*
 * Exception for failed input checks, with a helper that turns a value into non-empty text.
 */
using System;

namespace App
{
	internal sealed class ValidationException : System.Exception
	{
		public ValidationException(string message) : base(string.Format(EmbeddedStringReader.ReadString(62961), Environment.NewLine, message))
		{
		}

		public static string Validate(object value, string message, bool mustBeNumber = false, bool mustBeBoolean = false)
		{
			if (value == null)
			{
				value = "";
			}
			string text = Convert.ToString(value);
			float number = default(float);
			bool flag = default(bool);
			// Null counts as empty, and empty text always fails; the flags also require float or
			// bool parsing, so "abc" fails with mustBeNumber.
			if (string.Equals(text, "") || (mustBeNumber && !float.TryParse(text, out number) || mustBeBoolean && !bool.TryParse(text, out flag)))
			{
				throw new ValidationException(message);
			}
			return text;
		}
	}
}
