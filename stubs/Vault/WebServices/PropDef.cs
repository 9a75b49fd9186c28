// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropDef (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The definition of a vault property (kept in the vault folder's metadata file).</summary>
	public class PropDef
	{
		public long Id { get; set; }

		public string DispName { get; set; }

		public string SysName { get; set; }

		public DataType Typ { get; set; }

		public object DfltVal { get; set; }
	}
}
