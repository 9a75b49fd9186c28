// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropertySearchType (no registry serves it).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>Where a search condition looks.</summary>
	public enum PropertySearchType
	{
		SingleProperty,
		AllProperties,
		AllPropertiesAndContent
	}
}
