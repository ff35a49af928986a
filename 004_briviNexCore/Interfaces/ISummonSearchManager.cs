/*
 * An IBaseSearchManager that adds no members of its own.
 */
namespace briviNex.Core.Interfaces
{
    public interface ISummonSearchManager : IBaseSearchManager
    {
    }
}
