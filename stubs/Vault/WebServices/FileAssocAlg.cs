// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.FileAssocAlg (no registry serves it).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>Which versions of associated files to return.</summary>
	public enum FileAssocAlg
	{
		Actual,
		LatestConsumable,
		LatestTip,
		ReleasedBiased
	}
}
