/*
 * Mock of submitting an FM helpdesk enquiry: nothing is sent or stored, and LoadMockData returns
 * the Enquiry the caller set, unchanged, as the result.
 */
using System.Threading.Tasks;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Mock.FMHelpdesk
{
    public class MockFMHelpdeskPostService : MockBaseService<CreateFMHelpdeskEnquiry>, IFMHelpdeskPostService
    {
        public CreateFMHelpdeskEnquiry Enquiry { get; set; }

        public override async Task<CreateFMHelpdeskEnquiry> LoadMockData()
        {
            return Enquiry;
        }

        public override string MessageType => "uk.ac.melvorix.ac.service.fmhelpdeskpost";

    }
}
