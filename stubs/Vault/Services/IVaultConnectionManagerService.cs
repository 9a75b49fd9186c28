// Stand-in for Autodesk.DataManagement.Client.Framework.Vault.Services.IVaultConnectionManagerService of the
// Autodesk Vault SDK (no registry serves it): logs in to a vault (here a local folder, see Library.ConnectionManager).
using System;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Results;

namespace Autodesk.DataManagement.Client.Framework.Vault.Services
{
	public interface IVaultConnectionManagerService
	{
		/// <summary>Logs in to the vault; the result holds the connection or the reasons it failed.</summary>
		LogInResult LogIn(string serverName, string vaultName, string userName, string password, AuthenticationFlags authFlags, Action<string> progressCallback);
	}
}
