// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.DataType (no registry serves it).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The type of a property's values.</summary>
	public enum DataType
	{
		String,
		Numeric,
		Bool,
		DateTime,
		Image
	}
}
