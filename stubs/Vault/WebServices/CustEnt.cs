// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.CustEnt (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A custom object (kept in the vault folder's metadata file).</summary>
	public class CustEnt
	{
		public long Id { get; set; }

		public string Name { get; set; }

		public string Num { get; set; }

		public long CustEntDefId { get; set; }

		public EntLfCyc LfCyc { get; set; }

		public CatInfo Cat { get; set; }
	}
}
