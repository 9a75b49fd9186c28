// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.CategoryService (no registry serves it):
// categories and their behaviors, kept in the vault folder's metadata file (VaultStore).
using System;
using System.Linq;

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

		/// <summary>The categories of an entity class ("FILE", "CUSTENT"...); this stand-in has no unregistered ones.</summary>
		public Cat[] GetCategoriesByEntityClassId(string entityClassId, bool bRegOnly)
		{
			return this.store.Categories(entityClassId);
		}
	}
}
