/*
 * Builds and splits file paths: GetRandomFilePath draws random names in the temp folder until one
 * names no existing file, and the other two methods split a path at its last directory separator.
 */
using System;
using System.Linq;
using System.IO;
using BradaVik.Properties;
namespace BradaVik.Helpers
{
    public static class PathHelper
    {
        public static string GetRandomFilePath(string extension = "")
        {
            string filePath;
            do
            {
                //Path.GetRandomFileName always creates a a string that starts with (8 chars)+"." means extension is positioned on 9 char always
                string rndFileName = Path.GetRandomFileName();
                // Keeps the random name up to its first dot and adds a dot only when the extension
                // lacks one, so "txt" and ".txt" both end in ".txt".
                filePath = Path.Combine(Path.GetTempPath(), rndFileName.Substring(0, rndFileName.IndexOf(".")) + (string.IsNullOrEmpty(extension) ? "" : (extension.StartsWith(".") ? "" : ".") + extension));
            } while (File.Exists(filePath));
            return filePath;
        }

        public static string GetDirectoryName(string path)
        {
            // With '/' as separator, "a/b/c" gives "a/b".
            if (string.IsNullOrEmpty(path) || !path.Contains(Path.DirectorySeparatorChar))
            {
                return "";
            }

            return path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar));
        }

        public static string GetBaseName(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return "";
            }

            if (!path.Contains(Path.DirectorySeparatorChar))
            {
                return path;
            }

            // "a/b/c" gives "c", and a trailing separator gives "".
            return path.Substring(path.LastIndexOf(Path.DirectorySeparatorChar) + 1);
        }
    }
}
