/*
 * Binds IBaseService to a List of IAskEnquiry and adds nothing.
 */
using briviNex.Core.Models.Entities.Help;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.IAsk
{
    public interface IIAskGetService : IBaseService<List<IAskEnquiry>>
    {
    }
}
