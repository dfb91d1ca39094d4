using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace OTAH_MAUI.Converters
{
    /// <summary>
    /// A tariff of 0, or none, shows as "-"; any other value is shown as it is.
    /// </summary>
    public class ZeroToDashConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is null or 0 or 0.0 or "")
            {
                return "-";
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
