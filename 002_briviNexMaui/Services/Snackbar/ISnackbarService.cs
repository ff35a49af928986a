/*
 * Two ready-made snackbars, one with a hide button and one running a refresh Action, plus a
 * cancel. A general Make builds an ISnackbar from text, optional action, button text, duration and
 * SnackbarOptions.
 */
using CommunityToolkit.Maui.Core;

namespace briviNex.Maui.Services.Snackbar;
public interface ISnackbarService
{
    Task ShowSnackBarWithHideButton(string message, TimeSpan duration);
    Task ShowSnackBarWithRefreshButton(string message, Action refreshAction, TimeSpan duration);
    Task CancelSnackBar();
    ISnackbar Make(string message,
            Action? action,
            string? actionButtonText,
            TimeSpan duration,
            SnackbarOptions visualOptions);
}
