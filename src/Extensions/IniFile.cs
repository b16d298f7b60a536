using System;
using System.Collections.Generic;
using System.IO;

namespace Extensions
{
	/// <summary>
	/// INIファイル（[セクション] と キー=値 の行）の読み書き
	/// </summary>
	public class IniFile
	{
		private string _Path;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="path">INIファイルのパス</param>
		public IniFile(string path)
		{
			_Path = path;
		}

		/// <summary>
		/// 値を読み込む。ファイル、セクション、キーのどれかが無ければデフォルト値
		/// </summary>
		public string GetString(string section, string key, string defaultValue)
		{
			List<string> rLines = this.ReadLines();
			int rIndex = this.FindKey(rLines, section, key);
			if (rIndex < 0){
				return defaultValue;
			}
			return rLines[rIndex].Substring(rLines[rIndex].IndexOf('=') + 1).Trim();
		}

		/// <summary>
		/// 値を書き込む。ファイル、セクション、キーが無ければ作る
		/// </summary>
		public void WriteValue(string section, string key, string value)
		{
			List<string> rLines = this.ReadLines();
			int rIndex = this.FindKey(rLines, section, key);
			if (rIndex >= 0){
				rLines[rIndex] = key + "=" + value;
			}else{
				int rSection = rLines.FindIndex(l => l.Trim() == "[" + section + "]");
				if (rSection < 0){
					rLines.Add("[" + section + "]");
					rLines.Add(key + "=" + value);
				}else{
					rLines.Insert(rSection + 1, key + "=" + value);
				}
			}
			File.WriteAllLines(_Path, rLines.ToArray());
		}

		private List<string> ReadLines()
		{
			if (!File.Exists(_Path)){
				return new List<string>();
			}
			return new List<string>(File.ReadAllLines(_Path));
		}

		/// <summary>
		/// セクション内のキーの行番号。無ければ -1
		/// </summary>
		private int FindKey(List<string> lines, string section, string key)
		{
			bool rInSection = false;
			for (int i = 0; i < lines.Count; i++){
				string rLine = lines[i].Trim();
				if (rLine.StartsWith("[") && rLine.EndsWith("]")){
					rInSection = (rLine == "[" + section + "]");
				}else if (rInSection && rLine.IndexOf('=') > 0 && rLine.Substring(0, rLine.IndexOf('=')).Trim() == key){
					return i;
				}
			}
			return -1;
		}
	}
}
