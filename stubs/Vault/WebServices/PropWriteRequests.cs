// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropWriteRequests (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>Properties to write into a file's content.</summary>
	public class PropWriteRequests
	{
	}
}
