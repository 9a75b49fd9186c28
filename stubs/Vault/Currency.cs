// Stand-in for the Autodesk Vault SDK's Autodesk.DataManagement.Client.Framework.Vault (no registry serves it):
// only the types that 360Sync names.
namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities
{
	/// <summary>One version of a file in the vault.</summary>
	public class FileIteration
	{
	}
}
