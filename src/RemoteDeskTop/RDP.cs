using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Extensions;

namespace RemoteDeskTop {
	/// <summary>
	/// リモートデスクトップ接続の設定。T_RDP の1行、rdpファイルの1つ
	/// </summary>
	public class RDP {
		/// <summary>
		/// 設定1つ分。名前は T_RDP の列名で rdpファイルの設定名、既定値は CheckTheTable の DEFAULT
		/// </summary>
		private class Setting {
			public string Name;
			public object Default;
			/// <summary> rdpファイルでの型 (i, s, b)。null はファイルに書かない </summary>
			public string Type;
			/// <summary> 詳細接続のファイルにだけ書く設定 (FormSet の詳細接続タブの設定など) </summary>
			public bool Detailed;
			/// <summary> mstsc のバージョン5では FormSet が無効にする設定 </summary>
			public bool V6;

			public Setting(string name, object defaultValue, string type, bool detailed, bool v6) {
				Name = name;
				Default = defaultValue;
				Type = type;
				Detailed = detailed;
				V6 = v6;
			}
		}

		/// <summary>
		/// 通常接続タブの設定、詳細接続タブの設定の順。フォームで編集しない列は、書き出すファイルの側に置く
		/// </summary>
		private static readonly Setting[] _Settings = new Setting[] {
			new Setting("full address", "", "s", false, false),
			new Setting("username", "", "s", false, false),
			new Setting("domain", "", "s", false, false),
			new Setting("password", "", null, false, false),
			new Setting("password 51", "", "b", false, false),
			new Setting("session bpp", 16, "i", false, false),
			new Setting("screen mode id", 1, "i", false, false),
			new Setting("desktopwidth", 0, "i", false, false),
			new Setting("desktopheight", 0, "i", false, false),
			new Setting("winposstr", "", "s", false, false),
			new Setting("audiomode", 0, "i", false, false),
			new Setting("keyboardhook", 2, "i", false, false),
			new Setting("displayconnectionbar", 1, "i", false, false),
			new Setting("redirectprinters", 0, "i", false, false),
			new Setting("redirectcomports", 0, "i", false, false),
			new Setting("redirectsmartcards", 0, "i", false, true),
			new Setting("redirectdrives", 0, "i", false, false),
			new Setting("redirectclipboard", 1, "i", false, true),
			new Setting("redirectposdevices", 0, "i", false, false),
			new Setting("drivestoredirect", "*", "s", false, false),
			new Setting("compression", 1, "i", false, false),
			new Setting("authentication level", 0, "i", false, false),
			new Setting("negotiate security layer", 1, "i", false, false),
			new Setting("remoteapplicationmode", 0, "i", false, false),
			new Setting("autoreconnection enabled", 1, "i", true, true),
			new Setting("disable wallpaper", 0, "i", true, false),
			new Setting("disable full window drag", 0, "i", true, false),
			new Setting("disable menu anims", 0, "i", true, false),
			new Setting("disable themes", 0, "i", true, false),
			new Setting("disable cursor setting", 0, "i", true, false),
			new Setting("bitmapcachepersistenable", 1, "i", true, false),
			new Setting("allow desktop composition", 1, "i", true, true),
			new Setting("allow font smoothing", 1, "i", true, true),
			new Setting("gatewayhostname", "", "s", true, true),
			new Setting("gatewayusagemethod", 0, "i", true, true),
			new Setting("gatewaycredentialssource", 4, "i", true, true),
			new Setting("gatewayprofileusagemethod", 1, "i", true, true),
			new Setting("promptcredentialonce", 1, "i", true, true),
			new Setting("prompt for credentials", 0, "i", true, true),
			new Setting("alternate shell", "", "s", true, false),
			new Setting("shell working directory", "", "s", true, false),
		};

		private int _ID = 0;
		private int _NewID = 0;
		private int _Version = 0;
		private string _RDPName = "";
		/// <summary>
		/// 列名ごとの値
		/// </summary>
		private Dictionary<string, object> _Values = new Dictionary<string, object>();

