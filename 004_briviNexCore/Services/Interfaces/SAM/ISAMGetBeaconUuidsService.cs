/*
 * Binds IBaseService to a List of strings and adds nothing.
 */
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.SAM
{
    public interface ISAMGetBeaconUuidsService : IBaseService<List<string>>
    {
    }
}
