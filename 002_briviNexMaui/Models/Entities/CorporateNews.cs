/*
 * Declares the CorporateNews entity class, which defines no members.
 */
namespace briviNex.Maui.Models.Entities;

public class CorporateNews
{
}
