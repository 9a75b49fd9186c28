/*
 * Turns a JSON response whose data member holds either one folder object or an array of entries
 * into a list of Folder2 records. Folders stays null until LoadFolders runs. LoadFolders stores
 * the raw text and turns data into an array of dictionaries. It then maps each dictionary's fields
 * through HttpExtensions lookups, several of them under nested paths read from
 * EmbeddedStringReader. Each call with non-empty JSON replaces the previous Folders list.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Collections;
using System.Linq;

namespace App
{
	#region rootfolderclass
	/* json class */
	internal sealed class FolderListResponse2
	{
		private string rawJsonResponse;
		private List<Folder2> folders;
		public FolderListResponse2()
		{
		}
		public string RawJsonResponse
		{
			get
			{
				return this.rawJsonResponse;
			}
			set
			{
				this.rawJsonResponse = value;
			}
		}
		public List<Folder2> Folders
		{
			get
			{
				return this.folders;
			}
			set
			{
				this.folders = value;
			}
		}
		internal void LoadFolders(string json, string parentId)
		{
			// Null or empty input returns before anything is touched, so RawJsonResponse and
			// Folders keep their previous values, which are null on a fresh instance.
			if (string.IsNullOrEmpty(json))
			{
				return;
			}
			this.RawJsonResponse = json;
			// Because Folders starts as an empty list, a throw in deserialization or in a lookup
			// below leaves it empty rather than stale, while RawJsonResponse already holds the new
			// text.
			this.folders = new List<Folder2>();
			Dictionary<string, object> response = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(this.RawJsonResponse);
			Dictionary<string, object>[] items;
			// JavaScriptSerializer turns a JSON array into an ArrayList, so this test selects the
			// array case. The dictionary indexer throws KeyNotFoundException if the response has
			// no data key.
			if ((response["data"] as ArrayList) != null)
			{
				// Serializing the ArrayList and deserializing it again yields typed dictionaries.
				// Only entries whose type is folders are kept: data with two folders entries and
				// one items entry gives two folders.
				items = ( new JavaScriptSerializer().Deserialize<Dictionary<string, object>[]>(new JavaScriptSerializer().Serialize(response["data"])).Where<Dictionary<string, object>>((Dictionary<string, object> d) => HttpExtensions.GetValue<string>(d, "type") == "folders")).ToArray<Dictionary<string, object>>();
			}
			else
			{
				// A single data object is wrapped in a one-element array with no type filter, so
				// it becomes one Folder2 whatever its type.
				Dictionary<string, object> data = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(new JavaScriptSerializer().Serialize(response["data"]));
				Dictionary<string, object>[] Recommendation = new Dictionary<string, object>[1];
				Recommendation[0] = data;
				items = Recommendation;
			}
			// Every folder gets ProjectId from the parentId argument rather than from its own
			// JSON, and its child lists stay null.
			this.folders = ( from d in items
																								select new Folder2(){
																									// Each folder's raw JSON is its own entry serialized
																									// again, not a slice of the original text.
																									RawJsonResponse = new JavaScriptSerializer().Serialize(d),
																									Id = HttpExtensions.GetValue<string>(d, "id"),
																									Type = HttpExtensions.GetValue<string>(d, "type"),
																									Name = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(272088)), "name"),
																									SelfUrl = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(291657)), EmbeddedStringReader.ReadString(271747)),
																									DisplayName = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(272088)), "displayName"),
																									CreateTime = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(272088)), "createTime"),
																									CreateUserId = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(272088)), "createUserId"),
																									CreateUserName = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(272088)), "createUserName"),
																									ObjectCount = HttpExtensions.GetValue<int>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(272088)), "objectCount"),
																									ForgeType = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(291780)), "type"),
																									ParentFolderId = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(291821)), "id"),
																									AllowedTypes = HttpExtensions.GetValue<ArrayList>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(291872)), "allowedTypes"),
																									VisibleTypes = HttpExtensions.GetValue<ArrayList>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(291872)), "visibleTypes"),
																									ContentLink = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(d, EmbeddedStringReader.ReadString(291973)), EmbeddedStringReader.ReadString(271747)),
																									ProjectId = parentId
																								}).ToList<Folder2>();
		}
	}
	#endregion
}
