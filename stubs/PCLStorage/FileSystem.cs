// Stands in for PCLStorage.FileSystem and its IFileSystem: LocalStorage is the folder "files"
// of the app's home folder (QUARELIX_HOME, else QuareLix under the user's local app data).
using System;
using System.IO;

namespace PCLStorage
{
    public interface IFileSystem
    {
        IFolder LocalStorage { get; }
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new LocalFileSystem();

        class LocalFileSystem : IFileSystem
        {
            public IFolder LocalStorage
            {
                get
                {
                    var folder = Environment.GetEnvironmentVariable("QUARELIX_HOME");
                    if (string.IsNullOrEmpty(folder))
                        folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuareLix");
                    return new Folder(Path.Combine(folder, "files"));
                }
            }
        }
    }
}
