/*
 * View-model contract with a settable loading flag and appearing and disappearing lifecycle hooks.
 */
namespace briviNex.Core.Interfaces
{
    public interface IBaseViewModel
    {
        bool IsLoading { get; set; }
        void OnAppearing();
        void OnDisappearing();
    }

}
