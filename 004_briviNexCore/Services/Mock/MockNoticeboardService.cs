/*
 * Loads the shared notice list and drops every notice recorded as removed in the shared cache.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockNoticeboardService : MockBaseService<List<Notice>>, INoticeboardService
    {
        public override async Task<List<Notice>> LoadMockData() 
        {
            var data = await MockDataHelper.GetMockData<Notice>(
                PrefixFilename("NoticeboardData.json"));
            
            // Matching is on Ref, so an id recorded by MockNoticeboardRemoveService after
            // stripping "-notice" must equal a notice's Ref to hide it.
            data.RemoveAll(x => MockCache.AllNoticesRemoved.Contains(x.Ref));

            return data;
        }

        public override string MessageType => "uk.ac.melvorix.services.noticeboard";
    }
}
