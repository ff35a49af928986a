/*
 * Runs an onboarding carousel whose slide images, labels and page-indicator image are adjusted by
 * platform and orientation, and pushes a LoginPage when the sign-in button is clicked. OnAppearing
 * applies platform tweaks each time the page appears. OnSizeAllocated reapplies
 * orientation-dependent sizing whenever the allocated size changes, detected by comparing against
 * the two cached dimension fields. On Android both paths lay out the CarouselPage held in
 * ContentPageView to fill the page.
 */
using System;
using briviNex.Core.Helpers;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.SignIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnboardPage : BaseViewPage<OnboardViewModel>
    {
		/// <summary>
		/// Last size handled by OnSizeAllocated; both start at 0, so the first nonzero allocation
		/// always runs the layout pass.
		/// </summary>
		double _width;
        double _height;

        public OnboardPage()
		{
			InitializeComponent();

			if (AppSettings.InTestMode)
				Title += " - TESTMODE";

			btnSignIn.Clicked += btnSignIn_Clicked;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			CarouselPage c = (CarouselPage)this.ContentPageView.Content;

			switch (Device.RuntimePlatform)
			{
				case Device.iOS:
					break;

				case Device.Android:
					// Animates the carousel to the origin at its current size over 250 ms.
					c.LayoutTo(new Rectangle(0, 0, c.Width, c.Height), 250);
	
					slide2Image.WidthRequest = 100d;
					slide2Image.HeightRequest = 100d;
					break;

				case Device.UWP:
					if (Device.Idiom == TargetIdiom.Phone)
					{
						slide1Image.HorizontalOptions = LayoutOptions.Center;
						slide2Image.HorizontalOptions = LayoutOptions.Center;
						slide4Image.HorizontalOptions = LayoutOptions.Center;
						// This break leaves the switch early, so the dots4 settings below apply
						// only to non-phone UWP.
						break;
					}
					else
					{
						slide1Image.HorizontalOptions = LayoutOptions.Center;
						slide2Image.HorizontalOptions = LayoutOptions.Center;

						// Portrait stretches slide4Image to the page size with AspectFill;
						// otherwise a WidthRequest of -1 drops the explicit width and the image is
						// fitted.
						if (LayoutHelper.MainPageHeight() > LayoutHelper.MainPageWidth())
						{
							slide4Image.WidthRequest = LayoutHelper.MainPageWidth();
							slide4Image.HeightRequest = LayoutHelper.MainPageHeight();

							slide4Image.Aspect = Aspect.AspectFill;
						}
						else
						{
							slide4Image.WidthRequest = -1;

							slide4Image.Aspect = Aspect.AspectFit;
						}

						slide4Image.HorizontalOptions = LayoutOptions.Center;
					}

					dots4.WidthRequest = 80;
					dots4.HeightRequest = 20;

					dots4.VerticalOptions = LayoutOptions.End;
					dots4.HorizontalOptions = LayoutOptions.Center;
					dots4.Aspect = Aspect.AspectFit;
					break;
			}
		}

		void btnSignIn_Clicked(object sender, EventArgs e)
		{
			Navigation.PushAsync(new LoginPage());
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			// Repeated calls with an unchanged size are skipped; a rotation such as 400x800 to
			// 800x400 passes the check.
			if (_width != width || _height != height)
			{
				_width = width;
				_height = height;

				if (Device.RuntimePlatform == Device.Android)
				{
					CarouselPage c = (CarouselPage)this.ContentPageView.Content;

					c.LayoutTo(new Rectangle(0, 0, _width, _height), 250);
				}

				// Only strict landscape takes this branch; a square size such as 500x500 gets the
				// portrait settings.
				if (width > height)
				{
					slide1Image.Aspect = Aspect.AspectFit;
					slide2Image.Aspect = Aspect.AspectFit;

                    slide4Image.WidthRequest = -1;
					slide4Image.Aspect = Aspect.AspectFit;
					slide4Image.HorizontalOptions = LayoutOptions.Center;

					slide1Label.WidthRequest = 500;
					slide2Label.WidthRequest = 500;
					slide4Label.WidthRequest = 500;

					slide1Label.HorizontalTextAlignment = TextAlignment.Center;
					slide2Label.HorizontalTextAlignment = TextAlignment.Center;
					slide4Label.HorizontalTextAlignment = TextAlignment.Center;
				}
				else
				{
					slide1Image.Aspect = Aspect.AspectFill;
					slide2Image.Aspect = Aspect.AspectFill;

					// On other platforms slide4Image keeps its earlier width request, such as -1
					// from landscape.
					if (Device.Android == Device.RuntimePlatform)
						slide4Image.WidthRequest = LayoutHelper.MainPageWidth();

					slide4Image.Aspect = Aspect.AspectFill;

					slide1Label.WidthRequest = 160;
					slide2Label.WidthRequest = 160;
					slide4Label.WidthRequest = 160;

					slide1Label.HorizontalTextAlignment = TextAlignment.Center;
					slide2Label.HorizontalTextAlignment = TextAlignment.Center;
					slide4Label.HorizontalTextAlignment = TextAlignment.Center;
				}
			}
		}
    }
}
