/*
 * Declares a view model that adds no members to BaseViewModel.
 */
namespace briviNex.Core.Models.ViewModels
{
    public class SearchResultsYourCourseViewModel:BaseViewModel
    {
    }
}
