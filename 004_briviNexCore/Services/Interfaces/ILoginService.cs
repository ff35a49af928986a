/*
 * Login service with write-only credentials, so callers cannot read them back through it.
 */
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Services.Interfaces
{
    public interface ILoginService : IBaseService<LoginEntity>
    {
        string Username { set; }
        string Password { set; }
    }
}
