/*
 * Base manager contracts: every manager exposes IsRefreshing, and the derived forms add list
 * fetching, single-item fetching with a cache-expiry check, or a search that returns void.
 */
namespace briviNex.Core.Interfaces
{
    public interface IBaseManager
    {
        bool IsRefreshing { get; }
    }

    public interface IBaseMultipleManager<T> : IBaseManager
    {
        System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<T>> GetData();
    }

    public interface IBaseSearchManager : IBaseManager
    {
        void Search(string query);
    }

    public interface IBaseSingleManager<T> : IBaseManager
    {
        bool CacheExpired(T data);
        System.Threading.Tasks.Task<T> GetData();
    }
}
