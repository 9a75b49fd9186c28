// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.FileArray (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The versions found for one file master.</summary>
	public class FileArray
	{
		public File[] Files { get; set; }
	}
}
