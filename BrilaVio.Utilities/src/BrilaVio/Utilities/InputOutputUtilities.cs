using System.IO;

namespace BrilaVio.Utilities
{
    /// <summary>
    /// Thin file system helpers.
    /// </summary>
    public static class InputOutputUtilities
    {
        /// <summary>
        /// True when the directory exists.
        /// </summary>
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// Creates the directory and every missing parent.
        /// </summary>
        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Deletes the file; a missing file is not an error.
        /// </summary>
        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Copies source to destination, overwriting an existing destination.
        /// </summary>
        public static void CopyFile(string source, string destination)
        {
            File.Copy(source, destination, true);
        }
    }
}
