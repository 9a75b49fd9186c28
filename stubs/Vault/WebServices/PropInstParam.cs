// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropInstParam (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A property value to write: the property definition and its value.</summary>
	public class PropInstParam
	{
		public long PropDefId { get; set; }

		public object Val { get; set; }
	}
}
