/*
 * Mock of the pick-list items for a category: it reads a JSON file chosen by CategoryId, so
 * CategoryId 5 reads "FMHelpdeskFormData.PickListItems.5.json" through PrefixFilename. Unlike the
 * other form files, this name has no "Data" suffix.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Mock.FMHelpdesk
{
    public class MockFMHelpdeskFormDataPickListItemByCategoryIdService : MockBaseService<List<FMHelpdeskPickListItem>>, IFMHelpdeskFormDataPickListItemByCategoryIdService
    {
        public int CategoryId { get; set; }

        public override async Task<List<FMHelpdeskPickListItem>> LoadMockData()
        {
            return await MockDataHelper.GetMockData<FMHelpdeskPickListItem>(PrefixFilename($"FMHelpdeskFormData.PickListItems.{CategoryId}.json"));
        }

        /// <summary>
        /// The same key as the live pick-list-by-category service.
        /// </summary>
        public override string MessageType => "uk.ac.melvorix.ac.service.fmhelpdeskformdatapicklistitembycategoryid";

    }
}
