// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.EntLfCyc (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The lifecycle an entity is in, and its state.</summary>
	public class EntLfCyc
	{
		public long LfCycDefId { get; set; }

		public long LfCycStateId { get; set; }
	}
}
