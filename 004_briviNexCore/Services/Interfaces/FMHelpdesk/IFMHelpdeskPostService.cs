/*
 * Service that carries a new helpdesk enquiry in its settable Enquiry property.
 */
using briviNex.Core.Models.Entities.Help;

namespace briviNex.Core.Services.Interfaces.FMHelpdesk
{
    public interface IFMHelpdeskPostService : IBaseService<CreateFMHelpdeskEnquiry>
    {
        CreateFMHelpdeskEnquiry Enquiry { get; set; }
    }
}
