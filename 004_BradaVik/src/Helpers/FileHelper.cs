/*
 * Copies every top-level file from one folder into another, overwriting existing copies and
 * skipping .lock files; a missing source folder does nothing.
 */
using System.IO;

namespace BradaVik.Helpers
{
    public static class FileHelper
    {
        public static void CopyFiles(string sourceFolderPath, string destinationFolderPath)
        {
            if (Directory.Exists(sourceFolderPath))
            {
                string[] imageFiles = Directory.GetFiles(sourceFolderPath);
                foreach (string file in imageFiles)
                {
                    string fileName = Path.GetFileName(file);
                    string dstnFilePath = Path.Combine(destinationFolderPath, fileName);
                    // The suffix test is case-sensitive, so ".LOCK" files are still copied.
                    if (file.EndsWith(".lock")) continue;
                    File.Copy(file, dstnFilePath, true);
                }
            }
        }

    }
}
