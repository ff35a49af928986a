/*
 * Declares Campus in the PcFinder entities namespace, with no members.
 */
namespace briviNex.Maui.Models.Entities.PcFinder;

public class Campus
{
}
