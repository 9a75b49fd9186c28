// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.FolderArray (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The folders found for one parent folder.</summary>
	public class FolderArray
	{
		public Folder[] Folders { get; set; }
	}
}
