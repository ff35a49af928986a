/*
 * Feed service that returns tweets for TwitterUsername.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;



namespace briviNex.Core.Services.Interfaces
{
    public interface ITwitterFeedService : IBaseService<List<Tweet>>
    {
        string TwitterUsername { get; set; }
    }
}
