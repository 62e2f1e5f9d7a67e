using System.Reflection;
using System.Runtime.CompilerServices;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Localized texts of the framing add-in, from this assembly's string table first.
    /// </summary>
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// Kept from inlining, so GetExecutingAssembly returns this assembly rather than a caller's.
        /// Returns defaultValue when no table holds the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
        }
    }
}
