/*
 * Four one-way converters that ignore the bound value and size elements from the main display: the
 * width in pixels divided by density gives device-independent units, which are then divided by 2
 * or 2.5 with a fixed offset. The display is read on each call, so a result reflects the screen
 * only at the moment the binding evaluates; every ConvertBack throws.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using System;
using System.Globalization;

namespace OTAH_MAUI.Converters
{
    public class HalfScreenWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            return mainDisplayInfo.Width / mainDisplayInfo.Density / 2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class ThirdScreenWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            // 1080 pixels at density 2.5 gives 432 / 2.5 = 172.8; the bound value is ignored.
            return mainDisplayInfo.Width / mainDisplayInfo.Density / 2.5;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class ThirdScreenWidthMinus50Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Subtracting 50 turns the result negative once the width divided by 2.5 falls below
            // 50; for example, 100 units give 40 - 50 = -10.
            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            return mainDisplayInfo.Width / mainDisplayInfo.Density / 2.5 - 50;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class HalfScreenWidthPlus50Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The offset added here is 20, so 1080 px at density 2.5 give 216 + 20 = 236.
            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            return mainDisplayInfo.Width / mainDisplayInfo.Density / 2 + 20;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
