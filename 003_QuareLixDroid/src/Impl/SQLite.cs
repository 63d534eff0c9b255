using System.IO;
using QuareLix.Droid.Impl;
using QuareLix.Utils.Interfaces;
using SQLite;
using Xamarin.Forms;

[assembly: Dependency(typeof(SQLite_Android))]
namespace QuareLix.Droid.Impl
{
    /// <summary>
    /// The app database is a file in the app's files folder.
    /// </summary>
    public class SQLite_Android : ISQLite
    {
        public SQLiteAsyncConnection GetConnection(string dbName)
        {
            var path = Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, dbName);
            return new SQLiteAsyncConnection(path);
        }
    }
}
