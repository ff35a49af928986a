/*
 * Profile service keyed by the settable UserId property.
 */
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Services.Interfaces
{
    public interface IDirectoryProfileService : IBaseService<UserProfile>
    {
        string UserId { get; set; }
    }
}
