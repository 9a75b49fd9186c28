// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices (no registry serves it):
// only the types that 360Sync names.
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The definition of a vault property.</summary>
	public class PropDef
	{
		public long Id { get; set; }

		public string DispName { get; set; }

		public string SysName { get; set; }
	}
}
