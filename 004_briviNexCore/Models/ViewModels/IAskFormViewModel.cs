/*
 * Collects a title and comment for a new iAsk enquiry and submits it through the manager resolved
 * from the container. SubmitFormCommand checks both fields. It then either builds an IAskEnquiry
 * and passes it to CreateEnquiry, or shows a validation message.
 */
using System;
using System.Windows.Input;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.Help;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class IAskFormViewModel : BaseViewModel
    {
        private readonly IIAskManager _iAskManager;

        private string _title;
        private string _comment;
        private string _validationText;
        private bool _showValidation = false;

        public string Title
        {
            get => _title;
            set
            {
                // Ordinal comparison means only an exact, case-sensitive match skips the update.
                // Changing "a" to "A" still raises a change.
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
                // SubmitFormCommand is raised too, so bindings read it again after each edit.
                OnPropertyChanged(nameof(SubmitFormCommand));
                OnPropertyChanged(nameof(Title));
            }
        }
        public string Comment
        {
            get => _comment;
            set
            {
                if (string.Equals(_comment, value, StringComparison.Ordinal)) return;
                _comment = value;
                OnPropertyChanged(nameof(SubmitFormCommand));
                OnPropertyChanged(nameof(Comment));
            }
        }
        public bool ShowValidation
        {
            get => _showValidation;
            set
            {
                if (_showValidation == value) return;
                _showValidation = value;
                OnPropertyChanged(nameof(ShowValidation));
            }
        }
        public string ValidationText
        {
            get => _validationText;
            set
            {
                if (string.Equals(_validationText, value, StringComparison.Ordinal)) return;
                _validationText = value;
                OnPropertyChanged(nameof(ValidationText));
            }
        }

        public IAskFormViewModel()
        {
            _iAskManager = AppContainer.Container.Resolve<IIAskManager>();
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            AnalyticsHelper.LogPageNavigation("iAsk Create Enquiry Page");
        }

        /// <summary>
        /// Being expression-bodied, each read builds a new Command. The notifications from Title
        /// and Comment make bindings fetch a fresh one.
        /// </summary>
        public ICommand SubmitFormCommand =>
            new Command((object obj) =>
            {
                // A field that is null, empty or only whitespace fails. For example, a title of
                // three spaces shows the validation message instead of submitting.
                if (!String.IsNullOrWhiteSpace(Title) && !String.IsNullOrWhiteSpace(Comment))
                {
                    // Set before the manager call so the page shows progress while the enquiry is
                    // created. The call's result is not used here.
                    IsLoading = true;

                    IAskEnquiry enquiry = new IAskEnquiry
                    {
                        Title = Title,
                        Comment = Comment
                    };

                    _iAskManager.CreateEnquiry(enquiry);

                    AnalyticsHelper.LogHelpdeskEnquiry("iASK", "create");
                }
                else
                {
                    ShowValidation = true;
                    ValidationText = "All fields are required. Please check the form before trying to submit again.";
                }
            });
    }
}
