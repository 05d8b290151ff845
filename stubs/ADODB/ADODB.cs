// Stand-in replacement for Microsoft ADO (ADODB) over SQLite. It keeps ADO's names and the
// behaviour the program relies on, and hands storage and SQL to SQLite through Mono.Data.Sqlite.
// Only the members the program calls are here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Runtime.InteropServices;
using Mono.Data.Sqlite;

namespace ADODB
{
	/// <summary>
	/// Cursor types. A keyset cursor keeps the rows the query returned, with bookmarks, Find and
	/// updates.
	/// </summary>
	public enum CursorTypeEnum { adOpenKeyset = 1 }

	/// <summary>
	/// Lock types. Optimistic locking is ADO's immediate-update mode: every change is posted as it
	/// is made.
	/// </summary>
	public enum LockTypeEnum { adLockOptimistic = 3 }

	/// <summary>
	/// Direction of Find.
	/// </summary>
	public enum SearchDirectionEnum { adSearchForward = 1 }

	/// <summary>
	/// An open database: the SQLite file named by "Data Source=" in the connection string.
	/// </summary>
	public interface Connection
	{
		void Open(string ConnectionString, string UserID, string Password, int Options);
		void Close();
	}

	/// <summary>
	/// One column of the current record.
	/// </summary>
	public interface Field
	{
		string Name { get; }
		object Value { get; }
	}

	/// <summary>
	/// The columns of a recordset, by position or by name.
	/// </summary>
	public interface Fields
	{
		int Count { get; }
		Field this[object Index] { get; }
	}

