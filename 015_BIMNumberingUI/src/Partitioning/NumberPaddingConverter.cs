/*
 * WPF converter that left-pads integers or digit strings with zeros to the shared static
 * MinimumNumberOfDigits for display, and converts edited text back by parsing or stripping leading
 * zeros.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BIM.Numbering.UI.Partitioning
{
  public class NumberPaddingConverter : IValueConverter 
  {
    public static int MinimumNumberOfDigits { get; set;  }

    static NumberPaddingConverter()
    {
      MinimumNumberOfDigits = 1;
    }

    public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
    {
      if( value == null )
      {
        return null;
      }

      if( value is int )
      {
        int iValue = (int) value;
        // With MinimumNumberOfDigits 3, 7 becomes "007"; longer numbers are never truncated.
        string formatStr = "{0:D" + MinimumNumberOfDigits.ToString() + "}";
        return string.Format( formatStr, iValue);
      }

      if( value is string )
      {
        string strValue = value.ToString();
        if (strValue.Length < MinimumNumberOfDigits)
        {
            // Builds the zero prefix by formatting 0 to the missing width, e.g. "42" with minimum
            // 4 gives "00" + "42" = "0042".
            string formatStr = "{0:D" + (MinimumNumberOfDigits - strValue.Length).ToString() + "}";
            strValue = string.Format(formatStr, 0) + strValue;
        }
        return strValue;
      }

      throw new NotImplementedException();
    }

    public Object ConvertBack(Object value,  Type targetType, Object parameter, CultureInfo culture)
    {
      if (targetType == typeof(int))
      {
        return Int32.Parse(value.ToString());
      }

      if (targetType == typeof(string))
      {
        // Every leading zero is removed, so "0042" gives "42" and "000" gives an empty string.
        return value.ToString().TrimStart(new char[] { '0' });
      }

      throw new NotImplementedException();
    }
  }
}
