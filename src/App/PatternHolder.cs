/*
 * Keeps one compiled regular expression in an assembly-wide static field.
 */
using System.Text.RegularExpressions;

namespace App
{
    internal sealed class PatternHolder
    {
        internal static Regex Pattern;
    }
}
