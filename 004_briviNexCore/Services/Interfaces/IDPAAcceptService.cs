/*
 * Binds IBaseService to a plain string and adds no members.
 */
namespace briviNex.Core.Services.Interfaces
{
    public interface IDPAAcceptService : IBaseService<string>
    {
    }
}
