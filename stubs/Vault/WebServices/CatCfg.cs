// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.CatCfg (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A category with the behaviors asked for.</summary>
	public class CatCfg
	{
		public long Id { get; set; }

		public string Name { get; set; }

		public BhvCfg[] BhvCfgArray { get; set; }
	}
}
