/*
 * Converts an incoming double width by subtracting 36 (6 + 20 + 10), so 200 becomes 164;
 * ConvertBack returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace IXVEVO.SCCM.Asset.Converter
{
    /// <summary>
    /// ConvertBack by None
    /// </summary>
    public class StarWidthConverterForCombo : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a boxed double throws on the cast.
            return (double)value - (6 + 20 + 10);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
