/*
 * Service that carries an enquiry to post in its Enquiry property.
 */
using briviNex.Core.Models.Entities.Help;

namespace briviNex.Core.Services.Interfaces.IAsk
{
    public interface IIAskPostService : IBaseService<IAskEnquiry>
    {
        IAskEnquiry Enquiry { get; set; }
    }
}
