/*
 * Helpers that turn a DataRow into a name-to-value dictionary and build quoted strings for text or
 * SQL output. QuoteString does its own escaping, while QuoteLiteral and QuoteIdentifier hand the
 * work to SqlDatabase.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace App
{
    internal static class DataExtensions
    {
        /// <summary>
        /// Keys are the table's column names, so each cell becomes one entry; empty cells keep
        /// their DBNull.Value rather than becoming null.
        /// </summary>
        public static Dictionary<string, object> ToDictionary(this DataRow row)
        {
            var values = row.Table.Columns.Cast<DataColumn>().ToDictionary(column => column.ColumnName, column =>
            row[column.ColumnName]);
            return values;
        }

        public static string QuoteString(string value, bool quoted = true)
        {
            var builder = new StringBuilder();
            // Only newline, carriage return, backspace, form feed and tab get a backslash escape;
            // quotes and backslashes pass through as they are, so "a<tab>b" becomes "a\tb" wrapped
            // in double quotes.
            for (int index = 0; index < value.Length; index += 1)
            {
                char current = value[index];

                if (current == '\n' ||
                    current == '\r' ||
                    current == '\b' ||
                    current == '\f')
                    builder.Append("\\" + (current == '\n' ? "n" : current == '\r' ? "r" : current == '\b' ? "b" : "f"));
                else if (current == '\t')
                    builder.Append("\\t");
                else
                    builder.Append(current);

            }
            string prefix = quoted ? "\"" : "";

            string body = builder.ToString();
            string closing = quoted ? "\"" : "";
            string trailer = !quoted ? "" : "";

            return prefix + body + closing + trailer;
        }
        public static string QuoteLiteral(string value, bool quoted = true)
        {
            return SqlDatabase.EscapeLiteral(value, quoted);
        }
        public static string QuoteIdentifier(string value, bool quoted = true)
        {
            return SqlDatabase.FormatList(value, quoted);
        }
    }
}
