// Stands in for PCLStorage's IFolder: a folder on disk, made when a file is first created in it.
using System.IO;
using System.Threading.Tasks;

namespace PCLStorage
{
    public interface IFolder
    {
        Task<ExistenceCheckResult> CheckExistsAsync(string name);
        Task<IFile> GetFileAsync(string name);
        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option);
    }

    public enum ExistenceCheckResult
    {
        NotFound,
        FileExists,
    }

    public enum CreationCollisionOption
    {
        ReplaceExisting,
    }

    class Folder : IFolder
    {
        readonly string path;

        public Folder(string path)
        {
            this.path = path;
        }

        public Task<ExistenceCheckResult> CheckExistsAsync(string name)
        {
            // A folder of that name gives NotFound in this stub; PCLStorage reports FolderExists.
            return Task.FromResult(File.Exists(Path.Combine(path, name)) ? ExistenceCheckResult.FileExists : ExistenceCheckResult.NotFound);
        }

        public Task<IFile> GetFileAsync(string name)
        {
            var file = Path.Combine(path, name);
            if (!File.Exists(file))
                throw new FileNotFoundException("No such file in local storage.", file);
            return Task.FromResult<IFile>(new LocalFile(file));
        }

        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option)
        {
            Directory.CreateDirectory(path);
            var file = Path.Combine(path, desiredName);
            File.WriteAllBytes(file, new byte[0]);
            return Task.FromResult<IFile>(new LocalFile(file));
        }
    }
}
