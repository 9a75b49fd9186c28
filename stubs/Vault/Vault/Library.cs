// Stand-in for Autodesk.DataManagement.Client.Framework.Vault.Library of the Autodesk Vault SDK (no registry serves it):
// the entry point of the framework: its connection manager logs in to vaults that are local folders.
// A server name that is a rooted path is the directory holding the vault folders; any other server name is a
// sub-directory of $VAULT_SERVER_ROOT (default: <LocalApplicationData>/VaultServers). The vault is the sub-directory
// named like the vault. Users: when the vault's metadata file (.vault.xml) lists <user name=".." password=".."/>
// elements, a standard log-in must match one of them; otherwise any non-empty user name is let in.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Results;
using Autodesk.DataManagement.Client.Framework.Vault.Services;

namespace Autodesk.DataManagement.Client.Framework.Vault
{
	public static class Library
	{
		private static readonly IVaultConnectionManagerService connectionManager = new ConnectionManagerService();

		public static IVaultConnectionManagerService ConnectionManager
		{
			get { return connectionManager; }
		}

		private sealed class ConnectionManagerService : IVaultConnectionManagerService
		{
			public LogInResult LogIn(string serverName, string vaultName, string userName, string password, AuthenticationFlags authFlags, Action<string> progressCallback)
			{
				if (string.IsNullOrWhiteSpace(serverName))
				{
					return new LogInResult(LogInResult.LogInErrors.ServerNotFound, "No server name was given.");
				}
				string serverFolder = ServerFolder(serverName.Trim());
				if (!Directory.Exists(serverFolder))
				{
					return new LogInResult(LogInResult.LogInErrors.ServerNotFound, "The server " + serverName + " (" + serverFolder + ") was not found.");
				}
				string vaultFolder = string.IsNullOrWhiteSpace(vaultName) ? null : Path.Combine(serverFolder, vaultName.Trim());
				if (vaultFolder == null || !Directory.Exists(vaultFolder))
				{
					return new LogInResult(LogInResult.LogInErrors.VaultNotFound, "The vault " + vaultName + " was not found on the server " + serverName + ".");
				}
				if (progressCallback != null)
				{
					progressCallback("Logging in to " + vaultName);
				}
				string user = userName ?? "";
				if ((authFlags & AuthenticationFlags.WindowsAuthentication) != 0)
				{
					user = Environment.UserName;
				}
				else if (!IsValidUser(vaultFolder, user, password ?? ""))
				{
					return new LogInResult(LogInResult.LogInErrors.InvalidUserNameOrPassword, "The user name or the password is not valid.");
				}
				try
				{
					return new LogInResult(new Connection(serverName, vaultName, user, vaultFolder, authFlags));
				}
				catch (Exception ex)
				{
					return new LogInResult(LogInResult.LogInErrors.UnknownError, ex.Message);
				}
			}

			private static string ServerFolder(string serverName)
			{
				if (Path.IsPathRooted(serverName))
				{
					return serverName;
				}
				string root = Environment.GetEnvironmentVariable("VAULT_SERVER_ROOT");
				if (string.IsNullOrEmpty(root))
				{
					root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VaultServers");
				}
				return Path.Combine(root, serverName);
			}

			private static bool IsValidUser(string vaultFolder, string userName, string password)
			{
				if (userName.Length == 0)
				{
					return false;
				}
				string metaPath = Path.Combine(vaultFolder, VaultStore.MetaFileName);
				if (!System.IO.File.Exists(metaPath))
				{
					return true;
				}
				XElement[] users = XDocument.Load(metaPath).Root.Elements("user").ToArray();
				return users.Length == 0 || users.Any(u => string.Equals((string)u.Attribute("name"), userName, StringComparison.OrdinalIgnoreCase) && ((string)u.Attribute("password") ?? "") == password);
			}
		}
	}
}
