/*
 * Collects a username and password and signs in through a login manager taken from the shared app
 * container. The login command only starts the attempt and marks the view as loading. The result
 * comes back later as a message, not as a return value. The subscription is made in OnAppearing
 * and removed in OnDisappearing, so a result reaches this view model only while the page is
 * visible. A failure shows a fixed error text. A success broadcasts a logged-in message and asks
 * the platform push service for a new registration; loading ends either way.
 */
using System;
using System.Windows.Input;
using Autofac;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Messages;
using briviNex.Core.Services;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        private bool _loginSuccess;
        public bool LoginSuccess
        {
            get => _loginSuccess;
            set => SetProperty(ref _loginSuccess, value);
        }
        private string _username;
        public string Username
        {
            get => _username;
            set => SetProperty(ref _username, value);
        }
        private string _password;
        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        private bool _showError;
        public bool ShowError
        {
            get => _showError;
            set => SetProperty(ref _showError, value);
        }

        private string _errorMsg;
        public string ErrorMsg
        {
            get => _errorMsg;
            set => SetProperty(ref _errorMsg, value);
        }

        private ICommand loginCommand;
        public ICommand LoginCommand
        {
            get => loginCommand;
            protected set => SetProperty(ref loginCommand, value);
        }

        readonly ILoginManager _loginManager;
        public LoginViewModel()
        {
            // The manager is resolved from the static container rather than passed in, so the
            // container must be built before this view model is constructed.
            _loginManager = AppContainer.Container.Resolve<ILoginManager>();

            // The command parameter is ignored. Clearing ErrorMsg first removes text left by an
            // earlier failure, while ShowError keeps its old value until LoginResult runs.
            LoginCommand = new Command((nothing) =>
            {
                ErrorMsg = string.Empty;
                Login();
            });

        }
        public override void OnAppearing()
        {
            base.OnAppearing();
            // Every appearance resets the form: the error is hidden and both fields are emptied.
            ShowError = false;
            Username = "";
            Password = "";
            MessagingCenter.Subscribe<ServiceResultMessage<LoginEntity>>(this, "uk.ac.melvorix.services.login", LoginResult);
            Helpers.AnalyticsHelper.LogPageNavigation("Login Page");
        }

        public override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<ServiceResultMessage<LoginEntity>>(this, "uk.ac.melvorix.services.login");
            base.OnDisappearing();
        }
        void Login()
        {
            IsLoading = true;
            // Nothing is awaited or returned here, so IsLoading stays true until the subscribed
            // LoginResult handler clears it.
            _loginManager.Login(Username, Password);
        }
        private void LoginResult(ServiceResultMessage<LoginEntity> obj)
        {
            if (obj.HasError)
            {
                ShowError = true;
                ErrorMsg =
                    "There was a problem signing in. You may have incorrectly entered your username or password or the device may not have a valid network connection. If problems persist please contact IT Help.";
            }
            else
            {
                // Other listeners on the "LogInOut" key learn of the sign-in through this message.
                MessagingCenter.Send<LogInOutMessage>(new LogInOutMessage { LoggedIn = true }, "LogInOut");
                var pushRegistration = DependencyService.Get<IPushNotificationRegistration>();
                pushRegistration.RequestNewRegistration();

            }
            // Reached on both branches, so a failed attempt also ends the loading state.
            IsLoading = false;
        }
    }
}
