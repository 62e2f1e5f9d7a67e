using Ac.Mui;

namespace BrilaVio.Revit.Extentions.Utilities
{
    /// <summary>
    /// Localized captions.
    /// </summary>
    public static class TranslationUtilities
    {
        /// <summary>
        /// The localized text for key, or defaultText when no string table holds it.
        /// </summary>
        public static string GetText(string key, string defaultText)
        {
            return Localization.GetString(typeof(TranslationUtilities).Assembly, key, defaultText);
        }
    }
}
