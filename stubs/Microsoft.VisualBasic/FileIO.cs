// Stand-in for the Microsoft.VisualBasic runtime: FileIO.FileSystem, the My.Computer object (Devices.Computer)
// and its FileSystem (MyServices.FileSystemProxy); only the members the project calls, over System.IO.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace Microsoft.VisualBasic.FileIO
{
    public enum SearchOption { SearchTopLevelOnly = 2, SearchAllSubDirectories = 3 }

    public static class FileSystem
    {
        public static bool FileExists(string file) => File.Exists(file);

        public static bool DirectoryExists(string directory) => Directory.Exists(directory);

        public static void CreateDirectory(string directory) => Directory.CreateDirectory(directory);

        public static string ReadAllText(string file) => File.ReadAllText(file);

        public static ReadOnlyCollection<string> GetFiles(string directory, SearchOption searchType, params string[] wildcards)
        {
            var files = new List<string>();
            foreach (string wildcard in wildcards == null || wildcards.Length == 0 ? new[] { "*" } : wildcards)
                foreach (string file in Directory.GetFiles(directory, wildcard, searchType == SearchOption.SearchAllSubDirectories ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly))
                    if (!files.Contains(file)) files.Add(file);
            return files.AsReadOnly();
        }
    }
}

namespace Microsoft.VisualBasic.MyServices
{
    public class FileSystemProxy
    {
        public bool FileExists(string file) => FileIO.FileSystem.FileExists(file);

        public string ReadAllText(string file) => FileIO.FileSystem.ReadAllText(file);

        public ReadOnlyCollection<string> GetFiles(string directory, FileIO.SearchOption searchType, params string[] wildcards)
            => FileIO.FileSystem.GetFiles(directory, searchType, wildcards);
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
        private readonly MyServices.FileSystemProxy m_FileSystem = new MyServices.FileSystemProxy();

        public MyServices.FileSystemProxy FileSystem => m_FileSystem;
    }
}
