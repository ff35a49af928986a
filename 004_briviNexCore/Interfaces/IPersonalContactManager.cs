/*
 * Personal contact manager with one call that adds or removes a contact by id and a membership
 * check against a given collection.
 */
using briviNex.Core.Models.Entities;
using System.Collections.ObjectModel;

namespace briviNex.Core.Interfaces
{
    public interface IPersonalContactManager : IBaseMultipleManager<PersonalContact>
    {
        void AddRemoveContact(string contactId);
        bool IsPersonalContact(ObservableCollection<PersonalContact> contacts, string contactId);
        
    }
}
