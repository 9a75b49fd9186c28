/*
 * Holds one static SharePoint search ClientResult of result tables; null until assigned.
 */
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Client.Search.Query;

namespace App
{
    internal sealed class SearchResultHolder
    {
        internal static ClientResult<ResultTableCollection> PendingResults;
    }
}
