/*
 * Declares types only, with no logic: a struct pairing a flag word with a set of months, a COM
 * interface for an executable action with a path, description and arguments, and a contract for
 * running SQL commands over a connection, optionally inside a transaction.
 */
namespace App{
    internal struct MonthlyTriggerData{
        public uint Flags;
        public Microsoft.Win32.TaskScheduler.MonthsOfTheYear Months;
    }
    
    /// <summary>
    /// The ComImport and Guid attributes bind this interface to a native COM interface, whose
    /// methods are reached by slot position in declaration order, so reordering or inserting
    /// members would call the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    [System.Runtime.InteropServices.Guid("505E9E68-AF89-46B8-A30F-56162A83D537")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    internal interface IScheduledAction2 : IExecAction{
        string ExecutablePath{
            // The path crosses the COM boundary as a BSTR both ways, with the marshaler converting
            // it to and from a managed string.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Only a getter is declared, so the action type can be read but not set here.
        /// </summary>
        Microsoft.Win32.TaskScheduler.TaskActionType Type{
            get;
        }
        string Description{
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        string Arguments{
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    
    internal interface IDataAccess{
        System.Data.SqlClient.SqlConnection Connection{
            get;
            set;
        }
        int Timeout{
            get;
            set;
        }
        /// <summary>
        /// Default argument values are compiled into each call site: omitted arguments mean a text
        /// command with no parameters and no transaction.
        /// </summary>
        System.Data.DataTable ExecuteDataTable(string commandText, string tableName = "NewTable", System.Data.CommandType commandType = System.Data.CommandType.Text, System.Data.SqlClient.SqlParameter[] parameters = null, System.Data.SqlClient.SqlTransaction transaction = null);
        object ExecuteScalar(string commandText, object defaultValue = null, System.Data.CommandType commandType = System.Data.CommandType.Text, System.Data.SqlClient.SqlParameter[] parameters = null, System.Data.SqlClient.SqlTransaction transaction = null);
        int ExecuteNonQuery(string commandText, System.Data.CommandType commandType = System.Data.CommandType.Text, System.Data.SqlClient.SqlParameter[] parameters = null, System.Data.SqlClient.SqlTransaction transaction = null);
        void Open();
        void Close();
        /// <summary>
        /// Unlike the Execute methods, this takes every argument explicitly, with no defaults.
        /// </summary>
        System.Data.SqlClient.SqlCommand CreateCommand(string commandText, System.Data.CommandType commandType, System.Data.SqlClient.SqlParameter[] parameters, System.Data.SqlClient.SqlTransaction transaction);
    }
}
