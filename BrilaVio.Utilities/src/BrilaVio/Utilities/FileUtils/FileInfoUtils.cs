using System;
using System.IO;

namespace BrilaVio.Utilities.FileUtils
{
    /// <summary>
    /// Reads and sets a file's creation and last-write times.
    /// </summary>
    public static class FileInfoUtils
    {
        /// <summary>
        /// The file's last-write time.
        /// </summary>
        public static DateTime GetLastWriteTime(string path)
        {
            return File.GetLastWriteTime(path);
        }

        /// <summary>
        /// The file's creation time.
        /// </summary>
        public static DateTime GetCreationTime(string path)
        {
            return File.GetCreationTime(path);
        }

        /// <summary>
        /// Sets the file's creation time.
        /// </summary>
        public static void SetCreationTime(string path, DateTime time)
        {
            File.SetCreationTime(path, time);
        }

        /// <summary>
        /// Sets the file's last-write time.
        /// </summary>
        public static void SetLastWriteTime(string path, DateTime time)
        {
            File.SetLastWriteTime(path, time);
        }
    }
}
