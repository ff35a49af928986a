/*
 * Two asynchronous lookups, faculty and department, each yielding a sequence of Contact.
 */
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.Directory;

public interface IDirectoryService
{
    Task<IEnumerable<Contact>> GetFacultyContacts();
    Task<IEnumerable<Contact>> GetDepartmentContacts();
}
