// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.Folder (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A folder of the vault (a directory under the vault's local folder; "$" is that folder).</summary>
	public class Folder
	{
		public long Id { get; set; }

		public string Name { get; set; }

		public string FullName { get; set; }

		public long ParId { get; set; }

		public int NumClds { get; set; }

		public System.DateTime CreateDate { get; set; }

		public bool Cloaked { get; set; }
	}
}