	/// <summary>
	/// The rows of a query with a current record. BOF and EOF are both true when it is empty.
	/// </summary>
	public interface Recordset
	{
		void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType);
		void Close();
		Fields Fields { get; }
		object Bookmark { get; set; }
		bool BOF { get; }
		bool EOF { get; }
		void MoveFirst();
		void MoveNext();
		void Find(string Criteria, int SkipRecords, SearchDirectionEnum SearchDirection, object Start);
		void AddNew(object FieldList, object Values);
		void Update(object Fields, object Values);
		void Delete();
	}

	/// <summary>
	/// Connection to a SQLite file. The file must exist, as a Jet database must.
	/// </summary>
	public class ConnectionClass : Connection
	{
		internal SqliteConnection db;

		public void Open(string ConnectionString, string UserID, string Password, int Options)
		{
			DbConnectionStringBuilder given = new DbConnectionStringBuilder();
			given.ConnectionString = ConnectionString;
			SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
			sqlite.DataSource = (string)given["Data Source"];
			sqlite.FailIfMissing = true;
			db = new SqliteConnection(sqlite.ToString());
			db.Open();
		}

		public void Close()
		{
			db.Close();
			db = null;
		}
	}

	/// <summary>
	/// Keyset recordset over one table. Open reads the rows the SQL returns; AddNew, Update and
	/// Delete post to the table at once, finding the row by the table's primary key. After Delete
	/// the current record is the one that followed the deleted one.
	/// </summary>
	public class RecordsetClass : Recordset, Fields
	{
		private SqliteConnection db;
		private string table;
		private string[] names;
		private string[] columns;
		private Type[] types;
		private List<int> keys;
		private List<object[]> rows;
		private int pos;

		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType)
		{
			db = ((ConnectionClass)ActiveConnection).db;
			using (SqliteCommand cmd = new SqliteCommand((string)Source, db))
			using (SqliteDataReader reader = cmd.ExecuteReader(CommandBehavior.KeyInfo))
			{
				DataTable schema = reader.GetSchemaTable();
				int n = reader.FieldCount;
				names = new string[n];
				columns = new string[n];
				types = new Type[n];
				keys = new List<int>();
				for (int i = 0; i < n; i++)
				{
					DataRow col = schema.Rows[i];
					names[i] = reader.GetName(i);
					columns[i] = (string)col["BaseColumnName"];
					types[i] = (Type)col["DataType"];
					table = (string)col["BaseTableName"];
					if ((bool)col["IsKey"])
						keys.Add(i);
				}
				rows = new List<object[]>();
				while (reader.Read())
				{
					object[] row = new object[n];
					reader.GetValues(row);
					rows.Add(row);
				}
			}
			pos = 0;
		}

		public void Close()
		{
			rows = null;
			db = null;
		}

		public Fields Fields
		{
			get { return this; }
		}

		int Fields.Count
		{
			get { return names.Length; }
		}

		Field Fields.this[object Index]
		{
			get { return new FieldClass(this, Index is string ? Column(Index) : Convert.ToInt32(Index)); }
		}

		/// <summary>
		/// The current record itself serves as its bookmark.
		/// </summary>
		public object Bookmark
		{
			get { return Current(); }
			set { pos = rows.IndexOf((object[])value); }
		}

		public bool BOF
		{
			get { return rows.Count == 0; }
		}

		public bool EOF
		{
			get { return pos >= rows.Count; }
		}

		public void MoveFirst()
		{
			if (rows.Count == 0)
				throw NoCurrentRecord();
			pos = 0;
		}

		public void MoveNext()
		{
			Current();
			pos++;
		}

		/// <summary>
		/// Criteria of the form Column='value', compared as text without regard to case. The search
		/// starts SkipRecords after Start; with no match the recordset is left at EOF.
		/// </summary>
		public void Find(string Criteria, int SkipRecords, SearchDirectionEnum SearchDirection, object Start)
		{
			int eq = Criteria.IndexOf('=');
			int col = Column(Criteria.Substring(0, eq).Trim());
			string value = Criteria.Substring(eq + 1).Trim();
			value = value.Substring(1, value.Length - 2);
			for (pos = rows.IndexOf((object[])Start) + SkipRecords; pos < rows.Count; pos++)
			{
				if (string.Equals(Convert.ToString(rows[pos][col], CultureInfo.CurrentCulture), value, StringComparison.OrdinalIgnoreCase))
					return;
			}
		}

		/// <summary>
		/// Inserts a record with one field set and makes it current.
		/// </summary>
		public void AddNew(object FieldList, object Values)
		{
			int i = Column(FieldList);
			object[] row = new object[names.Length];
			for (int k = 0; k < row.Length; k++)
				row[k] = DBNull.Value;
			row[i] = ToColumnType(i, Values);
			Post("INSERT INTO " + table + " (" + columns[i] + ") VALUES (@v)", row[i], null);
			rows.Add(row);
			pos = rows.Count - 1;
		}

		/// <summary>
		/// Sets one field of the current record.
		/// </summary>
		public void Update(object Fields, object Values)
		{
			object[] row = Current();
			int i = Column(Fields);
			object value = ToColumnType(i, Values);
			Post("UPDATE " + table + " SET " + columns[i] + " = @v WHERE " + KeyCriteria(), value, row);
			row[i] = value;
		}

		public void Delete()
		{
			object[] row = Current();
			Post("DELETE FROM " + table + " WHERE " + KeyCriteria(), null, row);
			rows.RemoveAt(pos);
		}

		private object[] Current()
		{
			if (BOF || EOF)
				throw NoCurrentRecord();
			return rows[pos];
		}

		private static COMException NoCurrentRecord()
		{
			return new COMException("Either BOF or EOF is True, or the current record has been deleted. Requested operation requires a current record.", unchecked((int)0x800A0BCD));
		}

		private int Column(object name)
		{
			return Array.FindIndex(names, n => string.Equals(n, (string)name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Values arrive as display text, as the provider receives them from ADO: numbers are read
		/// in the current culture, as Jet reads them, and stored as the column's type. Null and
		/// DBNull store NULL.
		/// </summary>
		private object ToColumnType(int i, object value)
		{
			if (value == null || value is DBNull)
				return DBNull.Value;
			if (types[i] == typeof(string))
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			return Convert.ChangeType(Convert.ToDouble(value, CultureInfo.CurrentCulture), types[i], CultureInfo.InvariantCulture);
		}

		private string KeyCriteria()
		{
			List<string> parts = new List<string>();
			foreach (int k in keys)
				parts.Add(columns[k] + " = @k" + k);
			return string.Join(" AND ", parts.ToArray());
		}

		/// <summary>
		/// Runs sql with @v bound to value (unless value is null) and @kN to the key fields of row
		/// (unless row is null).
		/// </summary>
		private void Post(string sql, object value, object[] row)
		{
			using (SqliteCommand cmd = new SqliteCommand(sql, db))
			{
				if (value != null)
					cmd.Parameters.AddWithValue("@v", value);
				if (row != null)
				{
					foreach (int k in keys)
						cmd.Parameters.AddWithValue("@k" + k, row[k]);
				}
				cmd.ExecuteNonQuery();
			}
		}

		private class FieldClass : Field
		{
			private RecordsetClass rs;
			private int index;

			public FieldClass(RecordsetClass rs, int index)
			{
				this.rs = rs;
				this.index = index;
			}

			public string Name
			{
				get { return rs.names[index]; }
			}

			public object Value
			{
				get { return rs.Current()[index]; }
			}
		}
	}
}
