/*
 * Service for one enquiry, identified by EnquiryId, which is set before running.
 */
using briviNex.Core.Models.Entities.Help;

namespace briviNex.Core.Services.Interfaces.IAsk
{
    public interface IIAskEnquiryGetService : IBaseService<IAskEnquiry>
    {
        string EnquiryId { get; set; }
    }
}
