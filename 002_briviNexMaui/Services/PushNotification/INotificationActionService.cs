/*
 * An ActionTriggered event carrying PushNotificationAction, paired with a TriggerAction method
 * taking that same type.
 */
using briviNex.Maui.Models;
using System;
namespace briviNex.Maui.Services.PushNotification;

public interface INotificationActionService
{
    event EventHandler<PushNotificationAction> ActionTriggered;

    void TriggerAction(PushNotificationAction action);
}
