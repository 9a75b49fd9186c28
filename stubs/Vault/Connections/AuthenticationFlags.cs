// Stand-in for Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections.AuthenticationFlags
// of the Autodesk Vault SDK (no registry serves it): how a log-in is authenticated.
namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections
{
	[System.Flags]
	public enum AuthenticationFlags
	{
		/// <summary>Vault account: user name and password checked against the vault's users.</summary>
		Standard = 0,

		/// <summary>Windows account: the current Windows (here: OS) user.</summary>
		WindowsAuthentication = 1,

		ReadOnly = 2
	}
}
