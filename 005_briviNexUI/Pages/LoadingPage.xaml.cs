/*
 * Shows a loading screen whose layout comes entirely from its XAML; the code only initializes
 * components and keeps the base appearing behaviour.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using briviNex.UI.ViewModels;
using briviNex.Core;
using Autofac;

namespace briviNex.UI.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoadingPage : ContentPage
	{
		public LoadingPage()
		{
			InitializeComponent();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}
	}
}
