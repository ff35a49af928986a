/*
 * Directory search service that returns user profiles for its Query property.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces
{
    public interface IDirectorySearchService : IBaseService<List<UserProfile> >
    {
        string Query { get; set; }
    }
}
