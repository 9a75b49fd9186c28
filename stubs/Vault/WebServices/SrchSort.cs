// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.SrchSort (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>One sort order of a search.</summary>
	public class SrchSort
	{
		public long PropDefId { get; set; }

		public bool SortAsc { get; set; }
	}
}
