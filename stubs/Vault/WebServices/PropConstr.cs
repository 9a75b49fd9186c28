// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropConstr (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A constraint on a property definition.</summary>
	public class PropConstr
	{
		public long PropDefId { get; set; }

		public PropConstrTyp PropConstrTyp { get; set; }

		public string Val { get; set; }
	}
}
