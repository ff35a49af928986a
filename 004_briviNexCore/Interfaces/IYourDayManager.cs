/*
 * Binds IBaseSingleManager to YourDay and adds no other members.
 */
using briviNex.Core.Models.General;

namespace briviNex.Core.Interfaces
{
    public interface IYourDayManager : IBaseSingleManager<YourDay>
    {
    }
}
