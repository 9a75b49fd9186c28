/*
 * Finds and compares header strings: a case-insensitive substring search over an array, and name
 * equality judged only on each value's first split piece.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
  internal static class HeaderHelper
  {
    public static string FindHeader(string[] strArray, string compareValue)
    {
      // Returns null when no element contains compareValue.
      return ((IEnumerable<string>) strArray).FirstOrDefault<string>((Func<string, bool>) (str => str.IndexOf(compareValue, StringComparison.OrdinalIgnoreCase) >= 0));
    }

    public static bool HeaderNamesEqual(string a, string b)
    {
      return HeaderHelper.NormalizeHeaderName(a) == HeaderHelper.NormalizeHeaderName(b);
    }

    internal static string NormalizeHeaderName(string str)
    {
      return str.Split("".ToCharArray())[0];
    }
  }
}
