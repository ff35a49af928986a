/*
 * One contract fetches an AppVersion asynchronously; the other reads the installed Version and
 * internet availability synchronously.
 */
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.AppVersioning;
public interface IAppVersionService
{
    Task<AppVersion> GetVersionAsync();
}

public interface IInstalledVersionService
{
    Version GetInstalledVersion();

    bool HasInternet();
}
