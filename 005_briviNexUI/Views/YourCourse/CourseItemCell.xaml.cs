/*
 * A list cell whose layout comes from compiled XAML, loaded when the constructor runs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Views.YourCourse
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CourseItemCell : ViewCell
    {
        public CourseItemCell() => InitializeComponent();
    }
}
