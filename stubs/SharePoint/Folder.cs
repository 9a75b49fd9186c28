// Stand-in for SharePoint's client object model (Microsoft.SharePoint.Client, CSOM), which no registry serves:
// only the types that 360Sync names.
namespace Microsoft.SharePoint.Client
{
	/// <summary>A folder of a SharePoint site.</summary>
	public class Folder
	{
		public string Name { get; set; }

		public string ServerRelativeUrl { get; set; }
	}
}
