/*
 * A view model exposes navigation, an initialize command and method, and busy, initialized and
 * refreshing state. Only the refreshing state is settable, and Shell query parameters arrive
 * through IQueryAttributable.
 */
using CommunityToolkit.Mvvm.Input;
using briviNex.Maui.Services;

namespace briviNex.Maui.ViewModels;
public interface IBaseViewModel : IQueryAttributable
{
	public INavigationService NavigationService { get; }
	public IAsyncRelayCommand InitializeAsyncCommand { get; }
	public bool IsBusy { get; }
	public bool IsInitialized { get; }
	public bool IsRefreshing { get; set; }

	public Task InitializeAsync();
}
