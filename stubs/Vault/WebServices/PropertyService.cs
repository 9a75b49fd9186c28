// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropertyService (no registry serves it):
// property definitions, kept in the vault folder's metadata file (VaultStore).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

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

		/// <summary>The values of the given property definitions on the given entities ("FILE": file version ids, "CUSTENT": custom object ids).</summary>
		public PropInst[] GetProperties(string entityClassId, long[] entityIds, long[] propertyDefIds)
		{
			return this.store.Properties(entityClassId, entityIds, propertyDefIds);
		}

		/// <summary>The values of all property definitions of the entity class on the given entities.</summary>
		public PropInst[] GetPropertiesByEntityIds(string entityClassId, long[] entityIds)
		{
			return this.store.Properties(entityClassId, entityIds, null);
		}
	}
}
