// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.CustomEntityService (no registry serves it):
// custom objects, kept in the vault folder's metadata file (VaultStore).
using System.Linq;

namespace Autodesk.Connectivity.WebServices
{
	public class CustomEntityService
	{
		private readonly VaultStore store;

		internal CustomEntityService(VaultStore store)
		{
			this.store = store;
		}

		public CustEnt[] GetCustomEntitiesByIds(long[] customEntityIds)
		{
			return customEntityIds.Select(id => this.store.ToCustEnt(this.store.CustEntElement(id))).ToArray();
		}

		/// <summary>The whole result at once: the bookmark comes back empty and the status counts all hits.</summary>
		public CustEnt[] FindCustomEntitiesBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, ref string bookmark, out SrchStatus searchstatus)
		{
			CustEnt[] found = this.store.FindCustomEntities(conditions, sortConditions);
			bookmark = "";
			searchstatus = new SrchStatus { TotalHits = found.Length, IndxStatus = "IndexingComplete" };
			return found;
		}

		/// <summary>Writes property values on custom objects (one PropInstParamArray per id).</summary>
		public CustEnt[] UpdateCustomEntityProperties(long[] customEntityIds, PropInstParamArray[] propInstParamArrays)
		{
			CustEnt[] result = customEntityIds.Select((id, i) =>
			{
				var element = this.store.CustEntElement(id);
				this.store.SetProperties(element, propInstParamArrays[i]);
				return this.store.ToCustEnt(element);
			}).ToArray();
			this.store.Save();
			return result;
		}

		public CustEnt[] UpdateCustomEntityLifeCycleStates(long[] customEntityIds, long[] toStateIds, string comment)
		{
			return this.store.SetLifeCycleStates(customEntityIds, toStateIds);
		}
	}
}
