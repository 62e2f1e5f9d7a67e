/*
 * Passes a bound value through unchanged. ProvideValue returns the extension itself, so each
 * inline use in markup creates its own converter without a resource entry.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace BrilaVio.Wpf.Controls.Converters;

public class TooltipConverter : MarkupExtension, IValueConverter
{
    public TooltipConverter()
    {
    }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
