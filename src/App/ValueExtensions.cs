using System;
using System.IO;
using System.Xml.Linq;

namespace App
{
	/// <summary>
	/// The extensions that XmlExtensions and SqlDatabase call on strings and values.
	/// </summary>
	internal static class ValueExtensions
	{
		/// <summary>Checks that the text is well-formed XML; the result holds it as read.</summary>
		public static XmlValidation Validate(this string xml)
		{
			return new XmlValidation(XDocument.Parse(xml).ToString(SaveOptions.DisableFormatting));
		}

		public static bool IsNullOrWhiteSpace(this string value)
		{
			return string.IsNullOrWhiteSpace(value);
		}

		public static string ParseDirectoryPath(this string filePath)
		{
			return Path.GetDirectoryName(filePath);
		}

		public static object ConvertTo(this object value, Type type)
		{
			if (value == null || value == DBNull.Value || type.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
		}
	}

	internal sealed class XmlValidation
	{
		public XmlValidation(string outputString)
		{
			OutputString = outputString;
		}

		public string OutputString { get; private set; }
	}
}
