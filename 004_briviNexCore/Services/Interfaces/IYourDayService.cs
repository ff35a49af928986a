/*
 * Binds IBaseService to YourDay and adds no members of its own.
 */
using briviNex.Core.Models.General;

namespace briviNex.Core.Services.Interfaces
{
    public interface IYourDayService : IBaseService<YourDay>
    {
    }
}
