// Stand-in for the app's Android head, which can't be had here: a console program that does the
// platform's part for Xamarin.Forms, hosts the device services and loads the app. It prints the
// current page's labels, entries and buttons numbered and reads lines: "N" presses button N,
// "N text" types into entry N, "back" sends Android's back button; end of input ends it.
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Internals;

using GalriNor;

namespace AndroidHost
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			Device.PlatformServices = new PlatformServices();
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			DependencyService.Register<IConfigService, ConfigService>();
			DependencyService.Register<IStorageService, StorageService>();
			object host = new object();
			MessagingCenter.Subscribe<Page, AlertArguments>(host, Page.AlertSignalName, (page, alert) =>
			{
				Console.WriteLine("alert: " + alert.Message + " [" + alert.Cancel + "]");
				alert.SetResult(false);
			});

			App app = new App();
			List<View> views = Show(app);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (line == "back")
				{
					// false: the app lets Android close it
					if (!app.MainPage.SendBackButtonPressed())
					{
						break;
					}
				}
				else
				{
					string[] words = line.Split(new[] { ' ' }, 2);
					View view = views[int.Parse(words[0]) - 1];
					if (words.Length == 2)
					{
						((Entry)view).Text = words[1];
					}
					else
					{
						((IButtonController)view).SendClicked();
					}
				}
				views = Show(app);
			}
			MessagingCenter.Unsubscribe<Page, AlertArguments>(host, Page.AlertSignalName);
		}

		static List<View> Show(App app)
		{
			Page page = ((NavigationPage)app.MainPage).CurrentPage;
			((IVisualElementController)page).IsPlatformEnabled = true;
			Console.WriteLine("== " + page.GetType().Name);
			List<View> views = page.Descendants().OfType<View>().Where(v => v is Label || v is Entry || v is Button).ToList();
			for (int i = 0; i < views.Count; i++)
			{
				string text = views[i] is Label label ? label.Text : views[i] is Entry entry ? entry.Text : ((Button)views[i]).Text;
				Console.WriteLine((i + 1) + " " + views[i].GetType().Name + ": " + text);
			}
			return views;
		}
	}
}
