// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.FileAssocParam (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>An association to keep on a file checked in.</summary>
	public class FileAssocParam
	{
		public long CldFileId { get; set; }

		public string RefId { get; set; }

		public string Source { get; set; }

		public AssociationType Typ { get; set; }

		public string ExpectedVaultPath { get; set; }
	}
}
