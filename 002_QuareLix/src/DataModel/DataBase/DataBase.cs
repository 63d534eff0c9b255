/*
 * Wraps one SQLite async connection to a fixed database file. Init must run first: it gets the
 * connection from the platform ISQLite service and creates any missing tables from
 * DataBaseConfig's list. Every other method checks the connection first; when it is null, the
 * method only logs, and ReadTable returns null. Rows are DataBaseBaseObject subclasses that are
 * inserted, updated or deleted singly or in batches. ClearApiCache empties the ApiCachedData table
 * with raw SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api.Cache;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using SQLite;

namespace QuareLix.DataModel.DataBase
{
    public class DataBase : IDataBase
    {
        private const string DB_NAME = "dravaRix3.db3";

        private bool _isInitialized = false;

        /// <summary>
        /// Both are virtual so a subclass can supply another table list or connection.
        /// CreateConnection is a property, so each read asks ISQLite again.
        /// </summary>
        protected virtual Type[] Tables => DataBaseConfig.mDataBaseTableList;

        protected virtual SQLiteAsyncConnection CreateConnection => DependencyServiceExt.Get<ISQLite>().GetConnection(DB_NAME);

        private SQLiteAsyncConnection _dataBaseConnection;

        public bool IsInitialized
        {
            get { return _isInitialized; }
        }

        public DataBase()
        {
        }

        public async Task Init()
        {
            _dataBaseConnection = CreateConnection;

            if (_dataBaseConnection != null)
            {
                // This check only decides whether the log line is written; initialization goes
                // ahead either way.
                if (await _dataBaseConnection.CreateTablesAsync(CreateFlags.None, Tables) != null)
                {
                    Log.d(this, "Database created");
                }

                // Set only when a connection was obtained. If CreateTablesAsync throws, the flag
                // stays false and the exception reaches the caller.
                _isInitialized = true;
            }
            else
            {
                Log.e(this, "Database not created!");
            }
        }

        /// <summary>
        /// Returns all rows of T, or null rather than an empty list when Init has produced no
        /// connection.
        /// </summary>
        public async Task<List<T>> ReadTable<T>() where T : new()
        {
            List<T> list = null;

            if (_dataBaseConnection != null)
            {
                list = await _dataBaseConnection.Table<T>().ToListAsync();
            }
            else
            {
                Log.e(this, "Can not read table!");
            }

            return list;
        }

        /// <summary>
        /// Matches T's class name against the mappings already held by the underlying synchronous
        /// connection.
        /// </summary>
        private bool IsTableExsist<T>()
        {
            return ((SQLiteConnection)_dataBaseConnection.GetConnection()).TableMappings.ToList().FirstOrDefault(m => m.TableName == typeof(T).Name) != null;
        }

        public async Task SaveNewInTable(DataBaseBaseObject lToSave)
        {
            if (_dataBaseConnection != null)
            {
                await _dataBaseConnection.InsertAsync(lToSave);
            }
            else
            {
                Log.e(this, "Can not save record in table!");
            }
        }

        public async Task SaveNewInTable(IEnumerable<DataBaseBaseObject> lListToSave)
        {
            if (_dataBaseConnection != null)
            {
                // The true argument runs all inserts in one transaction, so a failure leaves none
                // of the batch inserted.
                await _dataBaseConnection.InsertAllAsync(lListToSave, true);
            }
            else
            {
                Log.e(this, "Can not save record in table!");
            }
        }

        public async Task SaveChangesInTable(DataBaseBaseObject lObjectToUpdate)
        {
            if (_dataBaseConnection != null)
            {
                await _dataBaseConnection.UpdateAsync(lObjectToUpdate);
            }
            else
            {
                Log.e(this, "Can not update object!");
            }
        }

        public async Task SaveChangesInTable(IEnumerable<DataBaseBaseObject> lTableToUpdate)
        {
            if (_dataBaseConnection != null)
            {
                // As with batch inserts, the updates run in one transaction.
                await _dataBaseConnection.UpdateAllAsync(lTableToUpdate, true);
            }
            else
            {
                Log.e(this, "Can not update table!");
            }
        }

        public async Task Remove(IEnumerable<DataBaseBaseObject> lTableToDelete)
        {
            if (_dataBaseConnection != null)
            {
                // Deletes rows one at a time with no shared transaction, so a failure part way
                // leaves the earlier rows already deleted.
                foreach (var lToDelete in lTableToDelete)
                {
                    await _dataBaseConnection.DeleteAsync(lToDelete);
                }
            }
            else
            {
                Log.e(this, "Can not remove table!");
            }
        }

        public async Task Remove(DataBaseBaseObject lToDelete)
        {
            if (_dataBaseConnection != null)
            {
                await _dataBaseConnection.DeleteAsync(lToDelete);
            }
            else
            {
                Log.e(this, "Can not remove table!");
            }
        }

        public async Task ClearApiCache()
        {
            if (_dataBaseConnection != null)
            {
                // The table name is written out here, relying on sqlite-net naming the table after
                // the ApiCachedData class.
                await _dataBaseConnection.ExecuteAsync("DELETE FROM ApiCachedData");
            }
            else
            {
                Log.e(this, "Can not remove cache!");
            }
        }
    }
}
