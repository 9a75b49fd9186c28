// Stand-in for Autodesk.Connectivity.WebServices.EntLfCyc of the Autodesk Vault SDK (no registry serves it):
// the lifecycle definition and state an entity is in.
namespace Autodesk.Connectivity.WebServices
{
	public class EntLfCyc
	{
		/// <summary>The id of the lifecycle definition.</summary>
		public long LfCycDefId { get; set; }

		/// <summary>The id of the current lifecycle state.</summary>
		public long LfCycStateId { get; set; }

		/// <summary>The display name of the current lifecycle state.</summary>
		public string LfCycStateName { get; set; }
	}
}
