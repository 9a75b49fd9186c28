// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.LfCycDef (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A lifecycle definition (kept in the vault folder's metadata file).</summary>
	public class LfCycDef
	{
		public long Id { get; set; }

		public string Name { get; set; }

		public string DispName { get; set; }

		public string SysName { get; set; }

		public LfCycState[] StateArray { get; set; }

		public LfCycTrans[] TransArray { get; set; }
	}
}
