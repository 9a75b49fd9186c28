// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.File (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>One version of a file in the vault (the vault is a local folder; a file there is its latest version).</summary>
	public class File
	{
		public long Id { get; set; }

		public long MasterId { get; set; }

		public string Name { get; set; }

		public int VerNum { get; set; }

		public string VerName { get; set; }

		public long FolderId { get; set; }

		public string Comm { get; set; }

		public System.DateTime CkInDate { get; set; }

		public System.DateTime CreateDate { get; set; }

		public System.DateTime ModDate { get; set; }

		public string CkOutSpec { get; set; }

		public string CkOutMach { get; set; }

		public long CkOutUserId { get; set; }

		public bool CheckedOut { get; set; }

		public long FileSize { get; set; }

		public bool Hidden { get; set; }

		public bool Cloaked { get; set; }

		public FileClassification FileClass { get; set; }

		public int MaxCkInVerNum { get; set; }

		public int Cksum { get; set; }
	}
}
