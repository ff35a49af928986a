/*
 * Enters a competition and hands back the raw HTTP response.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace briviNex.Core.Services.Interfaces
{
    public interface ICompetitionPostService
    {
        Task<HttpResponseMessage> EnterCompetition();
    }
}
