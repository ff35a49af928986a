/*
 * Builds an IToast from a message and duration, and turns any RequestProviderResult plus an
 * optional item count into an awaited string. ToastMessages holds two fixed texts.
 */
using CommunityToolkit.Maui.Core;
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.Toast;
public interface IToastService
{
    IToast Make(string message, ToastDuration duration);
    Task<string> RequestResponseToast<T>(RequestProviderResult<T> requestProviderResult, int? numOfItems);
}

public static class ToastMessages
{
    public const string SignInError = "Sign In Error";
    public const string NetworkError = "Network Error";
}
