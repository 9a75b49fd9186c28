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

		/// <summary>A new custom object of the given definition.</summary>
		public CustEnt AddCustomEntity(long custEntDefId, string name)
		{
			var element = this.store.Add(new System.Xml.Linq.XElement("custEnt",
				new System.Xml.Linq.XAttribute("id", this.store.NextId()),
				new System.Xml.Linq.XAttribute("name", name ?? ""),
				new System.Xml.Linq.XAttribute("defId", custEntDefId)));
			this.store.Save();
			return this.store.ToCustEnt(element);
		}

		/// <summary>Renames a custom object.</summary>
		public CustEnt UpdateCustomEntity(long custEntId, string name)
		{
			var element = this.store.CustEntElement(custEntId);
			element.SetAttributeValue("name", name ?? "");
			this.store.Save();
			return this.store.ToCustEnt(element);
		}

		/// <summary>Assigns custom objects to categories (one category id per object id).</summary>
		public CustEnt[] UpdateCustomEntityCategories(long[] custEntIds, long[] catIds)
		{
			CustEnt[] result = custEntIds.Select((id, i) =>
			{
				if (this.store.ById("category", catIds[i]) == null)
				{
					throw new VaultServiceException(1000, "No category with id " + catIds[i] + " in the vault.");
				}
				var element = this.store.CustEntElement(id);
				element.SetAttributeValue("cat", catIds[i]);
				return this.store.ToCustEnt(element);
			}).ToArray();
			this.store.Save();
			return result;
		}

		/// <summary>Puts custom objects under lifecycle definitions, each in the given state of its definition.</summary>
		public CustEnt[] UpdateCustomEntityLifeCycleDefinitions(long[] custEntIds, long[] lfCycDefIds, long[] lfCycStateIds, string comment)
		{
			LfCycDef[] definitions = this.store.LifeCycleDefinitions();
			CustEnt[] result = custEntIds.Select((id, i) =>
			{
				LfCycDef definition = definitions.FirstOrDefault(d => d.Id == lfCycDefIds[i]);
				if (definition == null || !definition.StateArray.Any(s => s.Id == lfCycStateIds[i]))
				{
					throw new VaultServiceException(3100, "No lifecycle state " + lfCycStateIds[i] + " in lifecycle definition " + lfCycDefIds[i] + ".");
				}
				var element = this.store.CustEntElement(id);
				element.SetAttributeValue("lfcDef", lfCycDefIds[i]);
				element.SetAttributeValue("lfcState", lfCycStateIds[i]);
				return this.store.ToCustEnt(element);
			}).ToArray();
			this.store.Save();
			return result;
		}
	}
}
