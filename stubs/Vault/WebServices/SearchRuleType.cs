// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.SearchRuleType (no registry serves it).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>How a search condition combines with the others.</summary>
	public enum SearchRuleType
	{
		May,
		Must,
		MustNot
	}
}