		public RDP() {
			foreach (Setting rSetting in _Settings) {
				_Values[rSetting.Name] = rSetting.Default;
			}
		}

		#region プロパティ
		public int ID
		{
			get{ return _ID; }
			set{ _ID = value; }
		}
		/// <summary>
		/// SetToDB で追加した行の ID
		/// </summary>
		public int NewID
		{
			get{ return _NewID; }
			set{ _NewID = value; }
		}
		/// <summary>
		/// mstsc のメジャーバージョン
		/// </summary>
		public int Version
		{
			get{ return _Version; }
			set{ _Version = value; }
		}
		public string RDPName
		{
			get{ return _RDPName; }
			set{ _RDPName = value; }
		}
		public string full_address
		{
			get{ return (string)_Values["full address"]; }
			set{ _Values["full address"] = value; }
		}
		public string username
		{
			get{ return (string)_Values["username"]; }
			set{ _Values["username"] = value; }
		}
		public string domain
		{
			get{ return (string)_Values["domain"]; }
			set{ _Values["domain"] = value; }
		}
		public string password
		{
			get{ return (string)_Values["password"]; }
			set{ _Values["password"] = value; }
		}
		public string password_51
		{
			get{ return (string)_Values["password 51"]; }
			set{ _Values["password 51"] = value; }
		}
		public int session_bpp
		{
			get{ return (int)_Values["session bpp"]; }
			set{ _Values["session bpp"] = value; }
		}
		public int screen_mode_id
		{
			get{ return (int)_Values["screen mode id"]; }
			set{ _Values["screen mode id"] = value; }
		}
		public int desktopwidth
		{
			get{ return (int)_Values["desktopwidth"]; }
			set{ _Values["desktopwidth"] = value; }
		}
		public int desktopheight
		{
			get{ return (int)_Values["desktopheight"]; }
			set{ _Values["desktopheight"] = value; }
		}
		public string winposstr
		{
			get{ return (string)_Values["winposstr"]; }
			set{ _Values["winposstr"] = value; }
		}
		public int audiomode
		{
			get{ return (int)_Values["audiomode"]; }
			set{ _Values["audiomode"] = value; }
		}
		public int keyboardhook
		{
			get{ return (int)_Values["keyboardhook"]; }
			set{ _Values["keyboardhook"] = value; }
		}
		public int displayconnectionbar
		{
			get{ return (int)_Values["displayconnectionbar"]; }
			set{ _Values["displayconnectionbar"] = value; }
		}
		public int redirectprinters
		{
			get{ return (int)_Values["redirectprinters"]; }
			set{ _Values["redirectprinters"] = value; }
		}
		public int redirectcomports
		{
			get{ return (int)_Values["redirectcomports"]; }
			set{ _Values["redirectcomports"] = value; }
		}
		public int redirectsmartcards
		{
			get{ return (int)_Values["redirectsmartcards"]; }
			set{ _Values["redirectsmartcards"] = value; }
		}
		public int redirectdrives
		{
			get{ return (int)_Values["redirectdrives"]; }
			set{ _Values["redirectdrives"] = value; }
		}
		public int redirectclipboard
		{
			get{ return (int)_Values["redirectclipboard"]; }
			set{ _Values["redirectclipboard"] = value; }
		}
		public int autoreconnection_enabled
		{
			get{ return (int)_Values["autoreconnection enabled"]; }
			set{ _Values["autoreconnection enabled"] = value; }
		}
		public int disable_wallpaper
		{
			get{ return (int)_Values["disable wallpaper"]; }
			set{ _Values["disable wallpaper"] = value; }
		}
		public int disable_full_window_drag
		{
			get{ return (int)_Values["disable full window drag"]; }
			set{ _Values["disable full window drag"] = value; }
		}
		public int disable_menu_anims
		{
			get{ return (int)_Values["disable menu anims"]; }
			set{ _Values["disable menu anims"] = value; }
		}
		public int disable_themes
		{
			get{ return (int)_Values["disable themes"]; }
			set{ _Values["disable themes"] = value; }
		}
		public int bitmapcachepersistenable
		{
			get{ return (int)_Values["bitmapcachepersistenable"]; }
			set{ _Values["bitmapcachepersistenable"] = value; }
		}
		public int allow_desktop_composition
		{
			get{ return (int)_Values["allow desktop composition"]; }
			set{ _Values["allow desktop composition"] = value; }
		}
		public int allow_font_smoothing
		{
			get{ return (int)_Values["allow font smoothing"]; }
			set{ _Values["allow font smoothing"] = value; }
		}
		public string gatewayhostname
		{
			get{ return (string)_Values["gatewayhostname"]; }
			set{ _Values["gatewayhostname"] = value; }
		}
		public int gatewayusagemethod
		{
			get{ return (int)_Values["gatewayusagemethod"]; }
			set{ _Values["gatewayusagemethod"] = value; }
		}
		public int gatewaycredentialssource
		{
			get{ return (int)_Values["gatewaycredentialssource"]; }
			set{ _Values["gatewaycredentialssource"] = value; }
		}
		public int gatewayprofileusagemethod
		{
			get{ return (int)_Values["gatewayprofileusagemethod"]; }
			set{ _Values["gatewayprofileusagemethod"] = value; }
		}
		public int prompt_for_credentials
		{
			get{ return (int)_Values["prompt for credentials"]; }
			set{ _Values["prompt for credentials"] = value; }
		}
		public string alternate_shell
		{
			get{ return (string)_Values["alternate shell"]; }
			set{ _Values["alternate shell"] = value; }
		}
		public string shell_working_directory
		{
			get{ return (string)_Values["shell working directory"]; }
			set{ _Values["shell working directory"] = value; }
		}
		#endregion

