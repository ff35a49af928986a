/*
 * Another list view cell whose layout comes entirely from XAML, with no extra logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmptyItemCell : ViewCell
    {
        public EmptyItemCell()
        {
            // Builds the compiled XAML layout.
            InitializeComponent();
        }
    }
}
