using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace OTAH_MAUI.Converters
{
    /// <summary>
    /// Shows one view while another is hidden, for example the list once loading is over.
    /// </summary>
    public class InverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }
    }
}
