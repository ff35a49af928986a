/*
 * The HTTP layer offers GET, search, POST, PUT and DELETE by URI, and most calls wrap their result
 * in RequestProviderResult. Two PostAsync overloads take a ready HttpRequestMessage instead of a
 * URI. The one returning bare TResult has no wrapper to carry a failure in its result.
 */
using System.Net.Http;
using briviNex.Maui.Models.Entities;
using System.Threading;

namespace briviNex.Maui.Services.RequestProvider;

/// <summary>
/// Passed with every call below except PutWithoutResponseAsync and the bare-TResult PostAsync,
/// which take none.
/// </summary>
public enum AuthType
{
    None,
    ApiKey
}


public interface IRequestProvider
{
    /// <summary>
    /// fromCache and uriKey both default to false, so a call with only uri and authType passes
    /// false for both.
    /// </summary>
    Task<RequestProviderResult<T>> GetAsync<T>(string uri, AuthType authType, bool fromCache = false, bool uriKey = false);
    Task<RequestProviderResult<byte[]>> GetByteArrayAsync(string uri, AuthType authType, CancellationToken cancellationToken = default);
    Task<RequestProviderResult<byte[]>> GetByteArrayFromStreamAsync(string uri, AuthType authType, CancellationToken cancellationToken = default);
    Task<RequestProviderResult<T>> GetSearchAsync<T>(string uri, AuthType authType);
    Task<RequestProviderResult<T>> PostAsync<T>(string uri, T data, AuthType authType);
    Task<RequestProviderResult> PostAsync(HttpRequestMessage requestMessage, AuthType authType);
    Task<TResult> PostAsync<TResult>(HttpRequestMessage requestMessage);
    Task<RequestProviderResult<T>> PutAsync<T>(string uri, T data, AuthType authType);
    Task<RequestProviderResult> PutWithoutResponseAsync<T>(string uri, T data);
    Task<RequestProviderResult> DeleteAsync(string uri, AuthType authType);
}
