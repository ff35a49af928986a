/*
 * Sign-in yields a LoginEntity and sign-out yields a string, both awaited.
 */
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.AppStart;
public interface IAppStartService
{
    Task<LoginEntity> LoginAsync();

    Task<string> LogoutAsync();
}
