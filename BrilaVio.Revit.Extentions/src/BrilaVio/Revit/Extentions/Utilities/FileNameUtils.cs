using System.IO;
using System.Linq;

namespace BrilaVio.Revit.Extentions.Utilities
{
    /// <summary>
    /// File name checks.
    /// </summary>
    public static class FileNameUtils
    {
        private static readonly char[] _invalidChars = Path.GetInvalidFileNameChars()
            .Concat("<>:\"/\\|?*")
            .Concat(Enumerable.Range(0, 32).Select(i => (char)i))
            .Distinct()
            .ToArray();

        /// <summary>
        /// True when fileName can name a file on Windows: not blank, no invalid characters, not ending
        /// in a dot or a space. With allowPath, '\' and '/' separate folders and every part is checked.
        /// Never throws; null or empty gives false.
        /// </summary>
        public static bool IsFileNameValid(string fileName, bool allowPath)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return false;
            }
            string[] parts = allowPath ? fileName.Split('\\', '/') : new[] { fileName };
            return parts.All(p => p.Trim().Length > 0 && p.IndexOfAny(_invalidChars) < 0 && !p.EndsWith(".") && !p.EndsWith(" "));
        }
    }
}
