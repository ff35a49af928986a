/*
 * Registers the device with any number of tags, refreshes that registration, or deregisters it,
 * all awaitable.
 */
namespace briviNex.Maui.Services.PushNotification;
public interface INotificationRegistrationService
{
    Task DeregisterDeviceAsync();

    Task RegisterDeviceAsync(params string[] tags);

    Task RefreshRegistrationAsync();
}
