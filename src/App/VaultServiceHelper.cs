/*
 * Logs in to a vault through the client framework's connection manager and wraps a few web-service
 * data shapes in plain .NET values. LogIn returns the connection or throws with the collected
 * login errors; TryLogIn runs it, reports the outcome in a dialog when asked, and returns success
 * as a bool. The remaining helpers stand alone: they get a service manager from a connection
 * object, map property definition types and values to CLR types, test a file's checkout state, and
 * convert a date.
 */
namespace App
{
    using Autodesk.Connectivity.WebServices;
    using Autodesk.Connectivity.WebServicesTools;
    using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
    using Autodesk.DataManagement.Client.Framework.Vault.Services;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal static class VaultServiceHelper
    {
        public static Connection LogIn(string serverName, string vaultName, bool windowsAuthentication, string userName = null, string password = null)
        {
            IVaultConnectionManagerService connectionManager = Autodesk.DataManagement.Client.Framework.Vault.Library.ConnectionManager;
            string server = serverName;
            string vault = vaultName;
            string user = userName;
            // Missing credentials become empty strings, so the call also goes through with Windows
            // authentication and no user name.
            if (userName == null)
            {
                user = "";
            }
            string pwd = password;
            if (password == null)
            {
                pwd = "";
            }
            AuthenticationFlags openType = windowsAuthentication ? AuthenticationFlags.WindowsAuthentication : AuthenticationFlags.Standard;
            Autodesk.DataManagement.Client.Framework.Vault.Results.LogInResult logInResult = connectionManager.LogIn(server, vault, user, pwd, openType, null);
            if (!logInResult.Success)
            {
                // Builds one "Key: message" line for each login error and puts "Error" first, so a
                // single error reads "Error", a newline, then that error's line.
                List<string> list = Enumerable.ToList<string>(Enumerable.Select<KeyValuePair<Autodesk.DataManagement.Client.Framework.Vault.Results.LogInResult.LogInErrors, string>, string>(logInResult.ErrorMessages, error => string.Format("{0}: {1}", error.Key.ToString(), error.Value)));
                list.Insert(0, "Error");
                throw new ArgumentException(string.Join(Environment.NewLine, list));
            }
            return logInResult.Connection;
        }

        public static bool TryLogIn(string serverName, string vaultName, bool windowsAuthentication, string userName = null, string password = null, bool showMessages = true)
        {
            try
            {
                // Any exception from the login, including the joined error text, is caught below
                // and turned into a false result.
                Connection connection = VaultServiceHelper.LogIn(serverName, vaultName, windowsAuthentication, userName, password);
                if (showMessages)
                {
                    MessageDialogs2.ShowNotice(string.Format("Connected to vault {0}.", connection.Vault), "Vault Login");
                }
                return true;
            }
            catch (Exception exception)
            {
                if (showMessages)
                {
                    MessageDialogs2.ShowError(exception.Message, "Vault Login Error");
                }
                return false;
            }
        }

        public static WebServiceManager GetWebServiceManager(object connection)
        {
            try
            {
                // Dynamic dispatch calls CreateService on whatever object is passed; if it fails
                // for any reason, the original exception is replaced by a generic one.
                return ((dynamic)connection).CreateService();
            }
            catch
            {
                throw new Exception("Unable to get the web service manager.");
            }
        }

        /// <summary>
        /// Bool maps to bool, DateTime to DateTime and Numeric to decimal; every other data type
        /// falls back to string.
        /// </summary>
        public static Type GetPropertyType(PropDef med)
        {
            switch (med.Typ)
            {
                case DataType.Bool:
                    return typeof(bool);

                case DataType.DateTime:
                    return typeof(DateTime);

                case DataType.Numeric:
                    return typeof(decimal);
            }
            return typeof(string);
        }

        public static T GetPropertyValue<T>(PropInst pi)
        {
            // A missing instance or value gives an empty string for string and the default
            // otherwise, such as 0 or false.
            if ((pi == null) || (pi.Val == null))
            {
                if (typeof(T) == typeof(string))
                {
                    return (T)(object)string.Empty;
                }
                return default(T);
            }
            // This is an unboxing cast, so the stored type must match T exactly; a boxed double
            // read as decimal throws InvalidCastException.
            return (T) pi.Val;
        }

        public static bool IsCheckedOut(File file)
        {
            if (file != null)
            {
                // A file counts as checked out only when its checkout spec is non-empty; null is
                // treated as empty.
                return !string.IsNullOrEmpty(file.CkOutSpec ?? string.Empty);
            }
            return false;
        }

        public static DateTime ToLocalVaultTime(DateTime date)
        {
            // The date is converted to the system "UTC" zone, then passed through ToUniversalTime;
            // adding zero hours leaves it unchanged.
            DateTime vaultTime = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(date, "UTC");
            vaultTime = vaultTime.ToUniversalTime();
            return vaultTime.AddHours(0.0);
        }
    }
}
