namespace App
{
    using System.Linq;

    internal static partial class ErrorReporter
    {
        /// <summary>
        /// The heading of an error message: a Vault server error (its message is the numeric error
        /// code that <see cref="Resolve"/> explains) reads "Error &lt;code&gt;"; any other message
        /// stays as it is, so that a report does not repeat it.
        /// </summary>
        public static string MapKey(string key)
        {
            string code = key == null ? null : key.Trim();
            if (string.IsNullOrEmpty(code) || !code.All(char.IsDigit))
            {
                return key;
            }

            return EmbeddedStringReader.ReadString(14260) + " " + code;
        }
    }
}
