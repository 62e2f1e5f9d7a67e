/*
 * Resolves a shared resource by key while XAML loads, taking the key either as a constructor
 * argument or through ResourceKey.
 */
#region

using System;
using System.Windows.Markup;

#endregion

namespace BrilaVio.Wpf.Controls.Converters
{
    public class ResourceProviderExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public ResourceProviderExtension()
        {
        }

        public ResourceProviderExtension(string resourceKey)
        {
            ResourceKey = resourceKey;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null or empty key fails at load time with ArgumentNullException before any lookup
            // runs.
            if (string.IsNullOrEmpty(ResourceKey))
            {
                throw new ArgumentNullException(nameof(ResourceKey));
            }

            return SharedResources.GetResource(ResourceKey);
        }
    }
}
