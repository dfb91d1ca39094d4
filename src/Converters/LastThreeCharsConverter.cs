using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace OTAH_MAUI.Converters
{
    /// <summary>
    /// Shows only part of a code: its last or first characters. A shorter text is shown whole.
    /// </summary>
    public abstract class CodePartConverter(int count, bool fromEnd) : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string text && text.Length > count)
            {
                return fromEnd ? text.Substring(text.Length - count) : text.Substring(0, count);
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// "05C02" gives "C02".
    /// </summary>
    public class LastThreeCharsConverter() : CodePartConverter(3, true) { }

    /// <summary>
    /// "0103" gives "03".
    /// </summary>
    public class LastTwoCharsConverter() : CodePartConverter(2, true) { }

    /// <summary>
    /// "0103" gives "01".
    /// </summary>
    public class FirstTwoCharsConverter() : CodePartConverter(2, false) { }
}
