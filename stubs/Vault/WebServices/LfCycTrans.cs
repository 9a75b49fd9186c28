// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.LfCycTrans (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A transition between two states of a lifecycle definition.</summary>
	public class LfCycTrans
	{
		public long Id { get; set; }

		public long FromId { get; set; }

		public long ToId { get; set; }
	}
}
