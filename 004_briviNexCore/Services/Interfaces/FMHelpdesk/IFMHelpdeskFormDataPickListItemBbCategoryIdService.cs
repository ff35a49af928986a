/*
 * Service that yields pick-list items for a category; CategoryId is its input, because Run takes
 * no arguments.
 */
using briviNex.Core.Models.Entities.Help;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.FMHelpdesk
{
    public interface IFMHelpdeskFormDataPickListItemByCategoryIdService : IBaseService<List<FMHelpdeskPickListItem>>
    {
        int CategoryId { get; set; }
    }
}
