using System;
using System.IO;
using System.Linq;

namespace BrilaVio.Utilities
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringUtils
    {
        private static readonly char[] _invalidFileNameChars = Path.GetInvalidFileNameChars()
            .Concat("<>:\"/|?*")
            .Concat(Enumerable.Range(0, 32).Select(i => (char)i))
            .Where(c => c != '\\')
            .Distinct()
            .ToArray();

        /// <summary>
        /// Makes a file name safe by replacing every character that Windows does not allow in a file
        /// name with '_'. Backslashes are kept, so a relative name such as "Cfg\a.xml" keeps its subfolder.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return fileName;
            }
            char[] chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(_invalidFileNameChars, chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// True when value starts with leftPart (ordinal, case-sensitive); false when either is null.
        /// </summary>
        public static bool CompareByLeft(string value, string leftPart)
        {
            return value != null && leftPart != null && value.StartsWith(leftPart, StringComparison.Ordinal);
        }
    }
}
