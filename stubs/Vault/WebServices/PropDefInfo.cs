// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropDefInfo (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A property definition with its list values and constraints.</summary>
	public class PropDefInfo
	{
		public PropDef PropDef { get; set; }

		public object[] ListValArray { get; set; }

		public PropConstr[] PropConstrArray { get; set; }
	}
}
