// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.PropConstrTyp (no registry serves it).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The kind of a property constraint.</summary>
	public enum PropConstrTyp
	{
		None,
		CaseSensitivity,
		EnforceListOfValues,
		MaximumDateTime,
		MaximumLength,
		MaximumValue,
		MinimumDateTime,
		MinimumLength,
		MinimumValue,
		RequiresValue
	}
}
