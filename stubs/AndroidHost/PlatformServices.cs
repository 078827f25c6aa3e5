// Part of the Android stand-in (see Program.cs): the platform services that Xamarin.Forms asks of
// its host. Main-thread calls run inline; the rest give their plainest answer.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
	class PlatformServices : IPlatformServices
	{
		public bool IsInvokeRequired => false;
		public string RuntimePlatform => Device.Android;
		public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

		public void BeginInvokeOnMainThread(Action action) => action();
		public Ticker CreateTicker() => null;
		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
		public string GetHash(string input) => null;
		public string GetMD5Hash(string input) => null;
		public Color GetNamedColor(string name) => Color.Default;
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);
		public IIsolatedStorageFile GetUserStoreForApplication() => null;
		public void OpenUriAction(Uri uri) { }
		/// <summary>
		/// In this stub the callback is never called, whereas on Android Xamarin.Forms calls it
		/// every interval until it returns false.
		/// </summary>
		public void StartTimer(TimeSpan interval, Func<bool> callback) { }
		public void QuitApplication() { }
	}

	class SystemResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources() => new ResourceDictionary();
	}
}
