// Part of the Android stand-in (see Program.cs): the device's IConfigService. The MAC and the installed
// app's version come from the settings DEVICE_MAC and DEVICE_APP_VERSION.
using System;
using System.IO;
using System.Xml.Linq;

using GalriNor;

namespace AndroidHost
{
	class ConfigService : IConfigService
	{
		public string GetMacAddress()
		{
			// Android の既定値 (MAC を読めない場合)
			return Environment.GetEnvironmentVariable("DEVICE_MAC") ?? "02:00:00:00:00:00";
		}

		public string GetAppVersion(string programName)
		{
			// 未インストールの場合は空文字列
			return Environment.GetEnvironmentVariable("DEVICE_APP_VERSION") ?? string.Empty;
		}

		public bool WriteLicenseInfo(string filePath, string authCode)
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(filePath));
				new XElement("License", new XElement("AuthCode", authCode)).Save(filePath);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public string getAuthCode(string filePath)
		{
			return File.Exists(filePath) ? (string)XElement.Load(filePath).Element("AuthCode") : null;
		}
	}
}
