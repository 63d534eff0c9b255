// Stands in for PCLStorage's IFile: a file on disk that opens as a stream and can be deleted.
using System.IO;
using System.Threading.Tasks;

namespace PCLStorage
{
    public interface IFile
    {
        Task<Stream> OpenAsync(FileAccess fileAccess);
        Task DeleteAsync();
    }

    public enum FileAccess
    {
        Read,
        ReadAndWrite,
    }

    class LocalFile : IFile
    {
        readonly string path;

        public LocalFile(string path)
        {
            this.path = path;
        }

        public Task<Stream> OpenAsync(FileAccess fileAccess)
        {
            Stream stream = fileAccess == FileAccess.Read
                ? System.IO.File.OpenRead(path)
                : new FileStream(path, FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
            return Task.FromResult(stream);
        }

        public Task DeleteAsync()
        {
            if (!System.IO.File.Exists(path))
                throw new FileNotFoundException("No such file in local storage.", path);
            System.IO.File.Delete(path);
            return Task.CompletedTask;
        }
    }
}
