/*
 * Converts loosely typed values to a requested type, and reports any failure as a
 * ConversionException whose message is a fixed text, a newline and the failing field name.
 */
using System;

namespace App
{
    internal sealed class ConversionException : Exception
    {
        public ConversionException(string fieldName)
            : base($"{EmbeddedStringReader.ReadString(62961)}{Environment.NewLine}{fieldName}")
        {
        }

        public static T Parse<T>(object value, string fieldName)
        {
            // A null value becomes "", so it fails the emptiness check below.
            if (value == null)
            {
                value = "";
            }
            try
            {
                string text = Convert.ToString(value);
                // Empty text is rejected for every T, string included, so Parse<string>(null,
                // "Name") throws.
                if (string.IsNullOrEmpty(text))
                {
                    throw new FormatException();
                }
                Type type = typeof(T);
                // These Parse calls only check the text and throw on bad input. For example,
                // Parse<int>("12a", "Qty") fails here. The conversion that is returned uses the
                // original value, not the text.
                if (type != typeof(string))
                {
                    if (type == typeof(int))
                    {
                        int.Parse(text);
                    }
                    else if (type == typeof(long))
                    {
                        long.Parse(text);
                    }
                    else if (type == typeof(short))
                    {
                        short.Parse(text);
                    }
                    else if (type == typeof(decimal))
                    {
                        decimal.Parse(text);
                    }
                    else if (type == typeof(double))
                    {
                        double.Parse(text);
                    }
                    else if (type == typeof(float))
                    {
                        float.Parse(text);
                    }
                    else if (type == typeof(bool))
                    {
                        bool.Parse(text);
                    }
                }
                return (T)Convert.ChangeType(value, type);
            }
            catch (Exception)
            {
                // Every failure is rethrown this way, including errors from ChangeType, and the
                // original exception is not kept.
                throw new ConversionException(fieldName);
            }
        }
    }
}
