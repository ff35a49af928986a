/*
 * Fetches CorporateNews items and one image's bytes by filename, both wrapped in
 * RequestProviderResult; neither takes a cache flag.
 */
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.News;
public interface INewsService
{
    Task<RequestProviderResult<IEnumerable<CorporateNews>>> GetDataAsync();
    Task<RequestProviderResult<byte[]>> GetImageAsync(string imageFilename);
}
