/*
 * Adds to IBaseMultipleManager of CampusDetail a CacheExpired test over given details.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;

namespace briviNex.Core.Interfaces
{
    public interface ICampusDetailsManager : IBaseMultipleManager<CampusDetail>
    {
        bool CacheExpired(IEnumerable<CampusDetail> data);
    }
}
