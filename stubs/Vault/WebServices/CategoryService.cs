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

		/// <summary>The categories that apply to the entity class ("FILE", "CUSTENT"...): those whose entClasses list names it, or that list none.</summary>
		public Cat[] GetCategoriesByEntityClassId(string entityClassId, bool bUseCache)
		{
			return this.store.Elements("category")
				.Where(c => c.Attribute("entClasses") == null || ((string)c.Attribute("entClasses")).Split(' ', ',').Contains(entityClassId, StringComparer.OrdinalIgnoreCase))
				.Select(c => new Cat { Id = (long)c.Attribute("id"), Name = (string)c.Attribute("name"), SysName = (string)c.Attribute("sysName") ?? (string)c.Attribute("name") })
				.ToArray();
		}
	}
}
