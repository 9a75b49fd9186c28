// Stand-in for Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties.PropertyDefinition of the
// Autodesk Vault SDK (no registry serves it): the framework's view of a vault property definition (PropDef).
using Autodesk.Connectivity.WebServices;

namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties
{
	public class PropertyDefinition
	{
		public PropertyDefinition(PropDef propDef)
		{
			Id = propDef.Id;
			DisplayName = propDef.DispName;
			SystemName = propDef.SysName;
			DataType = propDef.Typ;
		}

		public long Id { get; private set; }

		public string DisplayName { get; private set; }

		public string SystemName { get; private set; }

		public DataType DataType { get; private set; }
	}
}
