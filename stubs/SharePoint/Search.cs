// Stand-in for SharePoint's search client (Microsoft.SharePoint.Client.Search.Query: KeywordQuery, SearchExecutor,
// ResultTableCollection, ResultTable), which no registry serves. It searches the sites of the store: the host folder
// itself and each folder under its "sites" and "teams" folders; a site's template is read from a ".sptemplate" file
// there (else "STS"). A query is terms "Property:Value" (all must match) and words found in the title.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.SharePoint.Client.Search.Query
{
	/// <summary>A keyword search of the site.</summary>
	public class KeywordQuery : ClientObject
	{
		public KeywordQuery(ClientRuntimeContext context) : base(context)
		{
			RowLimit = 10;
		}

		public string QueryText { get; set; }

		public int StartRow { get; set; }

		public int RowLimit { get; set; }

		public bool TrimDuplicates { get; set; }

		internal override void Refresh()
		{
		}
	}

	/// <summary>Runs keyword queries; the result is there once ExecuteQuery has run.</summary>
	public class SearchExecutor : ClientObject
	{
		public SearchExecutor(ClientRuntimeContext context) : base(context)
		{
		}

		internal override void Refresh()
		{
		}

		public ClientResult<ResultTableCollection> ExecuteQuery(KeywordQuery query)
		{
			ClientResult<ResultTableCollection> result = new ClientResult<ResultTableCollection>();
			string queryText = query.QueryText ?? "";
			int startRow = query.StartRow;
			int rowLimit = query.RowLimit;
			Context.AddAction(() =>
			{
				List<IDictionary<string, object>> matches = Sites().Where(row => Matches(row, queryText)).ToList();
				ResultTable table = new ResultTable(matches.Skip(startRow).Take(rowLimit).ToList(), matches.Count);
				result.Value = new ResultTableCollection(new[] { table });
			});
			return result;
		}

		private IEnumerable<IDictionary<string, object>> Sites()
		{
			string host = Context.HostFolder;
			if (!Directory.Exists(host))
				yield break;
			Uri baseUri = new Uri(Context.Url);
			List<string> folders = new List<string> { host };
			foreach (string collection in new[] { "sites", "teams" })
			{
				string path = Path.Combine(host, collection);
				if (Directory.Exists(path))
					folders.AddRange(Directory.GetDirectories(path).OrderBy(d => d, StringComparer.OrdinalIgnoreCase));
			}
			foreach (string folder in folders)
			{
				string relative = Context.ToServerRelativeUrl(folder);
				string templateFile = Path.Combine(folder, ".sptemplate");
				string template = System.IO.File.Exists(templateFile) ? System.IO.File.ReadAllText(templateFile).Trim() : "STS";
				long size = new DirectoryInfo(folder).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
				Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
				row["Title"] = Web.TitleOf(folder);
				row["Path"] = baseUri.Scheme + "://" + baseUri.Authority + (relative == "/" ? "" : relative);
				row["WebTemplate"] = template;
				row["Size"] = size;
				row["contentclass"] = "STS_Web";
				yield return row;
			}
		}

		private static bool Matches(IDictionary<string, object> row, string queryText)
		{
			foreach (string term in queryText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (string.Equals(term, "AND", StringComparison.Ordinal))
					continue;
				int colon = term.IndexOf(':');
				if (colon > 0)
				{
					object value;
					if (!row.TryGetValue(term.Substring(0, colon), out value)
						|| !string.Equals(Convert.ToString(value), term.Substring(colon + 1).Trim('"'), StringComparison.OrdinalIgnoreCase))
						return false;
				}
				else if (Convert.ToString(row["Title"]).IndexOf(term.Trim('"'), StringComparison.OrdinalIgnoreCase) < 0)
					return false;
			}
			return true;
		}
	}

	/// <summary>The tables a search returned.</summary>
	public class ResultTableCollection : IEnumerable<ResultTable>
	{
		private readonly List<ResultTable> tables;

		internal ResultTableCollection(IEnumerable<ResultTable> tables)
		{
			this.tables = tables.ToList();
		}

		public int Count
		{
			get { return tables.Count; }
		}

		public ResultTable this[int index]
		{
			get { return tables[index]; }
		}

		public IEnumerator<ResultTable> GetEnumerator()
		{
			return tables.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>One page of search results.</summary>
	public class ResultTable
	{
		internal ResultTable(List<IDictionary<string, object>> rows, int totalRows)
		{
			ResultRows = rows;
			RowCount = rows.Count;
			TotalRows = totalRows;
		}

		public IEnumerable<IDictionary<string, object>> ResultRows { get; private set; }

		public int RowCount { get; private set; }

		public int TotalRows { get; private set; }
	}
}
