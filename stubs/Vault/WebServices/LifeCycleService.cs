// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.LifeCycleService (no registry serves it):
// lifecycle definitions, kept in the vault folder's metadata file (VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	public class LifeCycleService
	{
		private readonly VaultStore store;

		internal LifeCycleService(VaultStore store)
		{
			this.store = store;
		}

		public LfCycDef[] GetAllLifeCycleDefinitions()
		{
			return this.store.LifeCycleDefinitions();
		}
	}
}
