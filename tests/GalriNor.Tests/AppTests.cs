/*
 * Run redirects Console input and output, calls the host's Main, and returns all printed text. The
 * constructor sets the MAC and version variables the host's ConfigService reads.
 */
using System;
using System.IO;

using Xunit;

namespace GalriNor.Tests
{
	// The app as the Android stand-in hosts it: lines typed in, the pages and alerts it prints.
	public class AppTests
	{
		public AppTests()
		{
			Environment.SetEnvironmentVariable("DEVICE_MAC", "00:11:22:AA:BB:CC");
			Environment.SetEnvironmentVariable("DEVICE_APP_VERSION", "1.0.4.0");
		}

		static string Run(string input)
		{
			StringWriter output = new StringWriter();
			Console.SetIn(new StringReader(input));
			Console.SetOut(output);
			AndroidHost.Program.Main(new string[0]);
			return output.ToString();
		}

		[Fact]
		public void MenuOpensAuthenticationPageShowingMacAndVersion()
		{
			// "1" presses the menu's only button, which opens the authentication page.
			string output = Run("1\n");

			Assert.StartsWith("== MenuPage\n1 Button: 認証\n== AuthenticationPage\n", output);
			Assert.Contains("1 Label: 00:11:22:AA:BB:CC\n2 Label: バージョン：1.0.4.0\n3 Entry: \n", output);
		}

		[Fact]
		public void VersionLabelStaysEmptyWhenTheProgramIsNotInstalled()
		{
			Environment.SetEnvironmentVariable("DEVICE_APP_VERSION", null);

			Assert.Contains("2 Label: \n3 Entry: \n", Run("1\n"));
		}

		[Fact]
		public void EntryKeepsTwentyCharacters()
		{
			// Typing 25 digits leaves only the first 20 in the entry.
			Assert.EndsWith("3 Entry: 12345678901234567890\n4 Button: キャンセル\n5 Button: 認証\n", Run("1\n3 1234567890123456789012345\n"));
		}

		[Fact]
		public void ShortAndWrongCodesAreRefused()
		{
			// 19 digits draw the length alert; the 20-digit code is refused with the wrong-code
			// alert; neither attempt scans a file.
			string output = Run("1\n3 1234567890123456789\n5\n3 12345678901234567890\n5\n");

			int shortAlert = output.IndexOf("alert: 認証番号20桁を入力してください [OK]\n");
			int wrongAlert = output.IndexOf("alert: 認証番号が間違っています [OK]\n");
			Assert.True(shortAlert > 0 && wrongAlert > shortAlert);
			Assert.DoesNotContain("scan:", output);
			Assert.EndsWith("5 Button: 認証\n", output);
		}

		[Fact]
		public void BackIsIgnoredAndCancelReturnsToTheMenu()
		{
			// The first back leaves the page in place; 4 cancels to the menu, where back returns
			// false and ends the host, so the last "1" is never read.
			string output = Run("1\nback\n4\nback\n1\n");

			Assert.EndsWith("== AuthenticationPage\n1 Label: 00:11:22:AA:BB:CC\n2 Label: バージョン：1.0.4.0\n3 Entry: \n4 Button: キャンセル\n5 Button: 認証\n== MenuPage\n1 Button: 認証\n", output);
		}
	}
}
