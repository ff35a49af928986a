using briviNex.Maui.Helpers.Extentions;
using briviNex.Maui.Models.Entities;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;

namespace briviNex.Maui.Helpers.TinyInsights;

/// <summary>
/// Defines the <see cref="IAnalyticsHelper" />.
/// </summary>
public interface IAnalyticsHelper
{
    /// <summary>
    /// The LogException.
    /// </summary>
    /// <param name="exception">The exception<see cref="Exception"/>.</param>
    /// <param name="pageName">The pageName<see cref="string"/>.</param>
    /// <param name="userId">The userId<see cref="string"/>.</param>
    /// <param name="personType">The personType<see cref="string"/>.</param>
    /// <returns>The <see cref="Task"/>.</returns>
    public Task LogException(Exception exception, string pageName, string userId, string personType);

    /// <summary>
    /// The LogError.
    /// </summary>
    /// <param name="exception">The exception<see cref="Exception"/>.</param>
    /// <param name="message">The message<see cref="string"/>.</param>
    /// <returns>The <see cref="Task"/>.</returns>
    public Task LogError(Exception exception, string message);

    /// <summary>
    /// The LogEvent.
    /// </summary>
    /// <param name="eventName">The eventName<see cref="string"/>.</param>
    /// <param name="pageName">The pageName<see cref="string"/>.</param>
    /// <returns>The <see cref="Task"/>.</returns>
    public Task LogEvent(string eventName, string pageName);

    /// <summary>
    /// The SetUserId.
    /// </summary>
    /// <param name="loginId">The loginId<see cref="string"/>.</param>
    public void SetUserId(string loginId);

    /// <summary>
    /// Takes no id, unlike SetUserId, so the identity it records is chosen by the implementation
    /// and not by the caller.
    /// </summary>
    public void SetAnonymousUserId();

    /// <summary>
    /// The TrackHttpDependency.
    /// </summary>
    /// <param name="request">The request<see cref="HttpRequestMessage"/>.</param>
    /// <param name="startTime">The startTime<see cref="DateTimeOffset"/>.</param>
    /// <param name="response">The response<see cref="HttpResponseMessage"/>.</param>
    /// <param name="ex">The ex<see cref="Exception"/>.</param>
    /// <returns>The <see cref="Task"/>.</returns>
    public Task TrackHttpDependency(HttpRequestMessage request, DateTimeOffset startTime, HttpResponseMessage response, Exception ex = null);
}
