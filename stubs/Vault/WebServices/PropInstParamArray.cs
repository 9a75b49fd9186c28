// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropInstParamArray (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The property values to write on one entity.</summary>
	public class PropInstParamArray
	{
		public PropInstParam[] Items { get; set; }
	}
}
