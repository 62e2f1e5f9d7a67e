/*
 * Produces localized text once, while the XAML loads, from a key, an optional fallback, a suffix
 * and an upper-case switch.
 */
using Ac.Mui;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace BrilaVio.Wpf.Controls.Converters
{
    public class TranslateExtension : MarkupExtension
    {
        private string _key;
        private string _defaultValue;

        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get => _defaultValue;
            set => _defaultValue = value;
        }

        private string _postfix = "";

        public TranslateExtension()
        {
        }

        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }


        [ConstructorArgument("key")]
        public string Key
        {
            get => _key;
            set => _key = value;
        }

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get => _postfix;
            set => _postfix = value;
        }

        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // When DefaultValue is set, the overload that takes a fallback is called; otherwise
            // only the key is passed. Postfix is empty unless set and is appended to either
            // result, so a lookup giving "Name" with Postfix ":" yields "Name:".
            var text = _defaultValue != null ? Localization.GetString(_key, _defaultValue) + _postfix : Localization.GetString(_key) + _postfix;
            if (ToUpper)
            {
                // Upper-casing runs after the suffix is appended and uses the current culture, so
                // "Name:" becomes "NAME:".
                text = text.ToUpper();
            }
            return text;
        }
    }
}
