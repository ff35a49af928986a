/*
 * Student search service that returns matches for Query, which can be both read and written.
 */
using briviNex.Core.Models.General;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.SAM
{
    public interface ISAMStudentSearchService : IBaseService<List<SAMSearchStudent>>
    {
        string Query { set; get; }
    }
}
