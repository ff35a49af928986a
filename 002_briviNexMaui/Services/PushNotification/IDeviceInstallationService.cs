/*
 * Exposes a settable Token, a support flag and a device id, and builds a DeviceInstallation from
 * any number of tags.
 */
using briviNex.Maui.Models;

namespace briviNex.Maui.Services.PushNotification;
public interface IDeviceInstallationService
{
    string Token { get; set; }

    bool NotificationsSupported { get; }

    string GetDeviceId();

    DeviceInstallation GetDeviceInstallation(params string[] tags);
}
