/*
 * Shows campus PC availability in a web view built from an HTML template and keeps it current.
 * OnAppearing subscribes to campus result messages, loads the data once to fill the template's
 * placeholder, then starts a 60-second timer that requests fresh data. The timer keeps running
 * until OnDisappearing clears the shared _autoRefreshRunning flag. UpdateData handles each result
 * message by queuing work that pushes the new data into the page through JavaScript calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Exceptions;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.PcFinder;
using briviNex.Core.Models.General;
using briviNex.Core.Services;
using briviNex.Resources;
using Newtonsoft.Json;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace briviNex.Core.Models.ViewModels {
	public class PcFinderPageViewModel : BaseViewModel {
		private readonly IConcurrencyQueue _serviceQueue;
		private readonly IPcFinderManager _pcFinderManager;

	    /// <summary>
	    /// Shared by the timer callback and OnDisappearing; once this is false, the timer stops on
	    /// its next tick.
	    /// </summary>
	    private bool _autoRefreshRunning = false;
	    private List<Campus> Campuses;


	    private WebView _webView;
		public WebView WebView {
			get => _webView;
			set {
				if (Equals(_webView, value)) return;
				_webView = value;
				OnPropertyChanged(nameof(WebView));
			}
		}

		private string _markup;
		public string Markup {
			get => _markup;
			set {
				if (string.Equals(_markup, value, StringComparison.Ordinal)) return;
				_markup = value;
				OnPropertyChanged(nameof(Markup));
			}
		}

		public PcFinderPageViewModel() {
			_serviceQueue = AppContainer.Container.Resolve<IConcurrencyQueue>();
            _pcFinderManager = AppContainer.Container.Resolve<IPcFinderManager>();
        }

		public override async void OnAppearing() {
			// Results published under this message key are handled by UpdateData.
			MessagingCenter.Subscribe<ServiceResultMessage<List<Campus>>>(this, "uk.ac.melvorix.services.pcfinder", UpdateData);

		    // The template is built only after this first load completes, so the embedded campus
		    // data is the list just fetched.
		    Campuses = (await _pcFinderManager.GetData(true)).ToList();
		    GetHtmlFromTemplate();

		    _autoRefreshRunning = true;
		    // The callback returns the flag, and returning false ends the timer, so clearing the
		    // flag stops refreshing within at most 60 seconds.
		    Device.StartTimer(TimeSpan.FromSeconds(60), () => {
                if(_autoRefreshRunning)
		            _pcFinderManager.GetData(true);
                return _autoRefreshRunning;
            });

			AnalyticsHelper.LogPageNavigation("PC Finder Page");
		}

		public override void OnDisappearing() {
			base.OnDisappearing();
		    _autoRefreshRunning = false;
		}

		private void UpdateData(ServiceResultMessage<List<Campus>> obj) {
			// The queued work waits one second and then runs on the main thread, where the web
			// view is called.
			_serviceQueue.SingleFunctionLimitQueue(async () => {
				await Task.Delay(1000);
				Device.BeginInvokeOnMainThread(() => {
				    try {
				        if(!obj.HasError) {
				            string json = JsonConvert.SerializeObject(obj.Data);
				            // If the new list matches the current one item by item, softUpdate is
				            // used; any difference in order or count leads to hardUpdate. The data
				            // is serialised twice, first to JSON and then as a JavaScript string
				            // literal for the function argument.
				            if (Campuses != null && Campuses.SequenceEqual(obj.Data) && Campuses.Count == obj.Data.Count) {
				                WebView?.Eval("softUpdate(" + JsonConvert.SerializeObject(json) + ");");
				            }
				            else {
				                WebView?.Eval("hardUpdate(" + JsonConvert.SerializeObject(json) + ");");
				            }
				            // The latest list becomes the baseline for comparing the next message.
				            Campuses = obj.Data;
				        }
				        else {
				            WebView?.Eval("errorOccured();");
				        }
				    }
				    catch {
				    }
				});
			}, 1);
		}

        private void GetHtmlFromTemplate() {
            string markup = AssetHelper.ReadSharedResourceFile("briviNex.Resources.HtmlTemplates.PcFinderTemplate.html");

            // A null list embeds an empty JSON array, so the template always receives a valid
            // array.
            markup = markup.Replace("<!--INSERT[CampusData]-->", Campuses == null ? "[]" : JsonConvert.SerializeObject(Campuses));

            Markup = markup;
        }
    }
}
