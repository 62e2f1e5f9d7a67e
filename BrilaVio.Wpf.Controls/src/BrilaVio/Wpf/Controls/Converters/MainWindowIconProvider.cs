/*
 * Supplies the main window icon to XAML as a value converter. Binding a Window through it assigns
 * the packaged default icon to that window and returns the same image. ProvideValue gives every
 * markup use one shared instance, created lazily. GetIcon builds a System.Drawing icon from the
 * same resource for code outside WPF bindings.
 */
#region
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using BrilaVio.Utilities;
#endregion

namespace BrilaVio.Wpf.Controls.Converters
{
    public class MainWindowIconProvider : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Holds the single instance that ProvideValue returns, so the instance the XAML parser
        /// creates for each use only produces it.
        /// </summary>
        private static MainWindowIconProvider _converter;

        private BitmapImage _default;
        private BitmapImage _modelingAndDesign;
        private BitmapImage _draftingAndDocumentation;
        private BitmapImage _designDataAndExchange;
        private BitmapImage _platforms;

        public MainWindowIconProvider()
        {
            // Pack URIs resolve into the Resources folder of the BrilaVio.Wpf.Controls assembly.
            _default = new BitmapImage(new Uri("pack://application:,,,/BrilaVio.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
            _modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/BrilaVio.Wpf.Controls;component/Resources/3d_modeling_icon16.ico", UriKind.RelativeOrAbsolute));
            _draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/BrilaVio.Wpf.Controls;component/Resources/2d_drafting_icon16.ico", UriKind.RelativeOrAbsolute));
            _designDataAndExchange = new BitmapImage(new Uri("pack://application:,,,/BrilaVio.Wpf.Controls;component/Resources/data_managament_icon16.ico", UriKind.RelativeOrAbsolute));
            _platforms = new BitmapImage(new Uri("pack://application:,,,/BrilaVio.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return _converter ?? (_converter = new MainWindowIconProvider());
        }

        public object Convert(object value = null, Type targetType = null, object parameter = null, CultureInfo culture = null)
        {
            try
            {
                // Only a Window gets its Icon set; for any other value, including null, the
                // default image is still returned.
                if (value is Window window)
                {
                    window.Icon = _default;
                }
                return _default;
            }
            catch (Exception ex)
            {
                // If assigning the icon throws, the exception text goes to debug output and the
                // input value is returned in place of the icon.
                Debug.WriteLine($"Не удалось установить иконку основного окна по ошибке '{ex}'");
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Возвращет иконку глобального окна 
        /// </summary>
        public static System.Drawing.Icon GetIcon()
        {
            // Each call loads a new BitmapImage instead of using the instance fields, so no
            // converter instance is needed.
            return ImageUtils.ToIcon16(new BitmapImage(new Uri("pack://application:,,,/BrilaVio.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute)));
        }
    }
}
