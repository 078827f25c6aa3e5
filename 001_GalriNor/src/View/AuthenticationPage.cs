/*
 * Takes a typed 20-digit code and decodes it with Encript. It accepts the code when the decoded
 * serial equals the last six hex digits of the device MAC address, the decoded ID has
 * SKYCONTROLLER_PROGRAM_ID's bit set, and the decoded version is at least the installed one. The
 * constructor reads the MAC address and version from IConfigService once and keeps them for the
 * button handler. On success the code is written to the license file on the SD card, and the page
 * is popped.
 */
using System;

using PCLStorage;

using Xamarin.Forms;

namespace GalriNor.View
{
	public partial class AuthenticationPage : ContentPage
	{
		// データ取得結果
		public static int RESULT_OK = 0;						// 成功
		public static int RESULT_ERR_FILE_COPY = -1;			// ファイルコピー失敗
		public static int RESULT_ERR_INVALID = -2;			// GpsMac-認証コードエラー
		public static int RESULT_ERR_VER = -3;				// バージョン不適合
		public static int RESULT_ERR_PASS_EMPTY = -4;			// パスが設定されていない

		string m_MacAddress = string.Empty;
		/// <summary>
		/// Used when IConfigService returns an empty version.
		/// </summary>
		string m_Progversion = "1.0.0.0";

		public AuthenticationPage()
		{
			InitializeComponent();

			IConfigService configService = DependencyService.Get<IConfigService>();
			m_MacAddress = configService.GetMacAddress();
			MacAddressLabel.Text = m_MacAddress;

			string version = configService.GetAppVersion(App.SKYCONTROLLER_PROGRAM_NAME);
			if (version != string.Empty)
			{
				m_Progversion = version;
				ProgInfoLabel.Text = "バージョン：" + version;
			}
		}

		private async void OnButtonCreate(System.Object sender, System.EventArgs e)
		{
			// The button stays disabled until each path ends, so a second tap can't start another
			// check while an alert is open.
			CreateButton.IsEnabled = false;

			String authcode = AuthEntry.Text ?? string.Empty;
			// 末尾にスペースがついた場合などのトラブル回避
			authcode = authcode.TrimEnd();

			if (authcode.Length != 20)
			{
				await DisplayAlert(null, "認証番号20桁を入力してください", "OK" );
                CreateButton.IsEnabled = true;
				return;

			}

			// デバイスから取得したMAC情報はMACアドレス文字列として取得できているため、一度MACにもどします
			// 認証コードのシリアル文字列数６バイトに合わせる
			var Mac = m_MacAddress.Replace(":", "");
			// Example: "AA:BB:CC:DD:EE:FF" becomes "AABBCCDDEEFF", then "DDEEFF"; the upper case
			// matters because the decoded serial is compared exactly.
			Mac = Mac.Substring(Mac.Length - 6);
			Mac = Mac.ToUpper();

			// プログラムバージョンの先頭3文字からバージョン確認
			var VerStr = m_Progversion.Substring(0, 3);
			VerStr = VerStr.Replace(".", "");

			// SkyController 認証
			if (CompareAuthCode(authcode, Mac, VerStr))
			{
				SaveXmlFile(authcode);
				await DisplayAlert(null, "認証が完了しました", "OK");
				await Navigation.PopAsync();
                CreateButton.IsEnabled = true;
				return;

			}
			else
			{
				await DisplayAlert(null, "認証番号が間違っています", "OK");
                CreateButton.IsEnabled = true;
				return;

			}
		}

		private async void OnButtonCancel(System.Object sender, System.EventArgs e)
		{ 
			CancelButton.IsEnabled = false;

			await Navigation.PopAsync();

			CancelButton.IsEnabled = true;
		}

		// Android の戻るボタンを無効にする
		protected override bool OnBackButtonPressed()
		{
			// Returning true marks the press as handled, so the hardware back button doesn't leave
			// the page; Cancel pops it instead.
			return true;
		}

		/// <summary>
		/// Decoding accepts any number, so validity rests on the three field checks. The ID check
		/// is a bit mask, so an ID with 0x100 set plus other bits also passes.
		/// </summary>
		private bool CompareAuthCode(String authcode, String macAddress, String version)
		{
			if (string.IsNullOrEmpty(authcode) || string.IsNullOrEmpty(macAddress) || string.IsNullOrEmpty(version))
			{
				return false;
			}

			string serialString = string.Empty;
			int programID = 0; 
			int programVersion = 0;
			Encript encrypt = new Encript();

			// シリアル情報、プログラムID、バージョン情報を取得
			// シリアル情報、プログラムID、バージョン情報が一致すれば認証
			if (encrypt.ReverseFromPassCode(authcode, ref serialString, ref programID, ref programVersion) &&
								macAddress == serialString &&
								(programID & App.SKYCONTROLLER_PROGRAM_ID) == App.SKYCONTROLLER_PROGRAM_ID &&
								programVersion >= int.Parse(version))
			{
				return true;
			}

			return false;
		}

        /// <summary>
        /// Writes only when an SD card is present, and scans the file only after a successful
        /// write.
        /// </summary>
        private bool SaveXmlFile(string serial)
        {
            IStorageService storageService = DependencyService.Get<IStorageService>();
            if (storageService.IsSdCardAvailable())
            {
                string dir = PortablePath.Combine(storageService.GetSdCardPath(), App.SKYCONTROLLER_FOLDER_NAME);
                string dstFilePath = PortablePath.Combine(dir, App.LISENCE_FILE);
                if (DependencyService.Get<IConfigService>().WriteLicenseInfo(dstFilePath, serial))
                {
                    storageService.ScanFile(dstFilePath);
                }

			}
			return false;
		}

        /// <summary>
        /// Builds the same license path as SaveXmlFile, or returns null without an SD card.
        /// </summary>
        private string GetAuthCode()
        {
            IStorageService storageService = DependencyService.Get<IStorageService>();
            if (storageService.IsSdCardAvailable())
            {
                string dir = PortablePath.Combine(storageService.GetSdCardPath(), App.SKYCONTROLLER_FOLDER_NAME);
                string dstFilePath = PortablePath.Combine(dir, App.LISENCE_FILE);

                return DependencyService.Get<IConfigService>().getAuthCode(dstFilePath);
            }
			return null;
		}

	}
}
