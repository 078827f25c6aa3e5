/*
 * Puts four files embedded as resources onto a portable device. When the form is built, it writes
 * each resource's bytes into a folder under the user's application data folder and records
 * FileInfo objects for them. The copy button runs Progress_DoWork inside a Progress dialog. That
 * method makes the top folder on the device, then for each file deletes any same-named copy, makes
 * its target folder and transfers it, stopping at the first failed transfer. Device paths are
 * strings of a device name, a storage object name and folders joined by backslashes; Split breaks
 * them apart, GetDevInfo finds the device index and Exist walks the object tree to an object id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace LanleZa
{
	//////////////////////////////////////////////////
	public partial class RoboticLite : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button BtnCopy;
		private System.Windows.Forms.Button Exit;
		private System.Windows.Forms.Button BtnManual;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label_Line0;
		private System.Windows.Forms.Label label_Line1;
		private System.Windows.Forms.Label label_Line2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Set from the sender at the start of Progress_DoWork and handed to the transfer in cpy,
		/// so it only means something while a copy runs.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bgPer;

		//////////////////////////////
		public struct TrasFileInfo
		{
			/// <summary>
			/// Used both as the local file name in RoamingDir and as the name on the device; tardir
			/// is a device path in the form Split expects, and bytes is what CopyToRoamingDir
			/// writes.
			/// </summary>
			internal string filename;
			internal string tardir;
			internal byte[] bytes;
		}

		//////////////////////////////
		string copytxt = "Brimeto SKY Controller 1.0.4.0 コピー開始";
		/// <summary>
		/// Created first by Progress_DoWork because mkdir makes only one folder level under the
		/// deepest existing one; without it, an Install folder would be made directly under the
		/// storage object.
		/// </summary>
		string topdir = "FZ-X1" + "\\" + "SDカード" + "\\" + "SKY Controller";
		string prjnm = "SKY Controller";

		// info for device transfer
		string apkpath = "storage>sdcard1>SKY Controller>Install>Brimeto SKY Controller.apk";

		// ディレクトリ再帰を避けるために、コピーファイル毎にパスを設定出来るように
		List<TrasFileInfo> fileinfoArray = new List<TrasFileInfo>{
			new TrasFileInfo(){filename="Brimeto SKY Controller.apk",
				tardir= "FZ-X1" + "\\" + "SDカード" + "\\" + "SKY Controller" + "\\" + "Install",
				bytes=LanleZa.Properties.Resources.Brimeto_SKY_Controller },

			new TrasFileInfo(){filename="(M15205)-LanleZa簡易説明書.pdf",
				tardir= "FZ-X1" + "\\" + "SDカード" + "\\" + "SKY Controller" + "\\" + "Manual",
				bytes=LanleZa.Properties.Resources.SKYControllerManual },

			new TrasFileInfo(){filename="Geospatial.Licensing.apk",
				tardir= "FZ-X1" + "\\" + "SDカード" + "\\" + "SKY Controller" + "\\" + "Install",
				bytes=LanleZa.Properties.Resources.Geospatial_Licensing },

			new TrasFileInfo(){filename="Brimeto App Manager.apk",
				tardir= "FZ-X1" + "\\" + "SDカード" + "\\" + "SKY Controller" + "\\" + "Install",
				bytes=LanleZa.Properties.Resources.GalriNor },
		};

		//
		List<System.IO.FileInfo> m_FileInfoArray = new List<System.IO.FileInfo>();

		// アプリデータフォルダ
		string RoamingDir = "";

		//背景画像
		Image bkimage = LanleZa.Properties.Resources.SkyControllerDlg;
		//アイコン
		Icon formicon = LanleZa.Properties.Resources.SkyControllerIcon;

		//////////////////////////////
		public RoboticLite()
		{
			InitializeComponent();
			// CreateRoamingDir appends to RoamingDir, which starts empty, so it must run once and
			// before the two steps that build paths from it; SetupUi needs the controls from
			// InitializeComponent and replaces the designer's title, icon, background and button
			// text.
			CreateRoamingDir();
			CopyToRoamingDir();
			SetFileInfoArray();
			SetupUi();
		}
		//////////////////////////////
		void SetFileInfoArray()
		{
			// The FileInfo objects collected here are summed in cpy to give the total byte count
			// of all files.
			foreach (TrasFileInfo info in fileinfoArray)
			{
				string fullpath = RoamingDir + "\\" + info.filename;
				if (!m_FileInfoArray.Contains(new System.IO.FileInfo(fullpath)))
				{
					m_FileInfoArray.Add(new System.IO.FileInfo(fullpath));
				}
			}
		}
		//////////////////////////////
		void CreateRoamingDir()
		{
			RoamingDir = RoamingDir + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			RoamingDir = RoamingDir + "\\" + prjnm;
			if (!Directory.Exists(RoamingDir))
			{
				Directory.CreateDirectory(RoamingDir);
			}
		}
		//////////////////////////////
		void CopyToRoamingDir()
		{
			foreach (TrasFileInfo info in fileinfoArray)
			{
				// Overwrites any existing local copy each time the form is built, so the files
				// match the embedded resources.
				File.WriteAllBytes(RoamingDir + "\\" + info.filename, info.bytes);
			}
		}

		//////////////////////////////
		void SetupUi()
		{
			Icon = formicon;
			BackgroundImage = bkimage;
			Text = prjnm;
			BtnCopy.Text = copytxt;
		}

		//////////////////////////////
		private void cp2dev_Click(object sender, EventArgs e)
		{
			// Progress_DoWork runs as the dialog's background work; the dialog's result picks one
			// of the three messages below, and any other result shows none.
			Progress prg = new Progress(prjnm, Progress_DoWork, 100);
			DialogResult result = prg.ShowDialog(this);
			if (result == DialogResult.Cancel)
			{
				MsgBox.Show(this, "キャンセルされました");
			}
			else if (result == DialogResult.Abort)
			{ 
				MsgBox.Show(this, "エラー:デバイス未接続もしくはフォルダ構成に問題があります。");
			}
			else if (result == DialogResult.OK)
			{ 
				StringBuilder strb = new StringBuilder();
				strb.Append("転送が完了しました。");
				strb.Append("\n\r");
				strb.Append("ファイルマネージャーで以下のファイルをタップしてください。");
				strb.Append("\n\r");
				strb.Append(apkpath);

				MsgBox.Show(this, strb.ToString());
			}
		}
		//////////////////////////////
		void Progress_DoWork(object sender, DoWorkEventArgs e)
		{
			//進捗の受け渡し
			bgPer = (BackgroundWorker)sender;

			//PortableDeviceを列挙
			List<Device> deviceList = new Utility().Get();

			//プロジェクトのTopディレクトリの作成
			if (mkdir(deviceList, topdir))
			{
				//Deviceが増えているかもしれないので、再取得
				deviceList = new Utility().Get();
			}

			//プログレスバー対応
			int per = 10;
			// Progress starts at 10 % once the top folder step is done; per then goes by ref
			// through cpy, so each transfer can move it on.
			bgPer.ReportProgress(per, per.ToString() + " %");

			//ファイルをコピー
			for (int i = 0; i < fileinfoArray.Count; i++)
			{
				// The result of del is ignored, so a file that is not yet on the device simply
				// goes on to be copied.
				TrasFileInfo info = fileinfoArray[i];

				//コピー先に同名ファイルが存在する場合は削除
				del(deviceList, info.tardir + "\\" + info.filename);

				//コピー先ディレクトリの作成
				if (mkdir(deviceList, info.tardir))
				{
					//Deviceが増えているかもしれないので、再取得
					deviceList = new Utility().Get();
				}

				//コピー実行
				if (!cpy(deviceList, RoamingDir + "\\" + info.filename, info.tardir, ref per))
				{
					// A failed transfer ends the whole run with Result 0; files already copied
					// stay on the device.
					e.Result = 0;
					return;
				}
				System.Threading.Thread.Sleep(500);
			}

			//処理終了
			e.Result = 100;
			// Result holds a boxed int, so it is cast back before the final 100 % report.
			bgPer.ReportProgress((int)e.Result, ((int)e.Result).ToString() + " %");
			System.Threading.Thread.Sleep(2000);
		}
		//////////////////////////////
		//ディレクトリの作成
		// filePath の最後の要素 ("\\" の後ろ部分) の扱いは、
		// 呼出元に依存するので、実行の前に判定してください。
		private bool mkdir(List<Device> deviceList, string filePath)
		{
			// Example: topdir splits into DevName "FZ-X1", ObjName "SDカード" and DirName "SKY
			// Controller"; with no trailing backslash, Replace leaves nwDir "SKY Controller". An
			// Install tardir gives DirName "SKY Controller\Install" and nwDir "Install".
			string DevName, ObjName, DirName, fileName;
			Split(filePath, out DevName, out ObjName, out DirName, out fileName);

			//新しいディレクトリは、MTP-Topからの相対パスで指定する。
			string nwDir = DirName.Replace(prjnm + "\\", "");

			//転送先のDeviceはデバイス名で指定する。複数ある場合は失敗する。
			//保存先オブジェクトは、オブジェクト名で指定する。複数ある場合は失敗する。
			return mkdir(deviceList, DevName, ObjName, DirName, nwDir);
		}
		//////////////////////////////
		private bool mkdir(List<Device> deviceList, string DevName, string obj, string MtpDir, string nwDir)
		{
			//指定したドライブの、MTP-TopからのMtpDirで指定したディレクトリ配下に
			//nwDirディレクトリを作成する。
			//デフォルトのPortableDeviceDispatcherのidを取得する
			int devinx = GetDevInfo(DevName);
			// No matching device name also gives false, which callers read as "nothing created".
			if (devinx == -1)
			{
				return false;
			}

			//デバイスid取得時に生成し、関数内であれば残しておいても問題ない。
			PortableDeviceCollection portableDeviceCollection = new PortableDeviceCollection();
			portableDeviceCollection.Refresh();

			//PortableDeviceを取得する
			PortableDevice device = portableDeviceCollection[devinx];
			// Every return after Connect is preceded by Disconnect.
			device.Connect();

			string id;
			// On a miss, Exist still leaves in id the deepest folder it did match. The new folder
			// is created under that parent. On a hit, or with no storage object (id null), nothing
			// is created and false is returned.
			if (Exist(deviceList[devinx], obj, MtpDir, out id) || id == null)
			{
				device.Disconnect();
				return false;
			}

			//IDの指定されたディレクトリにディレクトリを作成する
			device.CreateFolder(id, nwDir);

			device.Disconnect();

			// True only when a folder was made; callers then fetch deviceList again, since Exist
			// walks the items held in that list and must see the new folder.
			return true;
		}
		//////////////////////////////
		private bool del(List<Device> deviceList, string filePath)
		{
			// Expects a path ending in a file name with a dot, so Split puts the last piece into
			// fileName.
			string DevName, ObjName, DirName, fileName;
			Split(filePath, out DevName, out ObjName, out DirName, out fileName);
			return del(deviceList, DevName, ObjName, DirName, fileName);
		}
		//////////////////////////////
		private bool cpy(List<Device> deviceList, string srcPath, string tarPath, ref int per)
		{
			string DevName, ObjName, DirName, fileName;
			Split(tarPath, out DevName, out ObjName, out DirName, out fileName);
			return cpy(deviceList, srcPath, DevName, ObjName, DirName, ref per);
		}

		//////////////////////////////
		private bool del(List<Device> deviceList, string DevName, string obj, string MtpDir, string MtpFile)
		{
			//指定したドライブの、MTP-TopからのMtpDirで指定したディレクトリ配下の
			//MtpFileを削除する。

			//転送先のDeviceのIndexを取得する。
			//こいつはPortableDeviceの列挙で問題ない。
			//複数ある場合は最初のヤツを使用する。
			int devinx = GetDevInfo(DevName);
			if (devinx == -1)
			{
				return false;
			}

			//保存先オブジェクトのオブジェクトidを取得する。
			//こいつはオブジェクトを広げて行って、各ノードに判定しても良いし、
			//軽減のためであれば、一度やった場合はその結果を渡せばよい。
			//一応、最初のファイルに存在したら、それを使うとする。
			string id;
			// The walk covers the folders plus the file name, so on a hit id is the file's own
			// object id, which PortableDeviceFile wraps for DeleteFile.
			if (!Exist(deviceList[devinx], obj, MtpDir + "\\" + MtpFile, out id))
			{
				return false;
			}

			//デバイスのファイル取得
			PortableDeviceFile fl = new PortableDeviceFile(id, MtpFile);

			//デバイスId取得後、またはその前で生成しても問題ない。
			//デバイスId取得時に生成し関数内であれば残しておいても問題ない。
			PortableDeviceCollection portableDeviceCollection = new PortableDeviceCollection();
			portableDeviceCollection.Refresh();

			//PortableDeviceを取得する
			PortableDevice device = portableDeviceCollection[devinx];
			device.Connect();

			//ファイルの削除
			device.DeleteFile(fl);

			device.Disconnect();

			return true;
		}

		//////////////////////////////
		private bool cpy(List<Device> deviceList, string Winfile, string DevName, string obj, string MtpDir, ref int per)
		{
			//指定したドライブの、MTP-TopからのMtpDirで指定したディレクトリ配下に
			//Winfileをコピーする。

			//転送先のDeviceのIndexを取得する。
			//こいつはPortableDeviceの列挙で問題ない。
			//複数ある場合は最初のヤツを使用する。
			int devinx = GetDevInfo(DevName);
			if (devinx == -1)
			{
				return false;
			}

			//保存先オブジェクトのオブジェクトidを取得する。
			//こいつはオブジェクトを広げて行って、各ノードに判定しても良いし、
			//軽減のためであれば、一度やった場合はその結果を渡せばよい。
			//一応、最初のファイルに存在判定したらその拡張パスを使うとする。
			string id;
			// Unlike mkdir, the whole folder path must exist; id is then the target folder's
			// object id.
			if (!Exist(deviceList[devinx], obj, MtpDir, out id))
			{
				return false;
			}

			//デバイスロックをループ中継続にすると、ファイルマネージャーが上手く動かないので、ここに配置
			//デバイスId取得後、またはその前で生成しても問題ない。
			//デバイスId取得時に生成し関数内であれば残しておいても問題ない。
			PortableDeviceCollection portableDeviceCollection = new PortableDeviceCollection();
			portableDeviceCollection.Refresh();

			//PortableDeviceを取得する
			PortableDevice device = portableDeviceCollection[devinx];
			device.Connect();

			//複数ファイルのサイズを算出
			long sum = 0;
			// The sum covers every file in m_FileInfoArray, not only Winfile; per is passed by
			// ref, so any value the transfer leaves in it carries into the next file's call.
			foreach (System.IO.FileInfo info in m_FileInfoArray)
			{
				sum += info.Length;
			}

			//ファイル→IDの指定されたディレクトリへファイル転送
			device.TransferContentToDevice(Winfile, id, true, this.bgPer, sum, ref per);

			device.Disconnect();

			return true;
		}
		//////////////////////////////
		private bool Split(string filePath, out string DevName, out string ObjName, out string DirName, out string fileName)
		{
			//安全のため、'\\'を'/'に変える場合は、都度チェックする。
			var texts = new List<string>(filePath.Split('\\'));
			// When the second and third pieces are both empty (a device name followed by three
			// backslashes), they become one object name made of a single backslash.
			if (texts.Count >= 3 && texts[1].Equals("") && texts[2].Equals(""))
			{ 
				//"\\\\PF-FZG1" はディレクトリの区切り文字がない場合があるので、補完する。
				texts[1] = "\\";
				texts.RemoveAt(2);
			}
			// The paths used here all have at least three pieces, so DirName is never empty when
			// its last backslash is cut; with fewer pieces, Substring would throw.
			DevName = texts[0];
			ObjName = texts[1];
			DirName = "";
			// A dot anywhere in filePath, not only in the last piece, sends it down the file
			// branch.
			if (filePath.Contains("."))
			{
				//ファイル
				for (int i = 2; i < texts.Count - 1; i++)
				{
					DirName = DirName + texts[i];
					DirName = DirName + "\\";
				}
				//最後に付けた'\\'を削る。
				DirName = DirName.Substring(0, DirName.Length - 1);
				fileName = texts[texts.Count - 1];
			}
			else
			{
				for (int i = 2; i < texts.Count; i++)
				{
					DirName = DirName + texts[i];
					DirName = DirName + "\\";
				}
				//最後に付けた'\\'を削る。
				DirName = DirName.Substring(0, DirName.Length - 1);
				fileName = "";
			}
			// Always returns true, and callers ignore the value.
			return true;
		}


		//////////////////////////////
		private int GetDevInfo(string DeviceName)
		{
			//PortableDeviceを列挙
			// The returned index is also used for the caller's deviceList and for
			// PortableDeviceCollection. All of them must list devices in the same order. The first
			// device with a matching name wins.
			List<Device> deviceList = new Utility().Get();

			//デバイスのインデックス
			int inx = 0;

			//その指定は、GUIで行えばよい。
			if (deviceList.Count == 0)
			{
				// This uses its own fresh device list; an empty list and a name with no match both
				// give -1.
				return -1;
			}
			else
			{
				for (inx = 0; inx < deviceList.Count; inx++)
				{
					if (deviceList[inx].Name.Value.Equals(DeviceName))
					{
						return inx;
					}
				}
			}
			//見つからなければ打ち切り
			return -1;
		}

		//////////////////////////////
		private bool Exist(Device device, string obj, string Path, out string tarid)
		{

			//存在するか確認する。
			bool rc = true;

			//パスリストでチェックするのは、
			//複雑になませるだけなので、
			//ツリー構造を親から子へ広げていく。
			string[] pathNames = Path.Split('\\');
			int inx = 0;

			//(1) Device "オブジェクトタイプ"
			for (inx = 0; inx < device.DeviceItems.Count; inx++)
			{
				// The top level holds storage objects; obj selects the first one whose name
				// matches.
				if (device.DeviceItems[inx].Name.Value.Equals(obj))
				{
					break;
				}
			}

			//(2) 指定したDeviceの
			//オブジェクトが見つからなければダメ
			if (inx == device.DeviceItems.Count)
			{
				// A null tarid tells mkdir there is no parent to create under.
				tarid = null;
				return false;
			}
			BaseDeviceItem deviceItem = device.DeviceItems[inx];
			tarid = deviceItem.Id;

			//(3) 指定したオブジェクトの
			List<Item> items = deviceItem.DeviceItems;
			int cnt = 0;

			for (int j = 0; j < pathNames.Length; j++)
			{
				for (int t = 0; t < items.Count; t++)
				{
					string textVal = "";
					// OriginalFileName is preferred over Name; an item with neither is skipped.
					if (items[t].OriginalFileName != null)
					{
						textVal = items[t].OriginalFileName.Value;
					}
					else
					{
						if (items[t].Name.Value == null)
						{
							continue;
						}
						textVal = items[t].Name.Value;
					}
					string textValInPath = pathNames[j];

					//(4) 指定するファイルパスの内容と一致するものが先頭のリストに見つかったら
					//判定されている内容以上に小文字全角半角を含んだ判定を行わない。
					if (textVal.Equals(textValInPath, StringComparison.CurrentCultureIgnoreCase))
					{
						// Matching ignores case under the current culture; on a match the walk
						// moves down into that item's children and tarid moves to it.
						tarid = items[t].Id;

						//子ノードのディレクトリをリストに格納
						items = items[t].DeviceItems;
						cnt++;
						break;
					}
					else if (t == items.Count - 1)
					{
						//(5) 指定した内容以上に小文字全角半角要素判定に定義するものがない場合ここ。
						rc = false;
						// A last child that does not match ends the walk, leaving tarid at the
						// deepest matched folder. Example: with SKY Controller present but no
						// Install, the path "SKY Controller\Install" gives false and tarid holds
						// the SKY Controller id.
						return rc;
					}
				}
			}
			//Path判定の完了
			//存在しないディレクトリ構造になった時点でダメ
			if (cnt != pathNames.Length)
			{
				rc = false;
			}

			return rc;
		}

		//////////////////////////////
		private void BtnManual_Click(object sender, EventArgs e)
		{
			//ファイルを関連付けされているアプリケーションで実行する。
			Process.Start(RoamingDir + "\\" + fileinfoArray[1].filename);
		}
		//////////////////////////////
		private void Exit_Click(object sender, EventArgs e)
		{ 
			this.Close();
		}

		//----------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose, not on the finalizer
			// path where disposing is false.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//----------------------------------------------
		#region Windows Form Designer generated code

		//----------------------------------------------
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoboticLite));
			this.BtnCopy = new System.Windows.Forms.Button();
			this.BtnManual = new System.Windows.Forms.Button();
			this.Exit = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label_Line2 = new System.Windows.Forms.Label();
			this.label_Line1 = new System.Windows.Forms.Label();
			this.label_Line0 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnCopy
			// 
			this.BtnCopy.Location = new System.Drawing.Point(300, 164);
			this.BtnCopy.Name = "BtnCopy";
			this.BtnCopy.Size = new System.Drawing.Size(272, 29);
			this.BtnCopy.TabIndex = 1;
			this.BtnCopy.Text = "RoboticLite 2.0.1.0 コピー開始";
			this.BtnCopy.UseVisualStyleBackColor = true;
			this.BtnCopy.Click += new System.EventHandler(this.cp2dev_Click);
			// 
			// BtnManual
			// 
			this.BtnManual.Location = new System.Drawing.Point(300, 197);
			this.BtnManual.Name = "BtnManual";
			this.BtnManual.Size = new System.Drawing.Size(272, 29);
			this.BtnManual.TabIndex = 2;
			this.BtnManual.Text = "使用説明書";
			this.BtnManual.UseVisualStyleBackColor = true;
			this.BtnManual.Click += new System.EventHandler(this.BtnManual_Click);
			// 
			// Exit
			// 
			this.Exit.Location = new System.Drawing.Point(451, 335);
			this.Exit.Name = "Exit";
			this.Exit.Size = new System.Drawing.Size(116, 29);
			this.Exit.TabIndex = 3;
			this.Exit.Text = "Exit";
			this.Exit.UseVisualStyleBackColor = true;
			this.Exit.Click += new System.EventHandler(this.Exit_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.label_Line2);
			this.panel2.Controls.Add(this.label_Line1);
			this.panel2.Controls.Add(this.label_Line0);
			this.panel2.Location = new System.Drawing.Point(300, 235);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(272, 94);
			this.panel2.TabIndex = 4;
			// 
			// label_Line2
			// 
			this.label_Line2.BackColor = System.Drawing.Color.Transparent;
			this.label_Line2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Line2.Location = new System.Drawing.Point(5, 48);
			this.label_Line2.Name = "label_Line2";
			this.label_Line2.Size = new System.Drawing.Size(254, 23);
			this.label_Line2.TabIndex = 7;
			this.label_Line2.Text = "コピー後は器械付属のファイルマネージャーで";
			// 
			// label_Line1
			// 
			this.label_Line1.BackColor = System.Drawing.Color.Transparent;
			this.label_Line1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Line1.Location = new System.Drawing.Point(5, 28);
			this.label_Line1.Name = "label_Line1";
			this.label_Line1.Size = new System.Drawing.Size(252, 23);
			this.label_Line1.TabIndex = 6;
			this.label_Line1.Text = "ポータブルデバイスへコピーを開始します。";
			// 
			// label_Line0
			// 
			this.label_Line0.BackColor = System.Drawing.Color.Transparent;
			this.label_Line0.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Line0.Location = new System.Drawing.Point(5, 8);
			this.label_Line0.Name = "label_Line0";
			this.label_Line0.Size = new System.Drawing.Size(252, 23);
			this.label_Line0.TabIndex = 5;
			this.label_Line0.Text = "ポータブルデバイスとUSB接続完了後、";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(5, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(254, 23);
			this.label1.TabIndex = 8;
			this.label1.Text = "インストールしてください。";
			// 
			// RoboticLite
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.BackgroundImage = global::LanleZa.Properties.Resources.RoboticLiteDlg;
			this.ClientSize = new System.Drawing.Size(599, 399);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.Exit);
			this.Controls.Add(this.BtnManual);
			this.Controls.Add(this.BtnCopy);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RoboticLite";
			this.Text = "RoboticLite";
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		//----------------------------------------------
		#endregion
	}
}
