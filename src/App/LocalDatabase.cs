/*
 * Wraps one SqlConnection to run commands that return tables, scalars or affected-row counts.
 * Every execute method builds its command through CreateCommand, which applies the timeout, the
 * parameters and an optional transaction, then opens the connection; the connection stays open
 * until Close or Dispose. The static ExecuteQuery uses a throwaway instance for each call, and the
 * quoting helpers only build SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace App
{
	internal sealed class SqlDatabase2 : IDataAccess, System.IDisposable
	{
		private bool _disposed;
		private SqlConnection _connection;
		private int _timeout;

		public SqlDatabase2(string connectionString)
		{
			Connection = new SqlConnection(connectionString);
			// The default command timeout comes from embedded data; ExecuteQuery overwrites it
			// with its own timeout argument.
			Timeout = EmbeddedDataReader.ReadInt32(71716);
		}

		public SqlConnection Connection
		{
			get
			{
				return _connection;
			}
			set
			{
				_connection = value;
			}
		}

		public int Timeout
		{
			get
			{
				return _timeout;
			}
			set
			{
				_timeout = value;
			}
		}

		public void Dispose()
		{
			Dispose3(EmbeddedDataReader.ReadInt32(71676) != 0);
			GC.SuppressFinalize(this);
		}

		protected void Dispose3(bool disposing)
		{
			// Since == binds tighter than &, closing needs disposing to be true and the disposed
			// flag to equal a stored value.
			if ((_disposed ? 1 : 0) == EmbeddedDataReader.ReadInt32(71680) & disposing)
			{
				Close();
				_disposed = EmbeddedDataReader.ReadInt32(71684) != 0;
			}
		}

		public DataTable ExecuteDataTable(string sql, string tableName = "NewTable", CommandType commandType = CommandType.Text, SqlParameter[] parameters = null, SqlTransaction transaction = null)
		{
			using (SqlCommand command = CreateCommand(sql, commandType, parameters, transaction))
			{
				using (SqlDataAdapter adapter = new SqlDataAdapter(command))
				{
					DataSet dataSet = new DataSet();
					adapter.Fill(dataSet, tableName);
					// Copy hands back a new table, detached from the local DataSet.
					return dataSet.Tables[tableName].Copy();
				}
			}
		}

		public object ExecuteScalar(string sql, object defaultValue = null, CommandType commandType = CommandType.Text, SqlParameter[] parameters = null, SqlTransaction transaction = null)
		{
			using (SqlCommand command = CreateCommand(sql, commandType, parameters, transaction))
			{
				// A null result (no rows) and a database NULL both end up as defaultValue; for
				// example, an empty result with defaultValue 0 returns 0.
				object result = command.ExecuteScalar() ?? DBNull.Value;
				return result != DBNull.Value ? result : defaultValue;
			}
		}

		public int ExecuteNonQuery(string sql, CommandType commandType = CommandType.Text, SqlParameter[] parameters = null, SqlTransaction transaction = null)
		{
			using (SqlCommand command = CreateCommand(sql, commandType, parameters, transaction))
			{
				return command.ExecuteNonQuery();
			}
		}

		public DateTime GetServerDateTime()
		{
			return Convert.ToDateTime(Convert.ToString(ExecuteScalar(EmbeddedStringReader.ReadString(267143), null, (CommandType)EmbeddedDataReader.ReadInt32(71688), null, Holder69.Transaction)));
		}

		public void Open()
		{
			if (Connection != null)
			{
				// Only a Closed connection is opened, so repeated calls through CreateCommand
				// reuse a connection that is already open.
				if (Connection.State == ConnectionState.Closed)
				{
					Connection.Open();
				}
			}
		}

		public void Close()
		{
			if (Connection != null)
			{
				if ((int)Connection.State == EmbeddedDataReader.ReadInt32(71692))
				{
					Connection.Close();
				}
			}
		}

		public SqlCommand CreateCommand(string sql, CommandType commandType, SqlParameter[] parameters, SqlTransaction transaction)
		{
			SqlCommand command = new SqlCommand(sql, Connection);
			command.CommandType = commandType;
			command.CommandTimeout = Timeout;
			if (parameters != null)
			{
				command.Parameters.AddRange(parameters);
			}
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			Open();
			return command;
		}

		public static T ExecuteQuery<T>(string connectionString, string sql, CommandType commandType = CommandType.Text, SqlParameter[] parameters = null, int timeout = 60)
		{
			using (SqlDatabase2 database = new SqlDatabase2(connectionString))
			{
				database.Timeout = timeout;
				object result;
				// T chooses the kind of result: int runs ExecuteNonQuery and returns the
				// affected-row count, DataTable fills a table, and any other type takes the first
				// column of the first row.
				if (typeof(T) == typeof(int))
				{
					result = database.ExecuteNonQuery(sql, commandType, parameters, Holder69.Transaction);
				}
				else if (typeof(T) == typeof(DataTable))
				{
					result = database.ExecuteDataTable(sql, EmbeddedStringReader.ReadString(267176), commandType, parameters, Holder69.Transaction);
				}
				else
				{
					result = database.ExecuteScalar(sql, null, commandType, parameters, Holder69.Transaction);
				}
				// A missing or NULL scalar gives default(T), and other results go through
				// Convert.ChangeType, so T = string with a scalar of 5 yields "5".
				return result == null ? default(T) : (T)Convert.ChangeType(result, typeof(T));
			}
		}

		public static string QuoteIdentifier(string identifier, bool quote = true)
		{
			string format = EmbeddedStringReader.ReadString(60348);
			// Each occurrence of the quote-mark string in the identifier is replaced before
			// wrapping; with quote false the mark is empty and only the replacement applies.
			string escaped = identifier.Replace(EmbeddedStringReader.ReadString(60367), EmbeddedStringReader.ReadString(59903));
			string quoteMark = quote ? EmbeddedStringReader.ReadString(60367) : "";
			return string.Format(format, escaped, quoteMark);
		}

		public static string QuoteList(string list, bool quote = true)
		{
			char[] separators = new char[EmbeddedDataReader.ReadInt32(71696)];
			separators[EmbeddedDataReader.ReadInt32(71700)] = (char)EmbeddedDataReader.ReadInt32(71704);
			// Each item split from the list has its opening and closing quote strings replaced and
			// is wrapped when quote is true, and then the items are rejoined.
			string[] items = list.Split(separators);
			int index = EmbeddedDataReader.ReadInt32(71708);
			while (index < items.Length)
			{
				string format = EmbeddedStringReader.ReadString(59908);
				string escaped = items[index].Replace(EmbeddedStringReader.ReadString(47445), EmbeddedStringReader.ReadString(60370)).Replace(EmbeddedStringReader.ReadString(47448), EmbeddedStringReader.ReadString(60375));
				string openQuote = quote ? EmbeddedStringReader.ReadString(47445) : "";
				string closeQuote = quote ? EmbeddedStringReader.ReadString(47448) : "";
				items[index] = string.Format(format, escaped, openQuote, closeQuote);
				index += EmbeddedDataReader.ReadInt32(71712);
			}
			return string.Join(EmbeddedStringReader.ReadString(1299), items);
		}
	}
}
