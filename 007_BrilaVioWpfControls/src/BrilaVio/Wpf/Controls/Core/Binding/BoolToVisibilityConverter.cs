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
        /// Visible gives true, anything else false.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Visibility.Visible;
        }
    }
}
