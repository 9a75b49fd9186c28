// Stand-in for Autodesk.Connectivity.WebServices.Cat of the Autodesk Vault SDK (no registry serves it):
// a category, as kept in the vault folder's XML file and returned by the category service.
namespace Autodesk.Connectivity.WebServices
{
	public class Cat
	{
		public long Id { get; set; }

		/// <summary>The display name of the category.</summary>
		public string Name { get; set; }

		/// <summary>The system name of the category.</summary>
		public string SysName { get; set; }
	}
}
