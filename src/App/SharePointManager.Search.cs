using System.Linq;
using Microsoft.SharePoint.Client.Search.Query;

namespace App
{
	internal sealed partial class SharePointClient
	{
		private sealed partial class WebPropertyClosure
		{
			/// <summary>Runs the site search for the next page of 500 rows from RowCount on; false when no row is left.</summary>
			internal bool FetchNextPage()
			{
				if (this.ResultTable != null && this.RowCount >= this.ResultTable.TotalRows)
				{
					return false;
				}
				KeywordQuery query = new KeywordQuery(this.Owner.Context);
				query.QueryText = this.Owner.WebLookupQuery;
				query.StartRow = this.RowCount;
				query.RowLimit = 500;
				query.TrimDuplicates = false;
				SearchExecutor executor = new SearchExecutor(this.Owner.Context);
				SearchResultHolder.PendingResults = executor.ExecuteQuery(query);
				this.Owner.Context.ExecuteQuery();
				this.ResultTable = SearchResultHolder.PendingResults.Value.FirstOrDefault();
				return this.ResultTable != null && this.ResultTable.RowCount > 0;
			}
		}
	}
}
