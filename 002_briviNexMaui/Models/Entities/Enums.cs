/*
 * Two enums of list row kinds, with values counting up from zero.
 */
namespace briviNex.Maui.Models.Entities;

public enum LegalListItemType
{
    Header,
    Link,
    Logout,
    Settings
}

public enum ContactType
{
    Header,
    ContactPoint,
    PersonalContact
}
