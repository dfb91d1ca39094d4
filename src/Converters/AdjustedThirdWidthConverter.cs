/*
 * One-way converter that returns a width in device-independent units: the screen width divided by
 * density and by 2.5, then shrunk by a bound fraction.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using System;
using System.Globalization;

namespace OTAH_MAUI.Converters
{
    public class AdjustedThirdWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            var width = mainDisplayInfo.Width / mainDisplayInfo.Density / 2.5;
            // Only a boxed double scales the result; 1080 px at density 2.5 with value 0.2 gives
            // 172.8 × 0.8 = 138.24, while an int or null returns 172.8.
            if (value is double)
            {
                double val = (double)value;
                return width * (1-val);
            }
            return width;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
