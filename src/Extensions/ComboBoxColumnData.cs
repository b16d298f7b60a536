using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace Extensions
{
	/// <summary>
	/// ComboBoxのカラムに関するクラス
	/// </summary>
	public class ComboBoxColumnData
	{
		#region フィールド
		private int _ColumnCount;
		private int[] _Width;
		private Padding[] _Padding;
		private string[] _DisplayName;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ComboBoxColumnData()
		{
			ColumnCount = 0;
			// The ColumnCount setter returns early when the count is unchanged, so at zero it
			// never creates the arrays; they are created here instead.
			_Width = new int[0];
			_Padding = new Padding[0];
			_DisplayName = new string[0];
		}

		/// <summary>
		/// コンストラクタ：カラム数設定済み
		/// </summary>
		/// <param name="columnCount">カラムの数</param>
		public ComboBoxColumnData(int columnCount)
			: this()
		{
			// this() runs first, so the arrays exist before the setter resizes them.
			ColumnCount = columnCount;
		}
		#endregion
		#region プロパティ

		/// <summary>
		/// カラム数
		/// </summary>
		public int ColumnCount
		{
			// Resizing keeps entries up to the new count and fills new ones with 0, empty padding
			// or null. It builds new arrays, so array references read earlier stop tracking the
			// data.
			set
			{
				// 現在と設定値が同じなら無処理
				if (_ColumnCount == value)
					return;
				else
				{
					// カラム数設定
					_ColumnCount = value;

					// 各保持データのサイズ調整
					Array.Resize<int>(ref _Width, value);
					Array.Resize<Padding>(ref _Padding, value);
					Array.Resize<string>(ref _DisplayName, value);
				}
			}
			get
			{
				return _ColumnCount;
			}
		}

		/// <summary>
		/// 各カラムの幅
		/// </summary>
		public int[] Width
		{
			get
			{
				return _Width;
			}
		}

		/// <summary>
		/// 各カラムのパディング
		/// </summary>
		public Padding[] Padding
		{
			get
			{
				return _Padding;
			}
		}

		/// <summary>
		/// 各カラムの表示名
		/// </summary>
		public string[] DisplayName
		{
			get
			{
				return _DisplayName;
			}
		}

		/// <summary>
		/// データの指定した位置の表示値を返す
		/// </summary>
		/// <param name="item">短縮形リスト</param>
		/// <param name="index">カラムインデックス</param>
		/// <returns>短縮形リストの表示値</returns>
		public string DisplayValue(object item, int index)
		{
			// 表示名からプロパティ抽出
			PropertyInfo pi =
				item.GetType().GetProperty(
					DisplayName[index],
					BindingFlags.Instance | BindingFlags.Public);

			// 値を文字列化して返す（nullは空文字）
			return Convert.ToString(pi.GetValue(item, null));
		}

		/// <summary>
		/// データの指定した位置の表示値を返す
		/// </summary>
		/// <param name="item">短縮形リスト</param>
		/// <param name="name">カラム名</param>
		/// <returns>短縮形リストの表示値</returns>
		public string DisplayValue(object item, string name)
		{
			// 表示名からプロパティ抽出
			PropertyInfo pi =
				item.GetType().GetProperty(
					name,
					BindingFlags.Instance | BindingFlags.Public);

			// 値を文字列化して返す（nullは空文字）
			return Convert.ToString(pi.GetValue(item, null));
		}
		#endregion
	}
}
