/*
 * Enquiry manager with a refreshable list fetch, an expiry check per enquiry, lookup by id, and a
 * void create call.
 */
using briviNex.Core.Models.Entities.Help;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IIAskManager : IBaseMultipleManager<IAskEnquiry>
    {
        Task<IEnumerable<IAskEnquiry>> GetData(bool refresh);

        bool CacheExpired(IAskEnquiry enquiry);
        Task<IAskEnquiry> GetEnquiry(string id);
        void CreateEnquiry(IAskEnquiry enquiry);
    }
}
