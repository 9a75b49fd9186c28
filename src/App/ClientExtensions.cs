/*
 * Reads rows from a query-list service for a given id and exposes them as tree nodes, GUIDs or a
 * name map. Each internal method calls a private reader that gives QueryListHelper.ReadRows a
 * delegate making the service call with the stored token, plus a message formatted around the id.
 * The two tray readers build their requests the same way, differing only in the table entry and
 * the embedded flag offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
	internal sealed class QueryListClient
	{
		string token;

		public QueryListClient(string token)
		{
			Token = token;
		}

		string Token
		{
			get { return token; }
			set { token = value; }
		}

		/// <summary>
		/// When predicate is null every row is returned; otherwise the filter is applied lazily as
		/// the result is enumerated.
		/// </summary>
		internal IEnumerable<ItemTreeNode> GetProjectRows(Guid sourceId, Predicate<ItemTreeNode> predicate = null)
		{
			var value = GetListRows(sourceId)
				.Select(x => new ItemTreeNode(x));

			if (predicate != null)
			{
				return value.Where(x => predicate(x));
			}

			return value;
		}

		/// <summary>
		/// new Guid throws a FormatException on enumeration if a field value is not in GUID format.
		/// </summary>
		internal IEnumerable<Guid> GetProjectIds(Guid sid)
		{
			return GetTrayRows(sid)
				.Select(x => QueryListHelper.GetFieldValue(x, ThirdStringTable.Third))
				.Select(x => new Guid(x));
		}

		/// <summary>
		/// ToDictionary throws ArgumentException if two rows share the same key field, and
		/// ArgumentNullException on a null key.
		/// </summary>
		internal Dictionary<string, string> GetProjectNameMap(Guid sid)
		{
			return GetTrayIdRows(sid).ToDictionary(
				 x => QueryListHelper.GetFieldValue(x, ThirdStringTable.Third),
				 x => QueryListHelper.GetFieldValue(x, ThirdStringTable.Second));
		}

		IEnumerable<FourProjectsAPI.QueryListService.QueryListResponseRowInfo> GetListRows(Guid sourceId)
		{
			var result = QueryListHelper.ReadRows(
				() => Sentinel019.Invoke(sourceId, Token),
				string.Format(EmbeddedStringReader.ReadString(280804), sourceId));

			return result;
		}

		IEnumerable<FourProjectsAPI.QueryListService.QueryListResponseRowInfo> GetTrayRows(Guid sid)
		{
			var result = QueryListHelper.ReadRows(
				() =>
				{
					var request = new FourProjectsAPI.QueryListService.QueryListRequestInfo();
					DefaultHolder1182.Apply(request, FourthStringTable.First);
					InstanceHolder81.Apply(request, sid);
					// Each flag is true when the embedded integer is nonzero.
					FlagSetterHolder.Apply(request, EmbeddedDataReader.ReadInt32(80888) != 0);
					SingletonHolder0424.Apply(request, EmbeddedDataReader.ReadInt32(80892) != 0);
					return InstanceHolder1087.Invoke(request, Token);
				},
				string.Format(EmbeddedStringReader.ReadString(280903), sid));

			return result;
		}

		IEnumerable<FourProjectsAPI.QueryListService.QueryListResponseRowInfo> GetTrayIdRows(Guid sid)
		{
			var result = QueryListHelper.ReadRows(
				() =>
				{
					var request = new FourProjectsAPI.QueryListService.QueryListRequestInfo();
					DefaultHolder1182.Apply(request, FourthStringTable.Second);
					InstanceHolder81.Apply(request, sid);
					FlagSetterHolder.Apply(request, EmbeddedDataReader.ReadInt32(80896) != 0);
					SingletonHolder0424.Apply(request, EmbeddedDataReader.ReadInt32(80900) != 0);
					return InstanceHolder1087.Invoke(request, Token);
				},
				string.Format(EmbeddedStringReader.ReadString(280903), sid));

			return result;
		}
	}
}
