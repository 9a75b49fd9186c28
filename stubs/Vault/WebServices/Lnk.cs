// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.Lnk (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A link from a folder or custom object to another entity.</summary>
	public class Lnk
	{
		public long Id { get; set; }

		public long ParentId { get; set; }

		public string ToEntClsId { get; set; }

		public long ToEntId { get; set; }

		public string Name { get; set; }
	}
}
