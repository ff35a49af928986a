/*
 * Declares PushNotificationAction, a model class with no fields or methods.
 */
namespace briviNex.Maui.Models;

public class PushNotificationAction
{
}
