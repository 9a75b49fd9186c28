// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.BhvCfg (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The behaviors of one kind (e.g. "LifeCycle") that a category has.</summary>
	public class BhvCfg
	{
		public string Name { get; set; }

		public Bhv[] BhvArray { get; set; }
	}
}
