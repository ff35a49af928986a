/*
 * Notice manager whose GetData takes refresh and ignoreNews flags, both false by default, plus a
 * call that deletes a given notice.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface INoticeboardManager : IBaseMultipleManager<Notice>
    {
        Task<IEnumerable<Notice>> GetData(bool refresh = false, bool ignoreNews = false);

        void DeleteNotice(Notice notice);
    }
}
