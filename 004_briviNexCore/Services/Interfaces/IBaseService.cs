/*
 * Base for typed services, adding the user's private and public key to IService.
 */
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Interfaces
{
    public interface IBaseService<T> : IService
    {
        string UserPrivateKey { get; }
        string UserPublicKey { get; }
    }
}
