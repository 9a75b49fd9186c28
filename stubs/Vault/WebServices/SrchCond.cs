// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.SrchCond (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>One search condition.</summary>
	public class SrchCond
	{
		public long PropDefId { get; set; }

		public PropertySearchType PropTyp { get; set; }

		public long SrchOper { get; set; }

		public SearchRuleType SrchRule { get; set; }

		public string SrchTxt { get; set; }
	}
}
