/*
 * Manager that enters a competition and reports success, plus the inherited IsRefreshing flag.
 */
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface ICompetitionManager : IBaseManager
    {
        Task<bool> EnterCompetition();
    }
}
