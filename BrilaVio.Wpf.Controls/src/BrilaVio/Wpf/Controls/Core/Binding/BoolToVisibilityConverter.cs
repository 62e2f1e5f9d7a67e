using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BrilaVio.Wpf.Controls.Core.Binding
{
    /// <summary>
    /// Shows an element when the bound value is true and collapses it otherwise.
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is true ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// One-way only: a two-way binding through this converter throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
