/*
 * Backs the IT help page: contact details for the help site plus a tweet feed rendered into an
 * HTML block. OnAppearing subscribes to both managers' result messages, runs LoadDataAsync for the
 * first fill and starts a 30-second timer that asks the tweet manager to refresh. OnDisappearing
 * removes the subscriptions and clears the flag that lets the timer keep running. Every path that
 * changes data ends in EvaluateData, which derives the error and empty-state flags from
 * ContactVisible, TweetsVisible and IsLoading.
 */
using Autofac;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.Help;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Xamarin.Forms;
using briviNex.Core.Helpers;

namespace briviNex.Core.Models.ViewModels
{
    public class ITHelpViewModel : BaseViewModel
    {
        #region Fields 

        private readonly IITHelpManager _itHelpManager;
        private readonly ITwitterFeedManager _twitterFeedManager;

        #endregion

        #region Properties

        ITHelpSite _SiteData;
        /// <summary>
        /// Telephone, Email, ContactDisplay and ContactVisible are all computed from this on read,
        /// so its setter raises their keys as well.
        /// </summary>
        public ITHelpSite SiteData
        {
            get { return _SiteData; }
            set
            {
                if (Equals(_SiteData, value))
                    return;
                _SiteData = value;
                NotifyPropertyChanged(VmKeys.Telephone);
                NotifyPropertyChanged(VmKeys.ContactDisplay);
                NotifyPropertyChanged(VmKeys.Email);
                NotifyPropertyChanged(VmKeys.ContactVisible);
                NotifyPropertyChanged(VmKeys.SiteData);
            }
        }

        /// <summary>
        /// First contact point whose value starts with "tel:" in any letter case; null when
        /// SiteData is null or nothing matches.
        /// </summary>
        public ITHelpContactPoint Telephone
        {
            get { return SiteData?.ContactPoints.Where(x => x.Value.ToLower().StartsWith("tel:")).FirstOrDefault(); }
        }

        public ITHelpContactPoint Email
        {
            get { return SiteData?.ContactPoints.Where(x => x.Value.ToLower().StartsWith("mailto:")).FirstOrDefault(); }
        }

        public string ContactDisplay
        {
            // A missing phone or email adds nothing, since concatenating null gives an empty
            // piece; e.g. with only a phone, the text ends in "or email " with nothing after it.
            get { return "Call " + Telephone?.DisplayValue + " or email " + Email?.DisplayValue; }
        }

        ObservableCollection<Tweet> _Tweets;
        public ObservableCollection<Tweet> Tweets
        {
            get { return _Tweets; }
            set
            {
                if (Equals(_Tweets, value))
                    return;
                _Tweets = value;
                NotifyPropertyChanged(VmKeys.TweetsVisible);
                NotifyPropertyChanged(VmKeys.Tweets);
            }
        }

        string _Markup;
        /// <summary>
        /// Complete HTML built by BuildMarkupFromTemplate from the shared template and the current
        /// tweets.
        /// </summary>
        public string Markup
        {
            get { return _Markup; }
            set
            {
                if (string.Equals(_Markup, value, StringComparison.Ordinal))
                    return;
                _Markup = value;
                NotifyPropertyChanged(VmKeys.Markup);
            }
        }

        public bool TweetsVisible
        {
            // Computed on read; only the Tweets setter raises its key, so EvaluateData re-reads it
            // after each change.
            get { return Tweets != null && Tweets.Any() && !IsLoading; }
        }

        public bool ContactVisible
        {
            get { return SiteData != null && SiteData.ContactPoints.Any(); }
        }

        bool _HasError;
        public bool HasError
        {
            get { return _HasError; }
            set
            {
                if (_HasError == value)
                    return;
                _HasError = value;
                NotifyPropertyChanged(VmKeys.HasError);
            }
        }

        string _ErrorMessage;
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set
            {
                if (string.Equals(_ErrorMessage, value, StringComparison.Ordinal))
                    return;
                _ErrorMessage = value;
                NotifyPropertyChanged(VmKeys.ErrorMessage);
            }
        }

        string _ErrorSubMessage;
        public string ErrorSubMessage
        {
            get { return _ErrorSubMessage; }
            set
            {
                if (string.Equals(_ErrorSubMessage, value, StringComparison.Ordinal))
                    return;
                _ErrorSubMessage = value;
                NotifyPropertyChanged(VmKeys.ErrorSubMessage);
            }
        }

        bool _EmptyTweetsVisible;
        /// <summary>
        /// Stored rather than computed, and set only in EvaluateData.
        /// </summary>
        public bool EmptyTweetsVisible
        {
            get { return _EmptyTweetsVisible; }
            set
            {
                if (_EmptyTweetsVisible == value)
                    return;
                _EmptyTweetsVisible = value;
                NotifyPropertyChanged(VmKeys.EmptyTweetsVisible);
            }
        }

        #endregion

        public ITHelpViewModel()
        {
            _itHelpManager = AppContainer.Container.Resolve<IITHelpManager>();
            _twitterFeedManager = AppContainer.Container.Resolve<ITwitterFeedManager>();
        }

