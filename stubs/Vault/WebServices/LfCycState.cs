// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.LfCycState (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A state of a lifecycle definition.</summary>
	public class LfCycState
	{
		public long Id { get; set; }

		public long LfCycDefId { get; set; }

		public string Name { get; set; }

		public string DispName { get; set; }

		public string SysName { get; set; }

		public bool IsDflt { get; set; }

		public bool ReleasedState { get; set; }

		public bool ObsoleteState { get; set; }

		public int DispOrder { get; set; }
	}
}
