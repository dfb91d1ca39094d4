/*
 * One-way converter that turns a bound fraction into a width: half the screen width in
 * device-independent units, reduced by that fraction.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using System;
using System.Globalization;

namespace OTAH_MAUI.Converters
{
    public class AdjustedWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            var width = mainDisplayInfo.Width / mainDisplayInfo.Density / 2;
            // With 1080 px at density 2.5 the half width is 216; value 0.25 gives 216 × 0.75 =
            // 162, and any non-double value returns 216 unchanged.
            if (value is double)
            {
                double val = (double)value;
                return width*(1 - val);
            }
            return width;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
