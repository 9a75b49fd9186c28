// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.CheckoutFileOptions (no registry serves it).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>What a check-out locks.</summary>
	public enum CheckoutFileOptions
	{
		Master
	}
}
