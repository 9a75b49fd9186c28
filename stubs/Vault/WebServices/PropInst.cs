// Stand-in for Autodesk.Connectivity.WebServices.PropInst of the Autodesk Vault SDK (no registry serves it):
// the value of one property on one vault entity (file, folder, custom object), as the property service returns it.
namespace Autodesk.Connectivity.WebServices
{
	public class PropInst
	{
		/// <summary>The id of the entity the value belongs to.</summary>
		public long EntityId { get; set; }

		/// <summary>The id of the property definition.</summary>
		public long PropDefId { get; set; }

		/// <summary>The value (string, bool, DateTime or decimal/double), null when unset.</summary>
		public object Val { get; set; }

		/// <summary>The data type of the value.</summary>
		public DataType ValTyp { get; set; }
	}
}
