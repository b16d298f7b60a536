// Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb) and ADOX, which need Windows.
// Compiled in place of the framework's OleDb types on a machine without them, it keeps the
// Access database in an SQLite file through Mono.Data.Sqlite, with only the members that
// Extensions.DB, Login and RDP call. The given Jet SQL runs as written, but for IDENTITY(1,1)
// and MEMO in CREATE TABLE; values come back with Jet's types (INTEGER as Int32).
// The database password and engine type of the connection string are Jet's own: SQLite here
// has no such password, so the file is not encrypted and both are ignored.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public static class OleDbSchemaGuid
	{
		public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
	}

	public class OleDbConnection : IDisposable
	{
		private SqliteConnection _Con = null;
		private string _ConnectionString = "";

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			this.ConnectionString = connectionString;
		}

		public string ConnectionString
		{
			get{ return _ConnectionString; }
			set{ _ConnectionString = value; }
		}

		internal SqliteConnection Sqlite
		{
			get{ return _Con; }
		}

		/// <summary>
		/// The file that the connection string's Data Source names, its backslashes turned into
		/// this system's separator so that it is the file File.Exists sees under MONO_IOMAP.
		/// </summary>
		internal static string DataSource(string connectionString)
		{
			DbConnectionStringBuilder rBuilder = new DbConnectionStringBuilder();
			rBuilder.ConnectionString = connectionString;
			return rBuilder["Data Source"].ToString().Replace('\\', System.IO.Path.DirectorySeparatorChar);
		}

		public void Open()
		{
			_Con = new SqliteConnection("Data Source=" + DataSource(_ConnectionString));
			_Con.Open();
		}

		public void Close()
		{
			if (_Con != null){
				_Con.Close();
				_Con = null;
			}
		}

		public void Dispose()
		{
			this.Close();
		}

		public OleDbCommand CreateCommand()
		{
			return new OleDbCommand("", this);
		}

		public OleDbTransaction BeginTransaction()
		{
			return new OleDbTransaction(_Con.BeginTransaction());
		}

		/// <summary>
		/// The user tables, the table name in column 2 as Jet gives it.
		/// </summary>
		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			OleDbCommand rCmd = new OleDbCommand("SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'", this);
			DataTable rDT = new DataTable();
			new OleDbDataAdapter(rCmd).Fill(rDT);
			return rDT;
		}
	}

	public class OleDbTransaction
	{
		internal SqliteTransaction Sqlite;

		internal OleDbTransaction(SqliteTransaction transaction)
		{
			Sqlite = transaction;
		}

		public void Commit()
		{
			Sqlite.Commit();
		}

		public void Rollback()
		{
			Sqlite.Rollback();
		}
	}

	public class OleDbParameterCollection
	{
		private SqliteParameterCollection _Parameters;

		internal OleDbParameterCollection(SqliteParameterCollection parameters)
		{
			_Parameters = parameters;
		}

		/// <summary>
		/// As in OLE DB, the name is not used: the values fill the ? marks in order.
		/// </summary>
		public void AddWithValue(string name, object value)
		{
			SqliteParameter rParameter = new SqliteParameter();
			rParameter.Value = value;
			_Parameters.Add(rParameter);
		}
	}

	public class OleDbCommand : IDisposable
	{
		private OleDbConnection _Con;
		private OleDbTransaction _Trn;
		private SqliteCommand _Cmd = new SqliteCommand();

		public OleDbCommand(string commandText, OleDbConnection connection)
			: this(commandText, connection, null)
		{
		}

		public OleDbCommand(string commandText, OleDbConnection connection, OleDbTransaction transaction)
		{
			_Con = connection;
			_Trn = transaction;
			this.CommandText = commandText;
		}

		public string CommandText { get; set; }

		public int CommandTimeout
		{
			get{ return _Cmd.CommandTimeout; }
			set{ _Cmd.CommandTimeout = value; }
		}

		public OleDbParameterCollection Parameters
		{
			get{ return new OleDbParameterCollection(_Cmd.Parameters); }
		}

		/// <summary>
		/// The SQLite command for the Jet SQL: a counter column becomes SQLite's own, and MEMO
		/// becomes TEXT so that a memo keeps text affinity.
		/// </summary>
		internal SqliteCommand Prepare()
		{
			string rSQL = this.CommandText;
			if (rSQL.TrimStart().StartsWith("CREATE TABLE", StringComparison.OrdinalIgnoreCase)){
				rSQL = rSQL.Replace("IDENTITY(1,1) PRIMARY KEY", "INTEGER PRIMARY KEY AUTOINCREMENT");
				rSQL = Regex.Replace(rSQL, @"\bMEMO\b", "TEXT");
			}
			_Cmd.CommandText = rSQL;
			_Cmd.Connection = _Con.Sqlite;
			_Cmd.Transaction = (_Trn == null) ? null : _Trn.Sqlite;
			return _Cmd;
		}

		/// <summary>
		/// Jet gives INTEGER and counters as Int32, where SQLite gives Int64.
		/// </summary>
		internal static object JetValue(object value)
		{
			if (value is long){
				return Convert.ToInt32(value);
			}
			return value;
		}

		public int ExecuteNonQuery()
		{
			return this.Prepare().ExecuteNonQuery();
		}

		public object ExecuteScalar()
		{
			return JetValue(this.Prepare().ExecuteScalar());
		}

		public void Dispose()
		{
			_Cmd.Dispose();
		}
	}

	public class OleDbDataAdapter : IDisposable
	{
		private OleDbCommand _Cmd;

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			_Cmd = selectCommand;
		}

		public int Fill(DataTable dataTable)
		{
			int rCount = 0;
			using (SqliteDataReader rReader = _Cmd.Prepare().ExecuteReader()){
				for (int i = 0; i < rReader.FieldCount; i++){
					Type rType = rReader.GetFieldType(i);
					dataTable.Columns.Add(rReader.GetName(i), rType == typeof(long) ? typeof(int) : rType);
				}
				while (rReader.Read()){
					DataRow rRow = dataTable.NewRow();
					for (int i = 0; i < rReader.FieldCount; i++){
						rRow[i] = OleDbCommand.JetValue(rReader.GetValue(i));
					}
					dataTable.Rows.Add(rRow);
					rCount++;
				}
			}
			return rCount;
		}

		public void Dispose()
		{
		}
	}
}

namespace ADOX
{
	public class CatalogClass
	{
		/// <summary>
		/// Makes the empty database file that the connection string's Data Source names.
		/// </summary>
		public object Create(string connectString)
		{
			Mono.Data.Sqlite.SqliteConnection.CreateFile(System.Data.OleDb.OleDbConnection.DataSource(connectString));
			return null;
		}
	}
}
