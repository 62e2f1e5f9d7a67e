// Stand-in for the Ac.Mui localization library (not on this machine): looks keys up in the parts' own string tables.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Ac.Mui
{
    /// <summary>
    /// Returns localized strings by key. Each part ships a string table (src/Properties/Strings.resx,
    /// manifest name ending in ".Strings.resources"). The given or calling assembly's table is searched
    /// first, then the tables of the other loaded assemblies, in the language stored in the AppDomain by
    /// ConfigAppDomain (English by default; a missing language falls back to the neutral English table).
    /// </summary>
    public static class Localization
    {
        private const string TableSuffix = ".Strings.resources";
        private static readonly string[] LanguageKeys = { "SmartDockDesiredLanguage", "PelreLiaRevitBidExtentionsF71.LocalizationLanguage" };
        private static readonly ConcurrentDictionary<Assembly, ResourceManager[]> _tables = new ConcurrentDictionary<Assembly, ResourceManager[]>();

        /// <summary>
        /// Returns the text for key, or the key itself when no table holds it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key)
        {
            return Find(Assembly.GetCallingAssembly(), key) ?? key;
        }

        /// <summary>
        /// Returns the text for key, or defaultValue when no table holds it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key, string defaultValue)
        {
            return Find(Assembly.GetCallingAssembly(), key) ?? defaultValue;
        }

        /// <summary>
        /// Returns the text for key, searching assembly's table first, or defaultValue when no table holds it.
        /// </summary>
        public static string GetString(Assembly assembly, string key, string defaultValue)
        {
            return Find(assembly, key) ?? defaultValue;
        }

        /// <summary>
        /// Sets the text of every control in container, nested ones included, to the text stored under the
        /// control's name, searching the calling assembly's table first; a control whose name no table holds
        /// keeps its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlsText(System.Windows.Forms.Control container)
        {
            SetControlsText(Assembly.GetCallingAssembly(), container);
        }

        private static void SetControlsText(Assembly first, System.Windows.Forms.Control container)
        {
            foreach (System.Windows.Forms.Control control in container.Controls)
            {
                string text = Find(first, control.Name);
                if (text != null)
                {
                    control.Text = text;
                }
                SetControlsText(first, control);
            }
        }

        private static string Find(Assembly first, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            CultureInfo culture = GetCulture();
            IEnumerable<Assembly> others = AppDomain.CurrentDomain.GetAssemblies().Where(a => a != first);
            foreach (Assembly assembly in new[] { first }.Concat(others))
            {
                foreach (ResourceManager table in GetTables(assembly))
                {
                    string text = table.GetString(key, culture);
                    if (text != null)
                    {
                        return text;
                    }
                }
            }
            return null;
        }

        private static CultureInfo GetCulture()
        {
            foreach (string languageKey in LanguageKeys)
            {
                string language = AppDomain.CurrentDomain.GetData(languageKey) as string;
                if (!string.IsNullOrWhiteSpace(language))
                {
                    try
                    {
                        return CultureInfo.GetCultureInfo(language);
                    }
                    catch (CultureNotFoundException)
                    {
                    }
                }
            }
            return CultureInfo.GetCultureInfo("en");
        }

        private static ResourceManager[] GetTables(Assembly assembly)
        {
            if (assembly == null)
            {
                return new ResourceManager[0];
            }
            return _tables.GetOrAdd(assembly, a =>
            {
                string name = a.GetName().Name;
                if (a.IsDynamic || name.StartsWith("System", StringComparison.Ordinal) || name.StartsWith("Microsoft", StringComparison.Ordinal) || name == "mscorlib")
                {
                    return new ResourceManager[0];
                }
                return a.GetManifestResourceNames()
                    .Where(r => r.EndsWith(TableSuffix, StringComparison.Ordinal))
                    .Select(r => new ResourceManager(r.Substring(0, r.Length - ".resources".Length), a))
                    .ToArray();
            });
        }
    }
}
