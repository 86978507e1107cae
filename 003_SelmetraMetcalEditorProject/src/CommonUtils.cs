using Selmetra.Calibration.Encryption.FIPS;
using System;
using System.IO;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// File and path helpers shared by the project tools.
    /// </summary>
    public static class CommonUtils
    {
        /// <summary>
        /// The current local time in a form that can stand in a file name.
        /// </summary>
        public static string CurrentDateTime()
        {
            return DateTime.Now.ToString("yyyyMMdd_HHmmss");
        }

        /// <summary>
        /// True when both files exist and have the same content hash.
        /// </summary>
        public static bool CheckHash(string file1, string file2)
        {
            if (!File.Exists(file1) || !File.Exists(file2))
            {
                return false;
            }
            return Encryption.ComputeHashForFile(file1) == Encryption.ComputeHashForFile(file2);
        }

        /// <summary>
        /// Full path without a trailing separator, upper-cased, so that two spellings of one path
        /// compare equal.
        /// </summary>
        public static string NormalizePath(string path)
        {
            return Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).ToUpperInvariant();
        }

        /// <summary>
        /// The path itself when no file is there; else the first free name of the form
        /// name_N.ext in the same folder.
        /// </summary>
        public static string IncrementFileNameIfAlreadyExist(string path)
        {
            string folder = Path.GetDirectoryName(path);
            string name = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);
            string result = path;
            for (int count = 1; File.Exists(result); count++)
            {
                result = Path.Combine(folder, name + "_" + count + extension);
            }
            return result;
        }
    }
}
