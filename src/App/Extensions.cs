using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.ComponentModel;
using System.Globalization;

namespace App
{
  internal static class Extensions 
  {

    #region string utilities

    /// <summary>
    /// Replaces each occurrence of a pattern in the source string with a replacement string
    /// </summary>
    /// <param name="source">The source string</param>
    /// <param name="pattern">The pattern to remove from source by matching</param>
    /// <param name="replacement">The string to replace each matching sequence of characters</param>
    /// <returns>The source string with each matching sequence replaced by the replacement string</returns>
    internal static string ReplaceAll( this string source, string pattern, string replacement )
    {
      if (source == null)
      {
        throw new ArgumentNullException( "source" );
      }
      if (0 == source.Trim().Length)
      {
        return source;
      }

      if (pattern == null)
      {
        throw new ArgumentNullException( "pattern" );
      }
      if (0 == pattern.Length)
      {
        throw new ArgumentException( message: "Repeated sequence must have none-zero length" );
      }

      var result = new StringBuilder( capacity: source.Length );
      bool omitReplacementString = string.IsNullOrEmpty( replacement );
      int index = 0;
      int matched;
      int length;

      while ((matched = source.IndexOf( value: pattern, startIndex: index, comparisonType: StringComparison.Ordinal )) != -1)
      {
        length = matched - index;
        if (length > 0)
        {
          result.Append( source, index, length );
        }

        // copy the replacement string into the result
        if (!omitReplacementString)
        {
          result.Append( replacement );
        }

        // Now we can prepare to scan past this string. 
        index = matched + pattern.Length;
        if (index >= source.Length) // then there is nothing more from which to add.
        {
          return result.ToString();
        }
      }

      // copy the remainder
      length = source.Length - index;
      result.Append( source, index, length );
      return result.ToString();
    }

    /// <summary>
    /// Convert enumeration instance into a string, giving preference to the Description 
    /// Attribute text if any exists.
    /// </summary>
    /// <param name="instance">Any enum literal value</param>
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public static string GetDescription( Enum instance )
    {
      string name = instance.ToString();
      var field = instance.GetType().GetField( name );
      if (field == null)
      {
        return name;
      }
      DescriptionAttribute[] hints =
        field.GetCustomAttributes( typeof( DescriptionAttribute ), false )
          as DescriptionAttribute[];
      return ((hints != null) && (0 < hints.Length)) ? hints[ 0 ].Description : name;
    }

    /// <summary>
    /// Tells whether the given value is a null reference.
    /// </summary>
    public static bool IsNull<T>( T value )
    {
      return ReferenceEquals( null, value );
    }

    /// <summary>
    /// Tells whether the given string is null or empty.
    /// </summary>
    public static bool IsNullOrEmpty( string value )
    {
      return string.IsNullOrEmpty( value );
    }

    /// <summary>
    /// Formats a byte count as text, using the current culture.
    /// </summary>
    public static string FormatByteSize<T>( T value )
    {
      return FormatByteSize( value, CultureInfo.CurrentCulture );
    }

    /// <summary>
    /// Formats a byte count as text with a size unit, using the given culture.
    /// </summary>
    public static string FormatByteSize<T>( T value, CultureInfo culture )
    {
      string[] units = new string[] { "", "", "", "", "", "", "", "", "" };
      int unitIndex = 0;
      double size = Convert.ToDouble( (object)value, CultureInfo.InvariantCulture );
      if (size < 0.0)
      {
        size = 0.0;
      }
      else
      {
        while (size > 1024.0)
        {
          size /= 1024.0;
          unitIndex += 1;
        }
      }

      var arguments = new object[ 2 ];
      arguments[ 0 ] = size.ToString( unitIndex == 0 ? "" : "", culture );
      arguments[ 1 ] = units[ unitIndex ];
      return string.Format( culture, "", arguments );
    }

    #endregion

    #region hash code utilities

    /// <summary>
    /// Returns a hash code seeded by value1 and combined with value2.
    /// </summary>
    /// <typeparam name="T1">type of value1</typeparam>
    /// <typeparam name="T2">type of value2</typeparam>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <returns>hash code</returns>
    public static Int32 CombineHash<T1, T2>( T1 value1, T2 value2 )
    {
      int hash = (unchecked( 0x2D2816FE * 31 ) + ((null == value1) ? 0 : value1.GetHashCode())) * 31;
      hash += ((null == value2) ? 0 : value2.GetHashCode());
      return hash;
    }

    /// <summary>
    /// Returns a hash code seeded by value1 and combined with 
    /// value2 and value3.
    /// </summary>
    /// <typeparam name="T1">type of value1</typeparam>
    /// <typeparam name="T2">type of value2</typeparam>
    /// <typeparam name="T3">type of value3</typeparam>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <param name="value3"></param>
    /// <returns>hash code</returns>
    public static Int32 CombineHash<T1, T2, T3>( T1 value1, T2 value2, T3 value3 )
    {
      int hash = CombineHash( value1, value2 ) * 31;
      hash += ((null == value3) ? 0 : value3.GetHashCode());
      return hash;
    }

    /// <summary>
    /// Returns a hash code combining the hash of value1 and value2 with
    /// the hash of value3 and value4.
    /// </summary>
    /// <typeparam name="T1">type of value1</typeparam>
    /// <typeparam name="T2">type of value2</typeparam>
    /// <typeparam name="T3">type of value3</typeparam>
    /// <typeparam name="T4">type of value4</typeparam>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    /// <param name="value3"></param>
    /// <param name="value4"></param>
    /// <returns>hash code</returns>
    public static Int32 CombineHash<T1, T2, T3, T4>( T1 value1, T2 value2, T3 value3, T4 value4 )
    {
      return CombineHash( CombineHash( value1, value2 ), CombineHash( value3, value4 ) );
    }

    #endregion
  }
}
