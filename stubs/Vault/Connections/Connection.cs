// Stand-in for Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections.Connection of the Autodesk Vault SDK
// (no registry serves it): a logged-in session on one vault. Here the vault is a local folder (see VaultStore):
// the server is a directory that holds vault folders, the vault is one of its sub-directories.
using Autodesk.Connectivity.WebServicesTools;

namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections
{
	public class Connection
	{
		internal Connection(string server, string vault, string userName, string vaultFolder, AuthenticationFlags authenticationFlags)
		{
			Server = server;
			Vault = vault;
			UserName = userName;
			VaultFolder = vaultFolder;
			AuthenticationFlags = authenticationFlags;
			WebServiceManager = new WebServiceManager(vaultFolder);
		}

		/// <summary>The server name given at log-in.</summary>
		public string Server { get; private set; }

		/// <summary>The vault name given at log-in.</summary>
		public string Vault { get; private set; }

		/// <summary>The user that logged in.</summary>
		public string UserName { get; private set; }

		public AuthenticationFlags AuthenticationFlags { get; private set; }

		/// <summary>The services of the vault.</summary>
		public WebServiceManager WebServiceManager { get; private set; }

		/// <summary>The local folder that stands for the vault.</summary>
		internal string VaultFolder { get; private set; }
	}
}
