/*
 * Page base that resolves a view model of type T from the Autofac container, binds the page to it,
 * and forwards appearing and disappearing events to it.
 */
using Autofac;
using briviNex.Core;
using briviNex.Core.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace briviNex.UI.Pages
{
    public class BaseViewPage<T> : ContentPage where T : IBaseViewModel, new()
    {
        public T ViewModel { get => _viewModel; }
        private readonly T _viewModel;

        public BaseViewPage()
        {
            using (var scope = AppContainer.Container.BeginLifetimeScope())
            {
                _viewModel = scope.Resolve<T>();
                BindingContext = _viewModel;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The view model is told after the base handler here, but before it on disappearing.
            _viewModel.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            _viewModel.OnDisappearing();
            base.OnDisappearing();
        }
    }
}
