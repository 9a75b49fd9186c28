// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropertyService (no registry serves it):
// property definitions, kept in the vault folder's metadata file (VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	public class PropertyService
	{
		private readonly VaultStore store;

		internal PropertyService(VaultStore store)
		{
			this.store = store;
		}

		/// <summary>The definitions of the given ids (all of the entity class when null) that apply to the entity class ("FILE", "CUSTENT"...).</summary>
		public PropDefInfo[] GetPropertyDefinitionInfosByEntityClassId(string entityClassId, long[] propertyDefIds)
		{
			return this.store.PropertyDefinitionInfos(entityClassId, propertyDefIds);
		}
	}
}
