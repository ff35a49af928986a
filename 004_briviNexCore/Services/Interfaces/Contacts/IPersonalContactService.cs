/*
 * Binds IBaseService to a List of PersonalContact and adds nothing else.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.Contacts
{
    public interface IPersonalContactService : IBaseService<List<PersonalContact>>
    {
    }
}
