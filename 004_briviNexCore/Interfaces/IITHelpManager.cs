using briviNex.Core.Models.Entities.Help;

namespace briviNex.Core.Interfaces
{
    /// <summary>
    /// Adds no members. It is a distinct resolvable type for ITHelpSite data.
    /// </summary>
    public interface IITHelpManager : IBaseSingleManager<ITHelpSite>
    {
    }
}
