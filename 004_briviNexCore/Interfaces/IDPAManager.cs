/*
 * Single-entity manager for DPAEntity that tracks access and policy acceptance, with refresh flags
 * and calls to accept, decline or reset.
 */
using briviNex.Core.Models.Entities;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IDPAManager : IBaseSingleManager<DPAEntity>
    {
        void Reset();

        bool IsRefreshingHasAccess { get; }
        bool IsRefreshingAccept { get; }
        Task<DPAEntity> GetData(bool refresh);

        bool HasAccess { get; }
        bool AcceptedPolicy { get; }

        void PolicyAccepted();
        void PolicyDeclined();
    }
}
