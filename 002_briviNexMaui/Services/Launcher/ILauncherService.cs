/*
 * One asynchronous call takes a Uri and yields a bool.
 */
namespace briviNex.Maui.Services.Launcher;

public interface ILauncherService
{
    Task<bool> OpenAsync(Uri uri);
}
