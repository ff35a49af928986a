/*
 * Notice service keyed by EntityReference.
 */
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Services.Interfaces
{
    public interface INotificationService : IBaseService<Notice>
    {
        string EntityReference { get; set; }
    }
}
