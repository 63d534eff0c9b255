/*
 * Groups small platform contracts: dialing a number, getting a SQLiteAsyncConnection by database
 * name, going to the store, and removing all system notifications.
 */
namespace QuareLix.Utils.Interfaces
{
    using System.Threading.Tasks;
    using SQLite;

    public interface IDialer
    {
        Task<bool> Dial(string number);
    }

    public interface ISQLite
    {
        SQLiteAsyncConnection GetConnection(string dbName);
    }

    public interface IStoreManager
    {
        void GoToStore();
    }

    public interface ISystemNotificationsManager
    {
        void RemoveAll();
    }
}
