/*
 * Lists notices with a fromCache flag and reads a single Notice by reference, unwrapped. It also
 * removes one by id, and that call returns the non-generic RequestProviderResult.
 */
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.Noticeboard;
public interface INoticeboardService
{
    Task<RequestProviderResult<IEnumerable<Notice>>> GetDataAsync(bool fromCache);
    Task<Notice> GetNoticeAsync(string noticeRef);
    Task<RequestProviderResult> RemoveNotice(string noticeId);
}
