using System.Runtime.CompilerServices;
using briviNex.Maui.Enums;
using briviNex.Maui.Helpers.Extentions;
using briviNex.Maui.Models;
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Services;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Shapes;
using Newtonsoft.Json;

namespace briviNex.Maui.Services;

/// <summary>
/// When routeParameters is null, NavigateToAsync is called with no parameters.
/// </summary>
public interface INavigationService
{
    /// <summary>
    /// The NavigationAsync.
    /// </summary>
    /// <param name="route">The route<see cref="string"/>.</param>
    /// <param name="routeParameters">The routeParameters<see cref="IDictionary{string, object}"/>.</param>
    /// <returns>The <see cref="Task"/>.</returns>
    Task NavigateToAsync(string route, IDictionary<string, object> routeParameters = null);

    /// <summary>
    /// The PushAsync.
    /// </summary>
    /// <param name="page">The page<see cref="Page"/>.</param>
    /// <returns>The <see cref="Task"/>.</returns>
    Task PushAsync(Page page);

    /// <summary>
    /// The PopAsync.
    /// </summary>
    /// <returns>The <see cref="Task"/>.</returns>
    Task PopAsync();

    /// <summary>
    /// The FlyoutIsPresented.
    /// </summary>
    /// <param name="popOut">The popOut<see cref="bool"/>.</param>
    void FlyoutIsPresented(bool popOut);

    /// <summary>
    /// This is synchronous, unlike the navigation members, so it can guard a navigation call
    /// without an await.
    /// </summary>
    bool HasInternet();

    void SetMainPage(Page mainPage);
}
