// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.LifeCycleService (no registry serves it):
// lifecycle definitions, kept in the vault folder's metadata file (VaultStore).
using System.Linq;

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

		public LfCycDef[] GetLifeCycleDefinitionsByIds(long[] lfCycDefIds)
		{
			LfCycDef[] definitions = this.store.LifeCycleDefinitions();
			return lfCycDefIds.Select(id => definitions.FirstOrDefault(d => d.Id == id) ?? throw new VaultServiceException(3100, "No lifecycle definition with id " + id + " in the vault.")).ToArray();
		}
	}
}
