// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.Bhv (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>One behavior of a category (a lifecycle definition, a property definition...): its id is that object's id.</summary>
	public class Bhv
	{
		public long Id { get; set; }

		public string Name { get; set; }

		public string DisplayName { get; set; }
	}
}
