// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.FileAssocLite (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>An association between a parent file version and a child file version.</summary>
	public class FileAssocLite
	{
		public long Id { get; set; }

		public long ParFileId { get; set; }

		public long CldFileId { get; set; }

		public AssociationType Typ { get; set; }

		public string Source { get; set; }

		public string RefId { get; set; }

		public string ExpectedVaultPath { get; set; }
	}
}
