using System;
using System.IO;
using Ionic.Zip;

namespace EAPDocGen
{
	public class Unzip
	{
		private string _filename;
		public string Filename
		{
			get { return _filename; }
			set { _filename = value; }
		}

		private string _destination;
		public string Destination
		{
			get { return _destination; }
			set { _destination = value; }
		}

		public void ExtractAll()
		{
			try {
				using (ZipFile zip = ZipFile.Read(Filename)) {
					foreach (ZipEntry e in zip) {
						if (!IsInsideDestination(e.FileName)) {
							continue;
						}
						e.Extract(Destination, ExtractExistingFileAction.OverwriteSilently);
					}
				}
			} catch (Exception ex) {
			}
		}

		private bool IsInsideDestination(string entryName)
		{
			string root = Path.GetFullPath(string.IsNullOrEmpty(Destination) ? "." : Destination);
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString())) {
				root += Path.DirectorySeparatorChar;
			}
			string target = Path.GetFullPath(Path.Combine(root, entryName));
			return target.StartsWith(root, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(target + Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase);
		}
	}

}
