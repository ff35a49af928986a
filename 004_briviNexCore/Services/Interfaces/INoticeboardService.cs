/*
 * Binds IBaseService to a List of Notice and adds nothing.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces
{
    public interface INoticeboardService : IBaseService<List<Notice>>
    {
    }
}
