/*
 * List cell whose layout comes entirely from its compiled XAML; the constructor only loads that
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Views.YourCourse
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StudentItemCell : ViewCell
	{
		public StudentItemCell()
		{
			InitializeComponent();
		}
	}
}
