namespace Extensions
{
	/// <summary>
	/// MultiColumnComboBox の項目。名前と値の組
	/// </summary>
	public class ColumnValue
	{
		private string _Name;
		private string _Value;

		public ColumnValue(string name, string value)
		{
			_Name = name;
			_Value = value;
		}

		/// <summary>
		/// 名前
		/// </summary>
		public string Name
		{
			get{ return _Name; }
		}

		/// <summary>
		/// 値
		/// </summary>
		public string Value
		{
			get{ return _Value; }
		}

		/// <summary>
		/// 閉じたコンボボックスに表示する文字列
		/// </summary>
		public string Display
		{
			get{ return _Name; }
		}
	}
}
