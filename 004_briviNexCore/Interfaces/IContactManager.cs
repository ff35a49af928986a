/*
 * Contact list manager whose GetData overload filters by ContactType, with separate refresh flags
 * for general and faculty contacts.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using static briviNex.Core.Models.Enums;

namespace briviNex.Core.Interfaces
{
    public interface IContactManager : IBaseMultipleManager<Contact>
    {
        bool IsRefreshingGeneral { get; }
        bool IsRefreshingFaculty { get; }
        Task<IEnumerable<Contact>> GetData(ContactType contactType);
    }
}
