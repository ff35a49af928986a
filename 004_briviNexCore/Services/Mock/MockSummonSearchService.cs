/*
 * Returns the fixed search results from SummonSearch.json for any query except "zzzzzz", which
 * yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockSummonSearchService: MockBaseService<List<SummonSearchResult>>, ISummonSearchService
    {
        public string Query { get; set; }

        public override async Task<List<SummonSearchResult>> LoadMockData()
        {
            // The comparison ignores case under the current culture, so "ZZZZZZ" also gives an
            // empty list without loading anything; a null Query throws and Run sets HasError.
            var data = Query.Equals("zzzzzz", StringComparison.CurrentCultureIgnoreCase)
                ? new List<SummonSearchResult>()
                : await MockDataHelper.GetMockData<SummonSearchResult>(
                    "briviNex.Resources.MockData.SummonSearch.json");

            return data;
        }

        public override string MessageType => "uk.ac.melvorix.ac.service.summonsearch";
    }
}
