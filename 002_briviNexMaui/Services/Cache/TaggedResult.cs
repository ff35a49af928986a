/*
 * Declares the generic TaggedResult<T> cache class, which has no members.
 */
namespace briviNex.Maui.Services.Cache;

public class TaggedResult<T>
{
}
