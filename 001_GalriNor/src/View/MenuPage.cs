/*
 * Its one handler pushes a new AuthenticationPage onto the navigation stack, so popping that page
 * returns here.
 */
using Xamarin.Forms;

namespace GalriNor.View
{
	public partial class MenuPage : ContentPage
	{
		public MenuPage()
		{
			InitializeComponent();
		}

		private async void OnButtonAuthentication(System.Object sender, System.EventArgs e)
		{
			await Navigation.PushAsync(new AuthenticationPage());
		}
	}
}
