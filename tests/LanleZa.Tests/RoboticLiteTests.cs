using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Xunit;

namespace LanleZa.Tests
{
	// The PC tool's window with its app-data folder (XDG_CONFIG_HOME) and its connected devices
	// (PORTABLE_DEVICES) in temporary folders. Its buttons are pressed; the test closes the messages.
	public class RoboticLiteTests : IDisposable
	{
		readonly string appData = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		readonly string devices = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		/// <summary>
		/// Files the window writes into its app-data folder; the copy test expects the .pdf under
		/// Manual on the device and the rest under Install.
		/// </summary>
		readonly string[] bundled = { "Brimeto SKY Controller.apk", "(M15205)-LanleZa簡易説明書.pdf", "Geospatial.Licensing.apk", "Brimeto App Manager.apk" };

		public RoboticLiteTests()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
			Environment.SetEnvironmentVariable("PORTABLE_DEVICES", devices);
		}

		public void Dispose()
		{
			Directory.Delete(appData, true);
			Directory.Delete(devices, true);
		}

		// Presses the button and returns the messages shown on the way, each closed as it appears
		// (Mono's message box keeps its text in msgbox_text).
		static List<string> Press(RoboticLite window, string button)
		{
			List<string> messages = new List<string>();
			// A Forms timer ticks on the UI thread even inside a message box's modal loop, so it
			// can close boxes that would otherwise keep PerformClick from returning.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// ToList takes a snapshot first, because closing a form changes
				// Application.OpenForms while it is enumerated.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
				{
					messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
					form.Close();
				}
			};
			timer.Start();
			((Button)window.Controls[button]).PerformClick();
			// Reached only after the click handler and every box it opened have finished.
			timer.Stop();
			return messages;
		}

		static RoboticLite Open()
		{
			RoboticLite window = new RoboticLite();
			// Show returns at once, so the test keeps running on this thread while the window
			// stays open.
			window.Show();
			return window;
		}

		[Fact]
		public void StartWritesBundledFilesAndSetsUpWindow()
		{
			RoboticLite window = Open();

			foreach (string file in bundled)
			{
				Assert.NotEmpty(File.ReadAllBytes(Path.Combine(appData, "SKY Controller", file)));
			}
			Assert.Equal("SKY Controller", window.Text);
			Assert.Equal("Brimeto SKY Controller 1.0.4.0 コピー開始", window.Controls["BtnCopy"].Text);
			Assert.NotNull(window.Icon);
			window.Close();
		}

		[Fact]
		public void CopyPutsFilesOnDeviceReplacingOldOnes()
		{
			// Device FZ-X1 with a storage named SDカード; the copy is expected under its SKY
			// Controller folder.
			string sdCard = Path.Combine(devices, "FZ-X1", "SDカード", "SKY Controller");
			Directory.CreateDirectory(Path.Combine(sdCard, "Install"));
			// A stale file with the text "old"; the byte comparison below proves that it is
			// overwritten.
			File.WriteAllText(Path.Combine(sdCard, "Install", bundled[0]), "old");
			RoboticLite window = Open();

			List<string> messages = Press(window, "BtnCopy");

			Assert.Equal(new[] { "転送が完了しました。\n\rファイルマネージャーで以下のファイルをタップしてください。\n\rstorage>sdcard1>SKY Controller>Install>Brimeto SKY Controller.apk" }, messages);
			foreach (string file in bundled)
			{
				string folder = file.EndsWith(".pdf") ? "Manual" : "Install";
				Assert.Equal(File.ReadAllBytes(Path.Combine(appData, "SKY Controller", file)), File.ReadAllBytes(Path.Combine(sdCard, folder, file)));
			}
			window.Close();
		}

		[Fact]
		public void CopyWithoutDeviceOrWithWrongStorageGivesError()
		{
			RoboticLite window = Open();
			string error = "エラー:デバイス未接続もしくはフォルダ構成に問題があります。";

			Assert.Equal(new[] { error }, Press(window, "BtnCopy"));
			// A device whose only storage has another name still gives the error, and nothing is
			// written into that storage.
			Directory.CreateDirectory(Path.Combine(devices, "FZ-X1", "内部ストレージ"));
			Assert.Equal(new[] { error }, Press(window, "BtnCopy"));
			Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(devices, "FZ-X1", "内部ストレージ")));
			// The storage lookup answers "not there" instead of throwing.
			object[] args = { new Device(Path.Combine(devices, "FZ-X1")), "SDカード", "SKY Controller", null };
			// Exist is private, so it is called by reflection with the device, two folder names
			// and null; it must return false because FZ-X1 has no SDカード folder.
			Assert.False((bool)typeof(RoboticLite).GetMethod("Exist", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, args));
			window.Close();
		}

		[Fact]
		public void ExitClosesWindow()
		{
			RoboticLite window = Open();

			((Button)window.Controls["Exit"]).PerformClick();

			// Closing a form shown without ShowDialog disposes it, so IsDisposed shows that Exit
			// closed the window.
			Assert.True(window.IsDisposed);
		}
	}
}
