/*
 * Two awaitable prompts: an action sheet taking any number of button labels and yielding a string,
 * and a confirm yielding a bool.
 */
namespace briviNex.Maui.Services.Dialog;
public interface IDialogService
{
    Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons);
    Task<bool> DisplayConfirm(string title, string message, string accept, string cancel);
}
