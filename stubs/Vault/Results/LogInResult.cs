// Stand-in for Autodesk.DataManagement.Client.Framework.Vault.Results.LogInResult of the Autodesk Vault SDK
// (no registry serves it): the outcome of a log-in: the connection, or the errors with their messages.
using System.Collections.Generic;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Autodesk.DataManagement.Client.Framework.Vault.Results
{
	public class LogInResult
	{
		public LogInResult(Connection connection)
		{
			Connection = connection;
			ErrorMessages = new Dictionary<LogInErrors, string>();
		}

		public LogInResult(LogInErrors error, string message)
		{
			ErrorMessages = new Dictionary<LogInErrors, string> { { error, message } };
		}

		/// <summary>True when the log-in succeeded and <see cref="Connection"/> is set.</summary>
		public bool Success
		{
			get { return Connection != null && ErrorMessages.Count == 0; }
		}

		public Connection Connection { get; private set; }

		public IDictionary<LogInErrors, string> ErrorMessages { get; private set; }

		public enum LogInErrors
		{
			ServerNotFound,
			VaultNotFound,
			InvalidUserNameOrPassword,
			UnknownError
		}
	}
}
