/*
 * Declares LibraryEntity in the library entities namespace, with no members.
 */
namespace briviNex.Maui.Models.Entities.Library;

public class LibraryEntity
{
}
