// Stand-in for Viewpoint's FourProjectsAPI SDK: the query-list service, answering from the local project store (see Store.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FourProjectsAPI.QueryListService
{
	public class QueryListRequestInfo
	{
		/// <summary>The item type the list holds (e.g. Document).</summary>
		public string ListName { get; set; }
		public Guid ParentID { get; set; }
		public bool IncludeSubItems { get; set; }
		public bool IncludeDeleted { get; set; }
	}

	public class QueryListResponseFieldInfo
	{
		public string Name { get; set; }
		public string Value { get; set; }
	}

	public class QueryListResponseRowInfo
	{
		public QueryListResponseFieldInfo[] Field { get; set; }
	}

	public static class QueryList
	{
		/// <summary>The rows of the tree items (not documents) right under an item (all top items for an empty id).</summary>
		public static SdkResult GetChildren(Guid parentId, string token)
		{
			return SdkResult.Run(() =>
			{
				Store.RequireUser(token);
				string parent = Store.FindItemDirectory(parentId);
				if (parent == null)
					throw new ArgumentException(string.Format("The item {0} does not exist.", parentId));
				return Rows(TreeChildren(parent));
			});
		}

		/// <summary>The rows of the items of the requested type under an item.</summary>
		public static SdkResult Execute(QueryListRequestInfo request, string token)
		{
			return SdkResult.Run(() =>
			{
				Store.RequireUser(token);
				string parent = Store.FindItemDirectory(request.ParentID);
				if (parent == null || request.ParentID == Guid.Empty)
					throw new ArgumentException(string.Format("The item {0} does not exist.", request.ParentID));
				IEnumerable<string> items = request.IncludeSubItems
					? Directory.EnumerateDirectories(parent, "*", SearchOption.AllDirectories).Where(Store.IsItem)
					: Store.ChildItems(parent);
				items = items.Where(d => string.IsNullOrEmpty(request.ListName) || string.Equals(Store.ReadProperties(d).GetValue("Type"), request.ListName, StringComparison.OrdinalIgnoreCase));
				if (!request.IncludeDeleted)
					items = items.Where(d => !string.Equals(Store.ReadProperties(d).GetValue("Deleted"), "True", StringComparison.OrdinalIgnoreCase));
				return Rows(items);
			});
		}

		private static IEnumerable<string> TreeChildren(string directory)
		{
			return Store.ChildItems(directory).Where(d => !string.Equals(Store.ReadProperties(d).GetValue("Type"), "Document", StringComparison.OrdinalIgnoreCase));
		}

		private static SdkResult Rows(IEnumerable<string> directories)
		{
			QueryListResponseRowInfo[] rows = directories.Select(d =>
			{
				Dictionary<string, string> properties = Store.ReadProperties(d);
				return new QueryListResponseRowInfo
				{
					Field = new[]
					{
						new QueryListResponseFieldInfo { Name = "ID", Value = Path.GetFileName(d) },
						new QueryListResponseFieldInfo { Name = "Name", Value = properties.GetValue("Name") },
						new QueryListResponseFieldInfo { Name = "FullPath", Value = Store.FullPath(d) },
						new QueryListResponseFieldInfo { Name = "ItemType", Value = properties.GetValue("Type") },
						new QueryListResponseFieldInfo { Name = "HasChildren", Value = TreeChildren(d).Any().ToString() }
					}
				};
			}).ToArray();
			return new SdkResult { Succeeded = true, TotalCount = rows.Length, Result = new QueryListResult { Rows = rows } };
		}
	}
}
