/*
 * IInslatationManager returns an InstalationType. IStorageManager opens or saves a Stream under a
 * file name and lets the user choose a file, returning bool or string results asynchronously.
 */
namespace QuareLix.Utils.Interfaces
{
    using System.IO;
    using System.Threading.Tasks;
    using DataModel;

    public interface IInslatationManager
    {
        InstalationType GetInstalationType();
    }

    public interface IStorageManager
    {
        Task<bool> OpenFileStreamAsync(Stream stream, string fileName);

        Task<string> ChooseFile();

        Task<string> SaveFileStreamAsync(Stream stream, string fileName);
    }
}
