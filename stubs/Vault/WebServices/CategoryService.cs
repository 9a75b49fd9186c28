// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.CategoryService (no registry serves it):
// categories and their behaviors, kept in the vault folder's metadata file (VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	public class CategoryService
	{
		private readonly VaultStore store;

		internal CategoryService(VaultStore store)
		{
			this.store = store;
		}

		/// <summary>The category with the behaviors of the kinds named (e.g. "LifeCycle"); null when there is no such category.</summary>
		public CatCfg GetCategoryConfigurationById(long catId, string[] bhvNames)
		{
			return this.store.CategoryConfiguration(catId, bhvNames);
		}
	}
}