        /// <summary>
        /// Shared by the lifecycle methods and the timer callback; once false, the callback returns
        /// false on its next tick and the timer stops.
        /// </summary>
        private bool _autoRefreshRunning = false;

        public override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<ServiceResultMessage<ITHelpSite>>(this, "uk.ac.melvorix.ac.service.ithelp", UpdateSiteData);
            MessagingCenter.Subscribe<ServiceResultMessage<List<Tweet>>>(this, "uk.ac.melvorix.ac.service.twitterfeed", UpdateTwitterData);
            LoadDataAsync();

            _autoRefreshRunning = true;
            // Device.StartTimer repeats while the callback returns true. The refresh call is not
            // awaited here, and any result published on the subscribed tweet message reaches
            // UpdateTwitterData.
            Device.StartTimer(TimeSpan.FromSeconds(30), () =>
            {
                // Refresh data
                if (_autoRefreshRunning)
                {
                    _twitterFeedManager.GetData(true);
                }
                return _autoRefreshRunning;
            });

            AnalyticsHelper.LogPageNavigation("IT Help Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<ServiceResultMessage<ITHelpSite>>(this, "uk.ac.melvorix.ac.service.ithelp");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<Tweet>>>(this, "uk.ac.melvorix.ac.service.twitterfeed");
            // The timer is not cancelled directly; it ends at its next tick, up to 30 seconds
            // later.
            _autoRefreshRunning = false;
        }

        /// <summary>
        /// On error the previous SiteData is kept. IsLoading stays true while either manager is
        /// still refreshing.
        /// </summary>
        private void UpdateSiteData(ServiceResultMessage<ITHelpSite> obj)
        {
            if (!obj.HasError)
            {
                SiteData = obj.Data;
            }

            IsLoading = _itHelpManager.IsRefreshing || _twitterFeedManager.IsRefreshing;
            EvaluateData();
        }

        private void UpdateTwitterData(ServiceResultMessage<List<Tweet>> obj)
        {
            // Runs on the UI thread because it replaces bound collections and the markup.
            Device.BeginInvokeOnMainThread(() =>
            {
                IsLoading = _itHelpManager.IsRefreshing || _twitterFeedManager.IsRefreshing;
                if (!obj.HasError)
                {
                    Tweets = new ObservableCollection<Tweet>(obj.Data);
                    BuildMarkupFromTemplate(Tweets);
                    EvaluateData();
                }
            });
        }

        /// <summary>
        /// Site data is awaited before tweets are requested. IsLoading is set only before the
        /// awaits; the message handlers recompute it later.
        /// </summary>
        public async void LoadDataAsync()
        {
            IsLoading = _itHelpManager.IsRefreshing || _twitterFeedManager.IsRefreshing;
            SiteData = await _itHelpManager.GetData();
            Tweets = new ObservableCollection<Tweet>(await _twitterFeedManager.GetData());
            BuildMarkupFromTemplate(Tweets);
            EvaluateData();
        }

        /// <summary>
        /// Reads the HTML template resource, appends one div per tweet with its HTML and formatted
        /// date, then swaps the placeholder comment for the result.
        /// </summary>
        private void BuildMarkupFromTemplate(ObservableCollection<Tweet> tweets)
        {
            var template = AssetHelper.ReadSharedResourceFile("briviNex.Resources.HtmlTemplates.TwitterTemplate.html");
            string tweetHtml = "";
            foreach (Tweet tweet in Tweets)
            {
                // Created_at must match this exact pattern: abbreviated weekday and month names,
                // day, 24-hour time, an offset field and year, parsed with invariant culture.
                var d = DateTime.ParseExact(tweet.Created_at, "ddd MMM dd HH:mm:ss +ffff yyyy", CultureInfo.InvariantCulture);
                // Produces the full month name, day and year, then "at" and the 24-hour time; the
                // backslash keeps the "t" literal instead of a designator.
                var createdDate = d.ToString("MMMM dd, yyyy a\\t HH:mm");
                tweetHtml += $"<div class=\"clear-fix tweet\">" +
                            $"<h2 class=\"tweet-title\">{tweet.Html}</h2>" +
                            $"<hr/>" +
                            $"<span class=\"tweet-date\">{createdDate}</span>" +
                            $"</div>";
            }
            // tweetHtml starts as an empty string, so with no tweets the placeholder is replaced
            // by nothing.
            Markup = template.Replace("<!--INSERT[TweetData]-->", tweetHtml ?? string.Empty);
        }

        /// <summary>
        /// HasError only when neither contacts nor tweets can be shown; e.g. contacts loaded, no
        /// tweets and not loading gives HasError false, EmptyTweetsVisible true and "No tweets to
        /// display" with an empty sub-message.
        /// </summary>
        private void EvaluateData()
        {
            HasError = !ContactVisible && !TweetsVisible;
            EmptyTweetsVisible = !TweetsVisible && !IsLoading;
            ErrorMessage = HasError ? "Error while fetching data" : "No tweets to display";
            ErrorSubMessage = HasError ? "You may not have a valid network connection or the data source may be unavailable" : "";
        }
    }
}
