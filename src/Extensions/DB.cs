/*
 * Wraps an Access (.mdb) database reached through the Jet OLE DB provider. The constructor picks a
 * per-user folder, builds the connection string, creates the database file through ADOX if it is
 * absent, and adds the T_RDP and T_Admin tables if they are missing. Query methods open a fresh
 * connection for each call and close it afterwards, unless a transaction is active; then they all
 * share the connection that BeginTransaction opened. Trn is the switch for this, so every
 * BeginTransaction must end in CommitTransaction or RollbackTransaction or the connection stays
 * open. DBName and Path are backed by static fields, so all instances share them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using ADOX;

namespace Extensions
{
	//******************************************
	//
	// DATABASEクラス
	//
	// [使用イメージ]
	// DB	DB = new DB();
	// DataTable	rDT;
	// try{
	//     DB.BeginTransaction();
	//     // 各種処理
	//     rDT = DB.SelectSQL(SQL文);
	//     DB.ExecuteSQL(SQL文);
	//     DB.SelectSQL(SQL文);
	//
	//     DB.CommitTransaction();
	// }catch(Exception e){
	//     // エラー処理
	//     DB.RollbackTransaction();
	// }finally{
	//     // 共通終了処理
	//     DB.Dispose();
	//     DB = null;
	// }
	//
	//******************************************
	public class DB
	{
		/// <summary>
		/// デフォルトのデータベース名
		/// </summary>
		private static string _DBName = @"RDPMan.mdb";
		/// <summary>
		/// デフォルトのパス
		/// </summary>
		private static string _Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\RDPMan";

		/// <summary>
		/// コネクション情報
		/// </summary>
		private OleDbConnection _Con = null;

		/// <summary>
		/// コネクション文字
		/// </summary>
		private string _ConStr = "";

		/// <summary>
		/// トランザクション情報
		/// </summary>
		private OleDbTransaction _Trn = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DB()
		{
			try{
				// Version 6 and later take the LocalAppDataLow folder, earlier systems take
				// LocalApplicationData; either way the RDPMan subfolder is created first so the
				// database file can be written into it.
				if (Environment.OSVersion.Version.Major < 6){
					// XP
					if (!System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\RDPMan")){
						System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\RDPMan");
					}
					_Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\RDPMan";
				}else{
					// V6
					if (!System.IO.Directory.Exists(CSCreateLowIntegrityProcess.KnownFolder.LocalAppDataLow + @"\RDPMan")){
						System.IO.Directory.CreateDirectory(CSCreateLowIntegrityProcess.KnownFolder.LocalAppDataLow + @"\RDPMan");
					}
					_Path = CSCreateLowIntegrityProcess.KnownFolder.LocalAppDataLow + @"\RDPMan";
				}

				// ConStr has to be built after Path and DBName are set, since GetConnectionString
				// reads both.
				this.DBName = _DBName;
				this.Path = _Path;
				this.ConStr = this.GetConnectionString();

				// The order matters: CheckMDB creates the file when it is missing, and only then
				// can CheckTheTable open it to look for the tables.
				if (this.CheckMDB()){
					if (!this.CheckTheTable()){
						throw new Exception(@"コネクションエラー");
					}
				}else{
					throw new Exception(@"コネクションエラー");
				}
			}catch(Exception e){
				throw e;
			}
		}

		/// <summary>
		/// Backed by a static field, so a value set here applies to every DB instance and also to
		/// later constructors, which assign it back to itself.
		/// </summary>
		public string DBName
		{
			get{
				return _DBName;
			}
			set{
				_DBName = value;
			}
		}
		/// <summary>
		/// Backed by a static field shared by all instances; each constructor overwrites it with
		/// the per-user folder.
		/// </summary>
		public string Path
		{
			get{
				return _Path;
			}
			set{
				_Path = value;
			}
		}

		public OleDbConnection Con
		{
			get{
				return _Con;
			}
			set{
				this._Con = value;
			}
		}
		public string ConStr
		{
			get{
				return this._ConStr;
			}
			set{
				this._ConStr = value;
			}
		}
		/// <summary>
		/// Non-null only between BeginTransaction and CommitTransaction or RollbackTransaction;
		/// OpenConnection and CloseConnection test it to decide whether to keep the current
		/// connection.
		/// </summary>
		public OleDbTransaction Trn
		{
			get{
				return this._Trn;
			}
			set{
				this._Trn = value;
			}
		}

		/// <summary>
		/// データベースの存在チェック
		/// </summary>
		/// <returns></returns>
		public bool CheckMDB()
		{
			try{
				// Path and DBName are joined with a backslash, the same way as the Data Source in
				// GetConnectionString.
				string rStr = this.Path + "\\" + DBName;
				if (System.IO.File.Exists(rStr)){
					return true;
				}
				// MakeMDB either returns true or throws, so a missing file ends in either a new
				// empty database or an exception.
				if (this.MakeMDB()){
					return true;
				}
				return false;
			}catch(Exception e){
				throw e;
			}
		}

		/// <summary>
		/// データベースを作成する
		/// </summary>
		/// <returns></returns>
		public bool MakeMDB()
		{
			try{
				ADOX.CatalogClass rCatalog = new ADOX.CatalogClass();
				// Catalog.Create builds the file named by the Data Source of the connection string
				// with the same provider options, so ConStr must already be set.
				rCatalog.Create(this.ConStr);
				rCatalog = null;
				return true;
			}catch(Exception e){
				throw e;
			}
		}

		/// <summary>
		/// テーブルの存在チェック
		/// </summary>
		/// <returns></returns>
		public bool CheckTheTable()
		{
			try{
				DataTable		rDT;
				Boolean			rExistRDP = false;
				Boolean			rExistAdmin = false;
				this.Con = new OleDbConnection(this.ConStr);
				this.Con.Open();
				// The restriction array filters on catalog, schema, table name and table type;
				// only type TABLE is kept, leaving out views and system tables, and item 2 of each
				// row is the table name, compared case-sensitively below.
				rDT = this.Con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[]{null, null, null, "TABLE"});
				for (int i = 0; i<rDT.Rows.Count; i++){
					if (rDT.Rows[i].ItemArray[2].ToString() == "T_RDP"){
						rExistRDP = true;
					}
					if (rDT.Rows[i].ItemArray[2].ToString() == "T_Admin"){
						rExistAdmin = true;
					}
				}
				OleDbCommand	rCom;
				// Each table is created only when absent, so existing data is kept; the brackets
				// allow the spaces inside column names.
				if (!rExistRDP){
					rCom = this.Con.CreateCommand();
					rCom.CommandText = "CREATE TABLE [T_RDP] ([ID] IDENTITY(1,1) PRIMARY KEY,[RDPName] VARCHAR(255),[screen mode id] INTEGER DEFAULT 1,[desktopwidth] INTEGER,[desktopheight] INTEGER,[session bpp] INTEGER DEFAULT 16,[winposstr] VARCHAR(255),[full address] VARCHAR(255),[compression] INTEGER DEFAULT 1,[keyboardhook] INTEGER DEFAULT 2,[audiomode] INTEGER DEFAULT 0,[redirectprinters] INTEGER DEFAULT 0,[redirectcomports] INTEGER DEFAULT 0,[redirectsmartcards] INTEGER DEFAULT 0,[displayconnectionbar] INTEGER DEFAULT 1,[autoreconnection enabled] INTEGER DEFAULT 1,[username] VARCHAR(255),[alternate shell] VARCHAR(255),[shell working directory] VARCHAR(255),[disable wallpaper] INTEGER DEFAULT 0,[disable full window drag] INTEGER DEFAULT 0,[disable menu anims] INTEGER DEFAULT 0,[disable themes] INTEGER DEFAULT 0,[disable cursor setting] INTEGER DEFAULT 0,[bitmapcachepersistenable] INTEGER DEFAULT 1,[domain] VARCHAR(255),[redirectdrives] INTEGER DEFAULT 0,[password 51] MEMO,[password] MEMO,[redirectclipboard] INTEGER DEFAULT 1,[redirectposdevices] INTEGER DEFAULT 0,[drivestoredirect] VARCHAR(255) DEFAULT '*',[authentication level] INTEGER DEFAULT 0,[prompt for credentials] INTEGER DEFAULT 0,[negotiate security layer] INTEGER DEFAULT 1,[remoteapplicationmode] INTEGER DEFAULT 0,[allow desktop composition] INTEGER DEFAULT 1,[allow font smoothing] INTEGER DEFAULT 1,[gatewayhostname] VARCHAR(255),[gatewayusagemethod] INTEGER DEFAULT 0,[gatewaycredentialssource] INTEGER DEFAULT 4,[gatewayprofileusagemethod] INTEGER DEFAULT 1,[promptcredentialonce] INTEGER DEFAULT 1,[checked] BIT DEFAULT 0)";
					rCom.ExecuteNonQuery();
				}
				if (!rExistAdmin){
					rCom = this.Con.CreateCommand();
					rCom.CommandText = "CREATE TABLE [T_Admin] ([ID] IDENTITY(1,1) PRIMARY KEY,[Account] VARCHAR(255),[NeedThePassword] BIT DEFAULT 0,[AdminUserName] VARCHAR(255) DEFAULT '',[AdminPassword] VARCHAR(255) DEFAULT '')";
					rCom.ExecuteNonQuery();
					// A newly created T_Admin gets exactly one row: Account 'Admin' with
					// NeedThePassword off and an empty user name and password.
					rCom.CommandText = "INSERT INTO [T_Admin] ([NeedThePassword],[Account],[AdminUserName],[AdminPassword]) VALUES (0,'Admin','','')";
					rCom.ExecuteNonQuery();
				}
				// This connection was opened directly rather than through OpenConnection, so it is
				// closed here; on failure CloseConnection closes it, because no transaction is
				// active during construction.
				this.Con.Close();
				this.Con = null;
				return true;
			}catch(Exception e){
				this.CloseConnection();
				throw e;
			}
		}

		/// <summary>
		/// OLEDBデータベースに対し接続要求を行う
		/// </summary>
		/// <param name="_Dsn">DSN名</param>
		public void Connect(string _Dsn)
		{
			try{
				// データベース接続
				if(this.Con == null){this.Con = new OleDbConnection();}
				// Uses the given data source without the password and engine options of ConStr,
				// and reuses the connection object if one is already held.
				string rConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+_Dsn;
				this.Con.ConnectionString = rConnectionString;
				this.Con.Open();
			}catch(Exception e){
				throw e;
			}
		}

		public void Connect(string _Dsn,int timeout)
		{
			try{
				// データベース接続
				if(this.Con == null){this.Con = new OleDbConnection();}
				string rConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+_Dsn;
				// A negative timeout keeps the provider's default; for example, 30 appends
				// ';Connect Timeout=30'.
				if (timeout > -1){
					rConnectionString = rConnectionString + ";Connect Timeout=" + timeout.ToString();
				}
				this.Con.ConnectionString = rConnectionString;
				this.Con.Open();
			}catch(Exception e){
				throw e;
			}
		}

		//接続解除
		public void Disconnect()
		{
			try{
				if(_Con != null){
				}
			}catch(Exception e){
				throw e;
			}
		}

		~DB()
		{
			this.Disconnect();
		}


		/// <summary>
		/// SQLを実行する
		/// </summary>
		/// <param name="_SQL"></param>
		public void ExecuteSQL(string _SQL)
		{
			try{
				// Outside a transaction each call opens its own connection and closes it at the
				// end; inside one every call runs on the transaction's connection.
				this.OpenConnection();
				OleDbCommand rCmd = new OleDbCommand(_SQL, this.Con, this.Trn);
				rCmd.ExecuteNonQuery();
				rCmd.Dispose();
				this.CloseConnection();
			}catch(Exception e){
				this.CloseConnection();
				throw e;
			}
		}

		/// <summary>
		/// SQLを実行し、結果をDataTableで返す
		/// </summary>
		/// <param name="_SQL"></param>
		/// <returns></returns>
		public DataTable SelectSQL(string _SQL)
		{
			DataTable rDT = new DataTable();
			try{
				this.OpenConnection();
				OleDbCommand rCmd = new OleDbCommand(_SQL, this.Con, this.Trn);
				OleDbDataAdapter	rAdapter = new OleDbDataAdapter(rCmd);
				// Fill reads every row into the DataTable before the connection closes, so the
				// result stays usable afterwards.
				rAdapter.Fill(rDT);
				rAdapter.Dispose();
				rCmd.Dispose();
				this.CloseConnection();
			}catch(Exception e){
				this.CloseConnection();
				throw e;
			}
			return rDT;
		}
		public DataTable SelectSQL(string _SQL,int timeout)
		{
			DataTable rDT = new DataTable();
			try{
				this.OpenConnection();
				OleDbCommand rCmd = new OleDbCommand(_SQL, this.Con, this._Trn);
				// Only a non-negative value is applied; -1 leaves the command's default timeout.
				if (timeout > -1){
					rCmd.CommandTimeout = timeout;
				}
				OleDbDataAdapter	rAdapter = new OleDbDataAdapter(rCmd);
				rAdapter.Fill(rDT);
				rAdapter.Dispose();
				rCmd.Dispose();
				this.CloseConnection();
			}catch(Exception e){
				this.CloseConnection();
				throw e;
			}
			return rDT;
		}

		/// <summary>
		/// ? に値を順に入れてSQLを実行し、件数を返す
		/// </summary>
		/// <param name="_SQL"></param>
		/// <param name="_Values">? に入れる値</param>
		/// <returns></returns>
		public int ExecuteSQL(string _SQL, object[] _Values)
		{
			try{
				OleDbCommand rCmd = this.OpenCommand(_SQL, _Values);
				// ExecuteNonQuery returns the number of rows affected, for example 2 when an
				// UPDATE matches two rows.
				int rCnt = rCmd.ExecuteNonQuery();
				rCmd.Dispose();
				this.CloseConnection();
				return rCnt;
			}catch(Exception e){
				this.CloseConnection();
				throw e;
			}
		}

		/// <summary>
		/// ? に値を順に入れてSQLを実行し、結果をDataTableで返す
		/// </summary>
		/// <param name="_SQL"></param>
		/// <param name="_Values">? に入れる値</param>
		/// <returns></returns>
		public DataTable SelectSQL(string _SQL, object[] _Values)
		{
			DataTable rDT = new DataTable();
			try{
				OleDbCommand rCmd = this.OpenCommand(_SQL, _Values);
				OleDbDataAdapter	rAdapter = new OleDbDataAdapter(rCmd);
				rAdapter.Fill(rDT);
				rAdapter.Dispose();
				rCmd.Dispose();
				this.CloseConnection();
			}catch(Exception e){
				this.CloseConnection();
				throw e;
			}
			return rDT;
		}

		/// <summary>
		/// コネクションを開き、? に値を順に入れたコマンドを返す
		/// </summary>
		private OleDbCommand OpenCommand(string _SQL, object[] _Values)
		{
			this.OpenConnection();
			OleDbCommand rCmd = new OleDbCommand(_SQL, this.Con, this.Trn);
			// OLE DB binds ? markers by position, not by name, so values must follow the order of
			// the markers: for 'UPDATE [T_RDP] SET [RDPName]=? WHERE [ID]=?' pass {name, id}.
			// _Values must not be null; an empty array adds no parameters.
			foreach (object rValue in _Values){
				rCmd.Parameters.AddWithValue("?", rValue);
			}
			return rCmd;
		}

		/// <summary>
		/// トランザクション中でなければ新しいコネクションを開く
		/// </summary>
		private void OpenConnection()
		{
			// During a transaction the connection from BeginTransaction is reused; otherwise a new
			// connection is opened and replaces whatever Con held.
			if (this.Trn == null){
				this.Con = new OleDbConnection(this.ConStr);
				this.Con.Open();
			}
		}

		/// <summary>
		/// トランザクション中でなければコネクションを閉じる
		/// </summary>
		private void CloseConnection()
		{
			// The null check makes a second call harmless, for example when a catch block runs
			// after the connection was already closed.
			if (this.Trn == null && this.Con != null){
				this.Con.Close();
				this.Con = null;
			}
		}

		/// <summary>
		/// SQLを実行し、最大値をint型で返す
		/// </summary>
		/// <param name="_SQL"></param>
		/// <returns></returns>
		public int SelectMAXSQL(string _SQL)
		{
			try{
				this.OpenConnection();
				OleDbCommand rCmd = new OleDbCommand(_SQL, this.Con, this.Trn);
				// A NULL MAX from an empty table comes back as DBNull and gives 0.
				object rResult = rCmd.ExecuteScalar();
				// The cast needs the scalar to be a boxed Int32, as returned by MAX over an
				// IDENTITY or INTEGER column.
				int rMaxID = (rResult == DBNull.Value) ? 0 : (int)rResult;
				rCmd.Dispose();
				this.CloseConnection();
				return rMaxID;
			}catch(Exception e){
				this.CloseConnection();
				throw e;
			}
		}

		/// <summary>
		/// トランザクション開始
		/// </summary>
		public void BeginTransaction()
		{
			try{
				//トランザクション開始
				this.OpenConnection();
				// With Trn still null, OpenConnection opens a fresh connection, which stays open
				// until the transaction is committed or rolled back.
				this._Trn = this.Con.BeginTransaction();
			}catch(Exception e){
				throw e;
			}
		}

		/// <summary>
		/// トランザクションコミット
		/// </summary>
		public void CommitTransaction()
		{
			try{
				// トランザクションコミット
				if(this._Trn != null){this.Trn.Commit();}
			}catch(Exception e){
				throw e;
			}finally{
				// トランザクションクリア
				this._Trn =null;
				this.CloseConnection();
			}
		}

		/// <summary>
		/// トランザクションロールバック
		/// </summary>
		public void RollbackTransaction()
		{
			try{
				// トランザクションロールバック
				if(_Trn != null){this._Trn.Rollback();}
			}catch(Exception e){
				throw e;
			}finally{
				// トランザクションクリア
				this._Trn =null;
				this.CloseConnection();
			}
		}

		public string GetConnectionString()
		{
			// Rebuilds ConStr from the current Path and DBName and stores it, so later calls use
			// that file; Engine Type=5 selects the Jet 4.0 format for files created through ADOX.
			this._ConStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.Path + @"\" + this.DBName + @";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;Jet OLEDB:Engine Type=5";
			return this._ConStr;
		}
		public string GetConnectionStringTemp()
		{
			// Works like GetConnectionString but points at a sibling file named Temp_ plus DBName,
			// for example Temp_RDPMan.mdb, and overwrites ConStr too, so later calls use that file
			// until GetConnectionString runs again.
			this._ConStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.Path + @"\Temp_" + this.DBName + @";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;Jet OLEDB:Engine Type=5";
			return this._ConStr;
		}
	}
}
