// Stand-in for Autodesk.Connectivity.WebServices.CatInfo of the Autodesk Vault SDK (no registry serves it):
// the category an entity (e.g. a custom object) is assigned to.
namespace Autodesk.Connectivity.WebServices
{
	public class CatInfo
	{
		/// <summary>The id of the category.</summary>
		public long CatId { get; set; }

		/// <summary>The display name of the category.</summary>
		public string CatName { get; set; }
	}
}
