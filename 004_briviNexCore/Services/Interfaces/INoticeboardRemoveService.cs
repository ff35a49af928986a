/*
 * Notice removal service keyed by NoticeId.
 */
namespace briviNex.Core.Services.Interfaces
{
    public interface INoticeboardRemoveService : IBaseService<string>
    {
        string NoticeId { get; set; }
    }
}
