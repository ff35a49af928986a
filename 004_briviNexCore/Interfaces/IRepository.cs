/*
 * Generic key-value storage contract: read one entry by uniqueRef or all entries of a type, and
 * add, update or delete by key singly or in ranges, plus SaveChangesAsync and ResetDatabase.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IRepository
    {
        Task<T> ReadAsync<T>(string uniqueRef);
        Task<List<T>> ReadAllAsync<T>();
        Task AddAsync<T>(string key, T data);
        Task AddRangeAsync<T>(Dictionary<string, T> dataRange);
        Task UpdateAsync<T>(string key, T data);
        Task UpdateRangeAsync<T>(Dictionary<string, T> dataRange);
        Task DeleteAsync<T>(string key);  
        /// <summary>
        /// DeleteRange has no Async suffix but still returns a Task that callers should await.
        /// </summary>
        Task DeleteRange<T>(IEnumerable<string> keys);
        Task DeleteAllAsync<T>();
        Task SaveChangesAsync();
        Task ResetDatabase();
    }
}
