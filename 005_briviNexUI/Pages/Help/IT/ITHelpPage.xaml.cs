/*
 * Shows IT help and opens a tapped contact point's value as a URI through the device.
 */
using System;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Help.IT
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ITHelpPage : BaseViewPage<ITHelpViewModel>
    {
        public ITHelpPage()
        {
            InitializeComponent();
        }

        private void ContactPoint_Tapped(object sender, EventArgs e)
        {
            // The tapped view's BindingContext has to be an ITHelpContactPoint whose Value is an
            // absolute URI. Otherwise the next line throws, either on null or on a bad format.
            var contactPoint = ((View)sender).BindingContext as ITHelpContactPoint;
            Device.OpenUri(new Uri(contactPoint.Value));
        }
    }
}
