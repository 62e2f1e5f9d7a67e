using System;
using System.Windows;

namespace BrilaVio.Wpf.Controls
{
    /// <summary>
    /// The resources shared by the controls of this library, loaded once from Resources/SharedResources.xaml.
    /// </summary>
    public static class SharedResources
    {
        private static ResourceDictionary _resources;

        /// <summary>
        /// Returns the shared resource stored under key, or null when there is none.
        /// </summary>
        public static object GetResource(string key)
        {
            if (_resources == null)
            {
                _resources = new ResourceDictionary
                {
                    Source = new Uri("pack://application:,,,/BrilaVio.Wpf.Controls;component/Resources/SharedResources.xaml", UriKind.Absolute)
                };
            }
            return _resources[key];
        }
    }
}
