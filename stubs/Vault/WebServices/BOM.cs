// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.BOM (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A bill of materials checked in with a file (this stand-in keeps none).</summary>
	public class BOM
	{
	}
}
