/*
 * Declares an asynchronous storage contract. It has an initialization step with a flag that
 * reports it, a generic whole-table read, and single-item and collection overloads for inserting,
 * updating and removing DataBaseBaseObject records.
 */
namespace QuareLix.DataModel.DataBase
{
    using QuareLix.DataModel.Api;
    using QuareLix.Utils.Interfaces;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IDataBase
    {
        bool IsInitialized { get; }

        Task Init();

        /// <summary>
        /// The new() constraint lets an implementation create T instances while it fills the
        /// returned list with a table's rows.
        /// </summary>
        Task<List<T>> ReadTable<T>() where T : new();

        Task SaveNewInTable(DataBaseBaseObject item);

        Task SaveNewInTable(IEnumerable<DataBaseBaseObject> collection);

        Task SaveChangesInTable(DataBaseBaseObject item);

        Task SaveChangesInTable(IEnumerable<DataBaseBaseObject> collection);

        Task Remove(DataBaseBaseObject item);

        Task Remove(IEnumerable<DataBaseBaseObject> collection);

        Task ClearApiCache();
    }
}
