using System;
using System.Data;
using Extensions;

namespace RDPMan
{
	/// <summary>
	/// 起動時のパスワード。T_Admin の 'Admin' 行
	/// </summary>
	public class Login
	{
		private const string _Account = "Admin";
		private bool _NeedThePassword = false;
		private string _AdminUserName = "";
		private string _AdminPassword = "";

		/// <summary>
		/// 起動時にパスワードを要求するか
		/// </summary>
		public bool NeedThePassword
		{
			get{ return _NeedThePassword; }
			set{ _NeedThePassword = value; }
		}

		/// <summary>
		/// ユーザ名
		/// </summary>
		public string AdminUserName
		{
			get{ return _AdminUserName; }
			set{ _AdminUserName = value; }
		}

		/// <summary>
		/// パスワード
		/// </summary>
		public string AdminPassword
		{
			get{ return _AdminPassword; }
			set{ _AdminPassword = value; }
		}

		/// <summary>
		/// データベースから読み込む
		/// </summary>
		public void ReadFromDB()
		{
			DB objDB = new DB();
			DataTable rDT = objDB.SelectSQL("SELECT [NeedThePassword],[AdminUserName],[AdminPassword] FROM [T_Admin] WHERE [Account] = ?", new object[]{ _Account });
			DataRow rRow = rDT.Rows[0];
			_NeedThePassword = (rRow["NeedThePassword"] != DBNull.Value) && Convert.ToBoolean(rRow["NeedThePassword"]);
			_AdminUserName = rRow["AdminUserName"].ToString();
			_AdminPassword = rRow["AdminPassword"].ToString();
		}

		/// <summary>
		/// データベースに書き込む
		/// </summary>
		public void SetToDB()
		{
			DB objDB = new DB();
			objDB.ExecuteSQL("UPDATE [T_Admin] SET [NeedThePassword] = ?,[AdminUserName] = ?,[AdminPassword] = ? WHERE [Account] = ?", new object[]{ _NeedThePassword, _AdminUserName, _AdminPassword, _Account });
		}
	}
}
