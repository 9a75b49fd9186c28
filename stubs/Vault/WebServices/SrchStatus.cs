// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.SrchStatus (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>How many entities a search found in all.</summary>
	public class SrchStatus
	{
		public int TotalHits { get; set; }

		public string IndxStatus { get; set; }
	}
}
