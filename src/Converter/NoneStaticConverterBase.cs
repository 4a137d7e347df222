/*
 * Lets a converter be written inline in XAML as a markup extension, with no resource key.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using System.Globalization;

namespace IXVEVO.SCCM.Asset.Converter
{
    public abstract class NoneStaticConverterBase<T> :
    MarkupExtension,
    IValueConverter where T : class, new()
    {
        private T _converter;//this is for no static converter (key word is x:key)

        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);

        public NoneStaticConverterBase()
        {
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Creates one T on first use for each extension instance and returns that same
            // instance, not this object, on later calls.
            return _converter ?? (_converter = new T());
        }
    }
}
