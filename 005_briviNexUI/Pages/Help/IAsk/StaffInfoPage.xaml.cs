/*
 * Builds its compiled XAML layout, and its click handler pushes an IT help page onto the
 * navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Help.IAsk
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StaffInfoPage : ContentPage
    {
        public StaffInfoPage()
        {
            InitializeComponent();
        }

        private void ITHelp_Clicked(object sender, EventArgs e)
        {
            // Each click constructs a new ITHelpPage, so repeated clicks stack separate page
            // instances.
            Navigation.PushAsync(new UI.Pages.Help.IT.ITHelpPage());
        }
    }
}