		/// <summary>
		/// mstsc のメジャーバージョン。レジストリの "mstsc" に無ければ mstsc.exe から取得して保存する
		/// </summary>
		public int GetVersion() {
			WinRegistry rRegistry = new WinRegistry();
			string rValue = rRegistry.GetRegistry("mstsc");
			if (string.IsNullOrEmpty(rValue)) {
				_Version = new clsVersion().GetVersion();
				rRegistry.SetRegistry("mstsc", _Version.ToString());
			} else {
				_Version = int.Parse(rValue);
			}
			return _Version;
		}

		/// <summary>
		/// T_RDP の行を読み込んだ新しい RDP。行が無ければ null
		/// </summary>
		public RDP ReadFromDB(int _ID) {
			try {
				RDP rRDP = new RDP();
				rRDP.SetFromRow(SelectRow(_ID));
				rRDP.ID = _ID;
				rRDP.GetVersion();
				return rRDP;
			} catch (ZeroDataException) {
				return null;
			}
		}

		/// <summary>
		/// ID が 0 なら行を追加して NewID にその ID を、それ以外は ID の行を更新する
		/// </summary>
		public bool SetToDB() {
			List<string> rColumns = new List<string>();
			List<object> rValues = new List<object>();
			rColumns.Add("RDPName");
			rValues.Add(_RDPName);
			foreach (Setting rSetting in _Settings) {
				rColumns.Add(rSetting.Name);
				rValues.Add(_Values[rSetting.Name]);
			}
			DB objDB = new DB();
			if (_ID == 0) {
				objDB.ExecuteSQL("INSERT INTO [T_RDP] ([" + string.Join("],[", rColumns.ToArray()) + "]) VALUES (" + string.Join(",", rColumns.ConvertAll(c => "?").ToArray()) + ")", rValues.ToArray());
				_NewID = objDB.SelectMAXSQL("SELECT MAX([ID]) FROM [T_RDP]");
				return true;
			}
			rValues.Add(_ID);
			return objDB.ExecuteSQL("UPDATE [T_RDP] SET [" + string.Join("] = ?,[", rColumns.ToArray()) + "] = ? WHERE [ID] = ?", rValues.ToArray()) == 1;
		}

		public void DeleteFromDB(int _ID) {
			new DB().ExecuteSQL("DELETE FROM [T_RDP] WHERE [ID] = ?", new object[] { _ID });
		}

