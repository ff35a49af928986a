/*
 * Declares DeviceInstallation, a model class with no members.
 */
namespace briviNex.Maui.Models;

public class DeviceInstallation
{
}
