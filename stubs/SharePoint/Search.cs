// Stand-in for SharePoint's client object model (Microsoft.SharePoint.Client, CSOM), which no registry serves:
// only the types that 360Sync names.
namespace Microsoft.SharePoint.Client.Search.Query
{
	/// <summary>A keyword search of the site.</summary>
	public class KeywordQuery
	{
		public string QueryText { get; set; }
	}
}
