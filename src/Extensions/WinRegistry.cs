/*
 * Reads, writes and deletes named values under SOFTWARE\RDPMan in the current user's hive, as
 * plain strings or string arrays. The write methods and GetRegistry open the key with
 * CreateSubKey, which creates it if absent, while the array reader, the checker and the deleter
 * use OpenSubKey, which yields null for a missing key. GetRegistryEx runs CheckRegistry first so
 * that a plain string value becomes an empty multi-string before the array cast. Each method
 * catches NullReferenceException, shows a message box and returns null or false where it has a
 * result.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Extensions
{
	public class WinRegistry
	{
		private const string rKeyName = @"SOFTWARE\RDPMan";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public WinRegistry()
		{
		}

		/// <summary>
		/// レジストリに書き込む
		/// </summary>
		/// <param name="rGetValueName">値の名前</param>
		/// <param name="Value">値のデータ</param>
		public void SetRegistry(string rGetValueName, string Value)
		{
			// レジストリSOFTWAREキーを使えるように解放
			try
			{
				RegistryKey regKey = Registry.CurrentUser.CreateSubKey(rKeyName);
				// RegistryValueKind.String stores REG_SZ, so a later GetRegistryEx call on this
				// name goes through CheckRegistry's string-to-array conversion.
				regKey.SetValue(rGetValueName, Value, RegistryValueKind.String);
				regKey.Close();
			}
			catch (NullReferenceException)
			{
			   MessageBox.Show("レジストリSOFTWARE\\RDPManがありません！");
			}
		}

		/// <summary>
		/// レジストリ配列に複数書き込む
		/// </summary>
		/// <param name="rGetValueName">値の名前</param>
		/// <param name="Values">値データ配列</param>
		public void SetRegistryEx(string rGetValueName, string[] Values)
		{
			// レジストリSOFTWAREキーを使えるように解放
			try
			{
				RegistryKey regKey = Registry.CurrentUser.CreateSubKey(rKeyName);
				// Stored as REG_MULTI_SZ, which GetValue hands back as string[] for the cast in
				// GetRegistryEx.
				regKey.SetValue(rGetValueName, Values, RegistryValueKind.MultiString);
				regKey.Close();
			}
			catch (NullReferenceException)
			{
				MessageBox.Show("レジストリSOFTWARE\\RDPManがありません！");
			}
		}

		/// <summary>
		/// String値取得
		/// </summary>
		/// <param name="rGetValueName">レジストリの値の値名</param>
		/// <returns>レジストリの値</returns>
		public string GetRegistry(string rGetValueName)
		{
			string rGetValue = null;
			// レジストリSOFTWAREキーを使えるように解放
			try
			{
				RegistryKey regKey = Registry.CurrentUser.CreateSubKey(rKeyName);
				// A missing name or a value of another type yields null.
				rGetValue = regKey.GetValue(rGetValueName) as string;
				regKey.Close();
				return rGetValue;
			}
			catch (NullReferenceException)
			{
				MessageBox.Show("レジストリSOFTWARE\\RDPManの" + rGetValueName + "がありません！");
				return null;
			}
		}

		/// <summary>
		/// StringArray値取得
		/// </summary>
		/// <param name="rGetValueName">レジストリの値名</param>
		/// <returns>指定した値配列</returns>
		public string[] GetRegistryEx(string rGetValueName)
		{
			string[] rGetValues = null;

			try
			{
				// False means the key was missing and CheckRegistry has already shown its message,
				// so null is returned without a second message box.
				bool rCheckValue = CheckRegistry(rGetValueName);
				if (rCheckValue == false)
				{
					return null;
				}

				// レジストリSOFTWAREキーを使えるように解放
				RegistryKey regKey = Registry.CurrentUser.OpenSubKey(rKeyName);
				// StringArray値取得
				rGetValues = (string[])regKey.GetValue(rGetValueName);
				regKey.Close();
				// A name that does not exist passes CheckRegistry unchanged and comes back here as
				// null, because casting a null GetValue result to string[] gives null.
				return rGetValues;
			}
			catch (NullReferenceException)
			{
				MessageBox.Show("レジストリSOFTWARE\\RDPManの" + rGetValueName + "がありません！");
				return null;
			}
		}

		/// <summary>
		///値タイプを調べる
		/// </summary>
		/// <param name="rGetValueName">値名</param>
		/// <returns>正常に動けばtrue、エラーがあればfalse</returns>
		public bool CheckRegistry(string rGetValueName)
		{
			try
			{
				RegistryKey regKey = Registry.CurrentUser.OpenSubKey(rKeyName, true);
				//キー名と等しい名前の値を返す、等しくなければ｢2｣を返す
				Object objectValue = regKey.GetValue(rGetValueName, 2);
				// When the name is absent GetValue returns the default int 2, so the string test
				// below fails and the method returns true without writing anything.
				regKey.Close();
				//オブジェクトのタイプを特定するメソッド
				Type objType = objectValue.GetType();

				// Example: a REG_SZ value "abc" is deleted and rewritten as an empty REG_MULTI_SZ,
				// so GetRegistryEx then returns an empty array and the text is discarded; values
				// of any other type are left as they are.
				if (objType.ToString() == "System.String")
				{
					// サブキーを開く
					// 引数が「true」の場合、書き込み可に設定
					RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(rKeyName, true);
					// 値を削除する
					registryKey.DeleteValue(rGetValueName, false);
					// サブキーを閉じる
					registryKey.Close();

					string[] rGetValues = new string[0];
					RegistryKey regKey1 = Registry.CurrentUser.CreateSubKey(rKeyName);
					regKey1.SetValue(rGetValueName, rGetValues, RegistryValueKind.MultiString);
					regKey1.Close();

					return true;
				}
				return true;
			}
			catch (NullReferenceException)
			{
				MessageBox.Show("レジストリSOFTWARE\\RDPManの" + rGetValueName + "がありません！");
				return false;
			}
		}

		/// <summary>
		/// 指定値をレジストリから削除する
		/// </summary>
		/// <param name="rGetValueName">値名</param>
		/// <returns>正常に動けばtrue、エラーがあればfalse</returns>
		public bool DeleteRegistry(string rGetValueName)
		{
			try
			{
				RegistryKey regKey = Registry.CurrentUser.OpenSubKey(rKeyName, true);
				// A missing key throws NullReferenceException and a missing value makes DeleteValue
				// throw ArgumentException; both reach the catch.
				regKey.DeleteValue(rGetValueName);
				regKey.Close();
				return true;
			}
			catch (Exception e) when (e is NullReferenceException || e is ArgumentException)
			{
				MessageBox.Show("レジストリSOFTWARE\\RDPManの" + rGetValueName + "がありません！");
				return false;
			}
		}
	}
}
