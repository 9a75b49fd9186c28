// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropWriteResults (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The results of writing properties into a file's content (this stand-in writes none).</summary>
	public class PropWriteResults
	{
	}
}
