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

		/// <summary>The values of the given properties on the given entities ("FILE": file version ids, "CUSTENT", "FLDR"), one per pair.</summary>
		public PropInst[] GetProperties(string entityClassId, long[] entityIds, long[] propertyDefIds)
		{
			PropDef[] defs = this.store.PropertyDefinitionInfos(entityClassId, propertyDefIds).Select(info => info.PropDef).ToArray();
			var result = new List<PropInst>();
			foreach (long entityId in entityIds)
			{
				string name;
				XElement entity = this.EntityElement(entityClassId, entityId, out name);
				foreach (PropDef def in defs)
				{
					result.Add(new PropInst { EntityId = entityId, PropDefId = def.Id, ValTyp = def.Typ, Val = Value(entity, name, def) });
				}
			}
			return result.ToArray();
		}

		/// <summary>The values of all properties of the entity class on the given entities.</summary>
		public PropInst[] GetPropertiesByEntityIds(string entityClassId, long[] entityIds)
		{
			return this.GetProperties(entityClassId, entityIds, null);
		}

		private XElement EntityElement(string entityClassId, long entityId, out string name)
		{
			XElement element;
			switch ((entityClassId ?? "").ToUpperInvariant())
			{
				case "FILE":
					element = this.store.Elements("file").FirstOrDefault(f => f.Elements("version").Any(v => (long)v.Attribute("id") == entityId));
					break;
				case "CUSTENT":
					element = this.store.ById("custEnt", entityId);
					break;
				case "FLDR":
					element = this.store.ById("folder", entityId);
					break;
				default:
					throw new VaultServiceException(1000, "Unknown entity class " + entityClassId + ".");
			}
			if (element == null)
			{
				throw new VaultServiceException(1000, "No " + entityClassId + " with id " + entityId + " in the vault.");
			}
			string path = (string)element.Attribute("path");
			name = path != null ? (path.Length == 0 ? "$" : path.Substring(path.LastIndexOf('/') + 1)) : (string)element.Attribute("name");
			return element;
		}

		/// <summary>The stored value; the system names Name/ClientFileName/Title give the entity's name, Number/Num its number.</summary>
		private static object Value(XElement entity, string name, PropDef def)
		{
			XElement prop = entity.Elements("prop").FirstOrDefault(p => (long)p.Attribute("def") == def.Id);
			if (prop != null)
			{
				return VaultStore.Parse(def.Typ, (string)prop.Attribute("val"));
			}
			if (def.SysName == "Name" || def.SysName == "ClientFileName" || def.SysName == "Title")
			{
				return name;
			}
			if (def.SysName == "Number" || def.SysName == "Num")
			{
				return (string)entity.Attribute("num") ?? name;
			}
			return null;
		}
	}
}
