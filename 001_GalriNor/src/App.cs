using Xamarin.Forms;

using GalriNor.View;

namespace GalriNor
{
	public class App : Application 
	{
		/// <summary>
		/// Also the key passed to the config service to read the installed version shown on the
		/// authentication page.
		/// </summary>
		public static readonly string SKYCONTROLLER_PROGRAM_NAME = "Brimeto SKY Controller";
		public static readonly string BRIMETO_DRIVER_NAME = "Brimeto Driver";
		public static readonly string SKYCONTROLLER_FOLDER_NAME = "SKY Controller";
		/// <summary>
		/// Matched as a bit mask against the decoded program ID, so a code whose ID has all these
		/// bits set is accepted.
		/// </summary>
		public static readonly int SKYCONTROLLER_PROGRAM_ID = 0x100;		// Brimeto SKY Controller
		public static readonly string PROGRESS_DIALOG_MESSAGE = "PROGRESS_DIALOG";
		public static readonly string LISENCE_FILE = "License.xml";

		public App ()
		{
			// The root page of your application
			MainPage = new NavigationPage(new MenuPage());
		}

		protected override void OnStart ()
		{
			// Handle when your app starts
		}

		protected override void OnSleep ()
		{
			base.OnSleep ();
			// Handle when your app sleeps
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			// Handle when your app resumes
		}

	}
}
