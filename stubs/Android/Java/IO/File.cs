// Stands in for java.io.File (Mono.Android's Java.IO.File): a path on this machine's file system, with the
// calls the Android head makes, done with System.IO.
using System.IO;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public partial class File : Java.Lang.Object
	{
		public File (string pathname)
		{
			Path = pathname;
		}

		public File (File parent, string child)
		{
			Path = System.IO.Path.Combine (parent.Path, child);
		}

		public string Path { get; }

		public string AbsolutePath => System.IO.Path.GetFullPath (Path);

		public bool IsDirectory => Directory.Exists (Path);

		public bool Exists () => System.IO.File.Exists (Path) || Directory.Exists (Path);

		public long Length () => System.IO.File.Exists (Path) ? new FileInfo (Path).Length : 0;

		public File[] ListFiles ()
		{
			if (!Directory.Exists (Path))
				return null;
			var entries = Directory.GetFileSystemEntries (Path);
			var files = new File [entries.Length];
			for (int i = 0; i < entries.Length; i++)
				files [i] = new File (entries [i]);
			return files;
		}

		// Like java.io.File.delete: false when there is nothing to delete or a directory is not empty.
		public bool Delete ()
		{
			try {
				if (System.IO.File.Exists (Path))
					System.IO.File.Delete (Path);
				else if (Directory.Exists (Path))
					Directory.Delete (Path);
				else
					return false;
				return true;
			} catch (System.IO.IOException) {
				return false;
			} catch (System.UnauthorizedAccessException) {
				return false;
			}
		}
	}
}
