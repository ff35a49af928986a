/*
 * Wraps the competition entry post and exposes IsRefreshing, which is set to true before the
 * service call and set back to false after it returns. EnterCompetition returns the response's
 * IsSuccessStatusCode.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Constants;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.Competition;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class CompetitionManager : ICompetitionManager
    {
        private readonly ICompetitionPostService _competitionPostService;

        public bool IsRefreshing { get; set; }

        public CompetitionManager(ICompetitionPostService competitionPostService)
        {
            _competitionPostService = competitionPostService;
        }

        public async Task<bool> EnterCompetition()
        {
            IsRefreshing = true;
            var response = await _competitionPostService.EnterCompetition();
            IsRefreshing = false;

            return response.IsSuccessStatusCode;
        }
    }
}