		/// <summary>
		/// ID の行を rdpファイルに書き出す。通常接続は通常接続タブの設定、詳細接続は詳細接続タブの設定も。
		/// バージョン5ではバージョン6以降の設定を書かない。行が無ければ false
		/// </summary>
		public bool WriteRDPToText(int _ID, string _Path, bool _Detailed) {
			try {
				this.SetFromRow(SelectRow(_ID));
			} catch (ZeroDataException) {
				return false;
			}
			List<string> rLines = new List<string>();
			foreach (Setting rSetting in _Settings) {
				if (rSetting.Type == null || (rSetting.Detailed && !_Detailed) || (rSetting.V6 && _Version == 5)) {
					continue;
				}
				string rValue = _Values[rSetting.Name].ToString();
				if (rSetting.Type == "b") {
					// パスワードは現在のユーザで暗号化して password 51 に
					rValue = (this.password != "") ? EncryptRDPPassword(this.password) : this.password_51;
					if (rValue == "") {
						continue;
					}
				}
				rLines.Add(rSetting.Name + ":" + rSetting.Type + ":" + rValue);
			}
			File.WriteAllLines(_Path, rLines.ToArray(), Encoding.Unicode);
			return true;
		}

		/// <summary>
		/// rdpファイルを読み込む。知らない行は読み飛ばす。設定名はファイル名
		/// </summary>
		public void ReadRDPFromText(string _Path) {
			_RDPName = Path.GetFileNameWithoutExtension(_Path);
			foreach (string rLine in File.ReadAllLines(_Path)) {
				string[] rParts = rLine.Split(new char[] { ':' }, 3);
				if (rParts.Length < 3) {
					continue;
				}
				Setting rSetting = Array.Find(_Settings, s => s.Name == rParts[0] && s.Type == rParts[1]);
				int rNumber;
				if (rSetting == null) {
					continue;
				} else if (rSetting.Type != "i") {
					_Values[rSetting.Name] = rParts[2];
				} else if (int.TryParse(rParts[2], out rNumber)) {
					_Values[rSetting.Name] = rNumber;
				}
			}
		}

		/// <summary>
		/// password 51 の16進文字列を平文に戻す
		/// </summary>
		public string DecryptRDPPassword(string _Hex) {
			byte[] rData = new byte[_Hex.Length / 2];
			for (int i = 0; i < rData.Length; i++) {
				rData[i] = Convert.ToByte(_Hex.Substring(i * 2, 2), 16);
			}
			byte[] rPlain = ProtectedData.Unprotect(rData, null, DataProtectionScope.CurrentUser);
			return Encoding.Unicode.GetString(rPlain).TrimEnd('\0');
		}

		/// <summary>
		/// パスワードを現在のユーザで暗号化し、password 51 の16進文字列にする
		/// </summary>
		private static string EncryptRDPPassword(string _Password) {
			byte[] rData = ProtectedData.Protect(Encoding.Unicode.GetBytes(_Password), null, DataProtectionScope.CurrentUser);
			return BitConverter.ToString(rData).Replace("-", "");
		}

		/// <summary>
		/// T_RDP の ID の行。無ければ ZeroDataException
		/// </summary>
		private static DataRow SelectRow(int _ID) {
			DataTable rDT = new DB().SelectSQL("SELECT * FROM [T_RDP] WHERE [ID] = ?", new object[] { _ID });
			if (rDT.Rows.Count == 0) {
				throw new ZeroDataException("該当するデータがデータベースに見当たりません。");
			}
			return rDT.Rows[0];
		}

		/// <summary>
		/// 行の値を設定する。NULL の列は文字列なら ""、数値なら 0
		/// </summary>
		private void SetFromRow(DataRow _Row) {
			_RDPName = _Row["RDPName"].ToString();
			foreach (Setting rSetting in _Settings) {
				object rValue = _Row[rSetting.Name];
				if (rSetting.Default is string) {
					_Values[rSetting.Name] = rValue.ToString();
				} else {
					_Values[rSetting.Name] = (rValue == DBNull.Value) ? 0 : Convert.ToInt32(rValue);
				}
			}
		}
	}
}
