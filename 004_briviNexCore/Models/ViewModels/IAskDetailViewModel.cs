/*
 * Shows one iAsk enquiry as generated HTML in a web view. LoadData awaits the manager's GetEnquiry
 * result, while a MessagingCenter subscription, active between OnAppearing and OnDisappearing,
 * passes a service result to EnquiryLoaded. Either path assigns Enquiry, whose setter rebuilds the
 * HTML through SetSubItems and hands it to WebViewDelegate. The loading flag is cleared by the
 * service result, or is never set when the manager reports the returned enquiry as still current.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.General;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class IAskDetailViewModel : BaseViewModel
    {
        private readonly IIAskManager _iAskManager;

        private IAskEnquiry _enquiry;

        /// <summary>
        /// Must be assigned before Enquiry is set, since SetSubItems renders nothing without it. A
        /// later assignment shows nothing until SetSubItems runs again.
        /// </summary>
        public IWebViewDelegate WebViewDelegate;

        public IAskEnquiry Enquiry
        {
            get { return _enquiry; }
            set
            {
                if (Equals(_enquiry, value)) return;
                _enquiry = value;
                OnPropertyChanged(nameof(StatusColour));
                OnPropertyChanged(nameof(HasSubItems));
                OnPropertyChanged(nameof(Enquiry));

                // Rebuilding here keeps the web view in step with each new enquiry, whichever path
                // supplied it.
                SetSubItems();
            }
        }

        /// <summary>
        /// Any status other than exactly "Open", including a null enquiry, gets the second colour.
        /// </summary>
        public Color StatusColour => Enquiry?.Status == "Open" ? Color.FromHex("#00ADEF") : Color.FromHex("#8CC63E");

        /// <summary>
        /// Assumes Items is non-null whenever an enquiry is set.
        /// </summary>
        public bool HasSubItems => Enquiry != null && Enquiry.Items.Any();

        public IAskDetailViewModel()
        {
            _iAskManager = AppContainer.Container.Resolve<IIAskManager>();
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            MessagingCenter.Unsubscribe<ServiceResultMessage<IAskEnquiry>>(this, "uk.ac.melvorix.service.iaskenquiryget");
            MessagingCenter.Subscribe<ServiceResultMessage<IAskEnquiry>>(this, "uk.ac.melvorix.service.iaskenquiryget",
                EnquiryLoaded);

            AnalyticsHelper.LogPageNavigation("iAsk Enquiry Detail Page");
            AnalyticsHelper.LogHelpdeskEnquiry("iASK", "view");
        }

        public override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<ServiceResultMessage<IAskEnquiry>>(this, "uk.ac.melvorix.service.iaskenquiryget");
            base.OnDisappearing();
        }

        public async void LoadData(string enquiryID)
        {
            MessagingCenter.Subscribe<ServiceResultMessage<IAskEnquiry>>(this, "uk.ac.melvorix.service.iaskenquiryget", EnquiryLoaded);
            var cached = await _iAskManager.GetEnquiry(enquiryID);
            if (Enquiry != null)
                return; // the service has answered already
            Enquiry = cached;
            // The indicator stays on while the manager reports this enquiry's cache as expired,
            // until EnquiryLoaded clears it.
            IsLoading = _iAskManager.CacheExpired(Enquiry);
        }

        private void EnquiryLoaded(ServiceResultMessage<IAskEnquiry> obj)
        {
            // On error the current enquiry stays shown, and loading is cleared either way so the
            // indicator does not stay on.
            if (!obj.HasError)
            {
                Enquiry = obj.Data;
            }

            IsLoading = false;
        }

        public void SetSubItems()
        {
            if (_enquiry != null && WebViewDelegate != null)
            {
                string outputString = "<html><body style='margin: 0;'>";

                // The comment is HTML-encoded before newlines become <br />, so the inserted tags
                // are not themselves escaped.
                outputString +=
                    $"<div style='font-family: Arial; padding: 0 16px 16px 16px; margin: 0'>{WebUtility.HtmlEncode(_enquiry.Comment).Replace("\n", "<br />")}</div>";

                // Responses are listed newest first. CreatedDate must match the exact
                // day/month/year 24-hour pattern, or ParseExact throws a FormatException and the
                // page is not rebuilt.
                var items = _enquiry.Items.OrderByDescending(x => DateTime.ParseExact(x.CreatedDate, "dd/MM/yyyy HH:mm:ss", new CultureInfo("en-GB"))).ToList();
                // The Responses heading is written only when there is at least one item.
                if (items.Any())
                {
                    outputString +=
                        $"<div style='font-family: Arial; padding: 0 16px 16px 16px; margin: 0; font-size: 20px'>Responses</div>";

                    foreach (IAskEnquiryItem item in items)
                    {
                        string displayWeb = string.Empty;

                        displayWeb += $"<div style='font-family: Arial; padding: 0 16px 16px 16px; margin: 0'>";
                        displayWeb +=
                            $"<p style='font-size: 14px; color: white; background-color: #aaa; padding: 4px; margin: 0; margin-bottom: 16px; font-weight: bold;'>{WebUtility.HtmlEncode(item.Author)} on {WebUtility.HtmlEncode(item.CreatedDate)}</p>";
                        displayWeb +=
                            $"<p style='font-size: 16px; color: #555; margin: 0;'>{WebUtility.HtmlEncode(item.Comment)}</p>";
                        displayWeb += "</div>";

                        outputString += displayWeb;
                    }
                }

                outputString += "</body></html>";

                WebViewDelegate.SetWebViewSource(new HtmlWebViewSource { Html = outputString });
            }
        }
    }
}
