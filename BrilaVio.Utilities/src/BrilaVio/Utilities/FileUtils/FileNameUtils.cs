using System;

namespace BrilaVio.Utilities.FileUtils
{
    /// <summary>
    /// File name helpers.
    /// </summary>
    public static class FileNameUtils
    {
        /// <summary>
        /// Returns a new temporary file path beside fullPath (same folder, so it is writable where the
        /// target is) that differs from it.
        /// </summary>
        public static string GetFileTempName(string fullPath)
        {
            return fullPath + "." + Guid.NewGuid().ToString("N") + ".tmp";
        }
    }
}
