// Part of the Android stand-in (see Program.cs): the device's IStorageService. The SD card is the
// folder named by the setting DEVICE_SDCARD, available when it exists.
using System;
using System.IO;

using GalriNor;

namespace AndroidHost
{
	class StorageService : IStorageService
	{
		public bool IsSdCardAvailable()
		{
			return Directory.Exists(GetSdCardPath());
		}

		public string GetSdCardPath()
		{
			return Environment.GetEnvironmentVariable("DEVICE_SDCARD");
		}

		// メディアスキャンの代わりにパスを表示する
		public void ScanFile(string filePath)
		{
			Console.WriteLine("scan: " + filePath);
		}
	}
}
