using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace OTAH_MAUI.Converters
{
    /// <summary>
    /// Multiplies a number by a factor and rounds it to a number of decimals, midpoints away from
    /// zero. A missing value stays missing.
    /// </summary>
    public abstract class RoundingConverter(double factor, int decimals) : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is null)
            {
                return null;
            }
            return Math.Round(System.Convert.ToDouble(value, culture) * factor, decimals, MidpointRounding.AwayFromZero);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 4.56 gives 4.6.
    /// </summary>
    public class RoundToOneDecimalConverter() : RoundingConverter(1, 1) { }

    /// <summary>
    /// 4.56 gives 5.
    /// </summary>
    public class RoundToNoDecimalConverter() : RoundingConverter(1, 0) { }

    /// <summary>
    /// A fraction as a percentage with two decimals: 0.0123 gives 1.23.
    /// </summary>
    public class PercentageConverter() : RoundingConverter(100, 2) { }

    /// <summary>
    /// A fraction as a percentage without decimals: 0.0123 gives 1.
    /// </summary>
    public class PercentageCutDecimalConverter() : RoundingConverter(100, 0) { }
}
