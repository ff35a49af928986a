/*
 * Search service that returns results for its Query property.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces
{
    public interface ISummonSearchService : IBaseService<List<SummonSearchResult>>
    {
        string Query { get; set; }
    }
}
