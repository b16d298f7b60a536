/*
 * Classifies the Remote Desktop client in the system folder. GetVersion reads the file version of
 * mstsc.exe through GetVersionFromExe, trims the parenthesised suffix, and returns 6 for version
 * 6.0 or later, 5 for anything lower, and 0 when the file is absent.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace Extensions
{
	/// <summary>
	/// Summary description for clsVersion.
	/// </summary>
	public class clsVersion
	{
		public clsVersion()
		{
		}

		/// <summary>
		/// mstscのバージョンから5.1か6.0を判定。見つからなかったら0
		/// </summary>
		/// <returns></returns>
		public int GetVersion()
		{
			try{
				string rVersion = "";
				string rExeName = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\mstsc.exe";
				if (File.Exists(rExeName)){
					rVersion = this.GetVersionFromExe(rExeName);
					// mstscの場合は、最後に(aaaaaaaaaaa.bbbbbbbbbb)が付いている
					rVersion = rVersion.Substring(0, rVersion.IndexOf(@"(")-1);
				}else{
					return 0;
				}
				Version rVer = new Version(rVersion);
				Version ver6 = new Version("6.0");
				int rRetC = 5;
				switch(rVer.CompareTo(ver6)){
					case 0 :	// 同一
						rRetC = 6;break;
					case 1 :	// 6よりも大きい
						rRetC = 6;break;
					case -1 :	// 6よりも小さい
						rRetC = 5;break;
					default :
						rRetC = 5;break;
				}
				return rRetC;
			}catch(Exception e){
				throw e;
			}
		}

		/// <summary>
		/// EXEファイルからバージョン情報を拾う
		/// </summary>
		/// <param name="_ExeName">パスを含んだEXE名</param>
		/// <returns></returns>
		private string GetVersionFromExe(string _ExeName)
		{
			try{
				if (!File.Exists(_ExeName)){return "";}
				FileVersionInfo rVerInfo = FileVersionInfo.GetVersionInfo(_ExeName);
				return rVerInfo.FileVersion;
			}catch(Exception e){
				throw e;
			}
		}
	}
}
