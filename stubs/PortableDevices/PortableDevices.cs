// Stand-in for the Windows portable-device (MTP) wrapper, which is Windows-only and can't be had here.
// The folder named by the setting PORTABLE_DEVICES holds one folder per connected device, named after the
// device; a device's folders are its storage objects, with their files and folders below. Ids are full paths.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace LanleZa
{
	//////////////////////////////////////////////////
	public class DeviceProperty
	{
		public string Value;
	}

	//////////////////////////////////////////////////
	public class BaseDeviceItem
	{
		public string Id;
		public DeviceProperty Name;

		public BaseDeviceItem(string id)
		{
			Id = id;
			Name = new DeviceProperty { Value = Path.GetFileName(id) };
		}

		//子のフォルダとファイル (名前順)
		public List<Item> DeviceItems
		{
			get
			{
				return Sorted(Directory.Exists(Id) ? Directory.GetFileSystemEntries(Id) : new string[0]).Select(path => new Item(path)).ToList();
			}
		}

		internal static IEnumerable<string> Sorted(string[] paths)
		{
			return paths.OrderBy(path => path, StringComparer.Ordinal);
		}
	}

	//////////////////////////////////////////////////
	public class Item : BaseDeviceItem
	{
		//ファイルのみ
		public DeviceProperty OriginalFileName;

		public Item(string id) : base(id)
		{
			if (File.Exists(id))
			{
				OriginalFileName = Name;
			}
		}
	}

	//////////////////////////////////////////////////
	public class Device : BaseDeviceItem
	{
		public Device(string id) : base(id)
		{
		}
	}

	//////////////////////////////////////////////////
	public class Utility
	{
		//接続中のデバイスを名前順に列挙する
		public List<Device> Get()
		{
			string root = Environment.GetEnvironmentVariable("PORTABLE_DEVICES");
			return BaseDeviceItem.Sorted(Directory.Exists(root) ? Directory.GetDirectories(root) : new string[0]).Select(path => new Device(path)).ToList();
		}
	}

	//////////////////////////////////////////////////
	public class PortableDeviceCollection : List<PortableDevice>
	{
		//Utility.Get と同じ順に並べる
		public void Refresh()
		{
			Clear();
			foreach (Device device in new Utility().Get())
			{
				Add(new PortableDevice());
			}
		}
	}

	//////////////////////////////////////////////////
	public class PortableDevice
	{
		//フォルダなので接続と切断は不要
		public void Connect()
		{
		}

		public void Disconnect()
		{
		}

		public void CreateFolder(string parentId, string name)
		{
			Directory.CreateDirectory(Path.Combine(parentId, name));
		}

		public void DeleteFile(PortableDeviceFile file)
		{
			File.Delete(file.Id);
		}

		//ファイルを転送し、全体の90 %のうちファイルサイズの割合だけ進捗を進めて通知する
		public void TransferContentToDevice(string fileName, string parentId, bool overwrite, BackgroundWorker worker, long totalBytes, ref int percent)
		{
			string name = fileName.Substring(fileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
			File.Copy(fileName, Path.Combine(parentId, name), overwrite);
			percent += (int)(new FileInfo(fileName).Length * 90 / totalBytes);
			worker.ReportProgress(percent, percent.ToString() + " %");
		}
	}

	//////////////////////////////////////////////////
	public class PortableDeviceFile
	{
		public string Id;

		//名前は Id (フルパス) に含まれる
		public PortableDeviceFile(string id, string name)
		{
			Id = id;
		}
	}
}
