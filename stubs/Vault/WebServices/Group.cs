// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.Group (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A group of vault users (kept in the vault folder's metadata file).</summary>
	public class Group
	{
		public long Id { get; set; }

		public string Name { get; set; }

		public bool IsActive { get; set; }
	}
}
