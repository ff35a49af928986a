/*
 * Supplies the AppVersions entity asynchronously, with an overload that takes a refresh flag.
 */
using briviNex.Core.Models.Entities;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IAppVersionsManager
    {
        Task<AppVersions> GetData();
        Task<AppVersions> GetData(bool refresh);
    }
}
