// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.FileAssociationTypeEnum (no registry serves it).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>Which associations to follow.</summary>
	public enum FileAssociationTypeEnum
	{
		None,
		Dependency,
		Attachment,
		All
	}
}
