using System.IO;
using BrilaVio.Utilities.AppDomainUtils;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Picks the language variant of a picture file.
    /// </summary>
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// Replaces the "_X" language placeholder at the end of the file name with the desired
        /// language, e.g. "Tab_2D_X.png" gives "Tab_2D_DE.png" for German. Names without the
        /// placeholder are returned unchanged.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            if (!name.EndsWith("_X"))
            {
                return fileName;
            }
            string language = ConfigAppDomain.GetDesiredLanguage("en").ToUpperInvariant();
            return name.Substring(0, name.Length - 1) + language + Path.GetExtension(fileName);
        }
    }
}
