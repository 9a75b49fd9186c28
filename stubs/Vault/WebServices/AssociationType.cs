// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.AssociationType (no registry serves it).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The kind of a file association.</summary>
	public enum AssociationType
	{
		None,
		Dependency,
		Attachment
	}
}
