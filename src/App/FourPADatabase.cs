using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.IO;

namespace App
{
    internal static class XmlExtensions
    {
        public static T FromXml<T>(this string value, bool validateRegistration = false, bool verbose = false)
        {
            try
            {
                if (value != null && value.IndexOf('<') < 0)
                {
                    if (!File.Exists(value)) return default(T);
                    value = File.ReadAllText(value);
                }
                if (validateRegistration)
                {
                    value = value.Validate().OutputString;
                }
                using (var buffer = new StringReader(value))
                {
                    return (T)new System.Xml.Serialization.XmlSerializer(typeof(T)).Deserialize(buffer);
                }
            }
            catch (Exception)
            {
                if (verbose) throw;
                return default(T);
            }
        }
        public static string ToXml<T>(this T objectToSerialise)
        {
            using (var buffer = new StringWriter())
            {
                new System.Xml.Serialization.XmlSerializer(typeof(T)).Serialize(buffer, objectToSerialise);
                return buffer.ToString();
            }
        }
        public static void SaveXml<T>(this T objectToSerialise, string filePath)
        {
            var xmlString = objectToSerialise.ToXml();
            if (xmlString.IsNullOrEmpty()) return;
            var directory = filePath.ParseDirectoryPath();
            if (!directory.IsNullOrWhiteSpace())
                Directory.CreateDirectory(directory);

            File.WriteAllText(filePath, xmlString);
        }
    }

    /// <summary>
    /// A helper for connecting to a Microsoft SQL Server and executing Transact-SQL statements.
    /// </summary>
    internal sealed class SqlDatabase : IDisposable
    {
        private bool isDisposed;
        private SqlConnection connection;
        private int timeout = 1200; //20 min

        /// <summary>
        /// Initializes a new instance of the <see cref="SqlDatabase" /> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        public SqlDatabase(string connectionString)
        {
            Connection = new SqlConnection(connectionString);
        }

        /// <summary>
        /// Gets or sets the connection.
        /// </summary>
        /// <value>The connection.</value>
        public SqlConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        /// <summary>
        /// Gets or sets the timeout.
        /// </summary>
        /// <value>The timeout.</value>
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose2(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected void Dispose2(bool disposing)
        {
            if (this.isDisposed == false && disposing)
            {
                this.OpenConnection();
                this.isDisposed = true;
            }
        }

        #endregion

        #region ExecuteDataTable

        /// <summary>
        /// Executes a SQL statement against the database and returns the result in a DataTable
        /// </summary>
        /// <param name="commandText">The SQL statement</param>
        /// <param name="newTableName">The name to assign to the new table</param>
        /// <param name="commandType">One of the CommandType values</param>
        /// <param name="commandParameters">The parameters</param>
        /// <param name="transaction">The transaction</param>
        /// <returns>A DataTable containing the query results</returns>
        public DataTable ExecuteDataTable(string commandText, string newTableName = "NewTable", CommandType commandType = CommandType.Text, IEnumerable<SqlParameter> commandParameters = null, SqlTransaction transaction = null)
        {
            using (SqlCommand command = CreateCommand(commandText, commandType, commandParameters, transaction))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                DataSet dataSet = new DataSet();
                int count = adapter.Fill(dataSet, newTableName);
                return dataSet.Tables[newTableName];
            }            
        }


        #endregion

        #region ExecuteScalar<T>

        /// <summary>
        /// Executes the sql.
        /// </summary>
        /// <param name="commandText">The command text.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="commandParameters">The command parameters.</param>
        /// <returns></returns>
        public T ExecuteScalar<T>(string commandText, T defaultReturnValue, CommandType commandType = CommandType.Text, IEnumerable<SqlParameter> commandParameters = null, SqlTransaction transaction = null)
        {
            using (SqlCommand command = CreateCommand(commandText, commandType, commandParameters, transaction))
            {
                var t = command.ExecuteScalar();
                if (t == null) t = DBNull.Value;
                return (T)(t == DBNull.Value ? (object)defaultReturnValue : t).ConvertTo(typeof(T));
            }
            
        }

        /// <summary>
        /// Executes the non query.
        /// </summary>
        /// <param name="commandText">The command text.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="commandParameters">The command parameters.</param>
        /// <returns></returns>
        public int ExecuteNonQuery(string commandText, CommandType commandType = CommandType.Text, IEnumerable<SqlParameter> commandParameters = null, SqlTransaction transaction = null)
        {
            using (SqlCommand command = CreateCommand(commandText, commandType, commandParameters, transaction))
            {
                return command.ExecuteNonQuery();
            }
        }
        #endregion

        /// <summary>
        /// Sets up a persist connection.
        /// </summary>
        public void CloseConnection()
        {
            if (Connection != null)
            {
                if (Connection.State == ConnectionState.Closed)
                {
                    Connection.Open();
                }
            }
        }

        /// <summary>
        /// Closes the persist connection.
        /// </summary>
        public void OpenConnection()
        {
            if (Connection != null)
            {
                if (Connection.State == ConnectionState.Open)
                {
                    Connection.Close();
                }
            }
        }

        /// <summary>
        /// Creates the command.
        /// </summary>
        /// <param name="commandText">The command text.</param>
        /// <param name="commandType">Type of the command.</param>
        /// <param name="commandParameters">The command parameters.</param>
        /// <returns></returns>
        public SqlCommand CreateCommand(string commandText, CommandType commandType, IEnumerable<SqlParameter> commandParameters, SqlTransaction transaction)
        {
            SqlCommand command = new SqlCommand(commandText, Connection);
            command.CommandType = commandType;
            command.CommandTimeout = Timeout;
            if (commandParameters != null) command.Parameters.AddRange(commandParameters.ToArray());
            if (transaction != null) command.Transaction = transaction;
            CloseConnection();
            return command;
        }

        /// <summary>
        /// Escapes a literal value, optionally wrapping it in quotes.
        /// </summary>
        public static string EscapeLiteral(string value, bool quote = true)
        {
            return string.Format(EmbeddedStringReader.ReadString(60348),
                value.Replace(EmbeddedStringReader.ReadString(60367), EmbeddedStringReader.ReadString(59903)),
                quote ? EmbeddedStringReader.ReadString(60367) : "");
        }

        /// <summary>
        /// Escapes each item of a delimited list, optionally wrapping every item, and joins them again.
        /// </summary>
        public static string FormatList(string list, bool quote = true)
        {
            string[] items = list.Split(new char[] { (char)EmbeddedDataReader.ReadInt32(37108) });
            for (int i = 0; i < items.Length; i++)
            {
                string escaped = items[i]
                    .Replace(EmbeddedStringReader.ReadString(47445), EmbeddedStringReader.ReadString(60370))
                    .Replace(EmbeddedStringReader.ReadString(47448), EmbeddedStringReader.ReadString(60375));
                string opening = quote ? EmbeddedStringReader.ReadString(47445) : "";
                string closing = quote ? EmbeddedStringReader.ReadString(47448) : "";
                items[i] = string.Format(EmbeddedStringReader.ReadString(59908), escaped, opening, closing);
            }
            return string.Join(EmbeddedStringReader.ReadString(1299), items);
        }
    }

    internal sealed class ProcessSettings
    {
        public string FileName { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
    }
}
