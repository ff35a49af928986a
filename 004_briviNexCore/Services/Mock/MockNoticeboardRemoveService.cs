/*
 * Records a notice as removed in the shared cache, so later MockNoticeboardService loads leave it
 * out.
 */
using System.Threading.Tasks;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
	public class MockNoticeboardRemoveService : MockBaseService<string>, INoticeboardRemoveService
    {
        public string NoticeId { get; set; }

        public override async Task<string> LoadMockData()
        {
            // Every "-notice" is stripped first, so "42-notice" is stored as "42".
            MockCache.RemoveNotice(NoticeId.Replace("-notice", ""));

	        return NoticeId;
        }

        public override string MessageType => "uk.ac.melvorix.service.noticeboardremove";
	}
}
