/*
 * Feed manager with overloads that take a username or only a refresh flag; GetData(true) binds to
 * the refresh-only overload.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface ITwitterFeedManager : IBaseMultipleManager<Tweet>
    {
        Task<IEnumerable<Tweet>> GetData(string twitterUsername, bool refresh = false);
        Task<IEnumerable<Tweet>> GetData(bool refresh);
    }
}
