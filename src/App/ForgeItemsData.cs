/*
 * Turns a JSON response string into a list of FileEntry records. ParseItems deserializes the text,
 * reads the value under ForgeAPI.ResultKey, and turns it into an array of dictionaries whether it
 * holds a list or a single object. Entries whose "type" equals ForgeAPI.ItemTypeKey are then
 * mapped field by field into FileEntry, with most values read from their nested "attributes"
 * object. The raw response and the result list are kept on the instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    internal sealed class

        FolderListResponse3
    {
        public FolderListResponse3()
        { }
        public string RawJsonResponse { get; set; }
        public List<FileEntry> Items { get; set; }

        internal void ParseItems(string response)
        {
            // Null or empty input returns at once, leaving RawJsonResponse and Items as they were,
            // which is null on a new instance.
            if (string.IsNullOrEmpty(response))
                return;

            RawJsonResponse = response;
            Items = new List<FileEntry>();

            var dict = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<Dictionary<string, object>>(response);
            Dictionary<string, object>[] array;
            // JavaScriptSerializer yields an ArrayList for a JSON array, so this test tells a list
            // result apart from a single object.
            if (HttpExtensions.GetValue<object>(dict, ForgeAPI.ResultKey) as ArrayList != null)
            {
                // Serializing the value back to JSON and deserializing it as a typed array turns
                // the loosely typed ArrayList into dictionaries that the filter below can read.
                array = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<Dictionary<string, object>[]>(
                    new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(HttpExtensions.GetValue<object>(dict, ForgeAPI.ResultKey)));
            }
            else
            {
                var item = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<Dictionary<string, object>>(
                    new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(HttpExtensions.GetValue<object>(dict, ForgeAPI.ResultKey)));

                // A lone object is wrapped in a one-element array, so both shapes go through the
                // same mapping below.
                array = new Dictionary<string, object>[] { item };
            }

            // Entries of any other type are dropped. For example, a result of three entries with
            // one match gives a one-item list.
            Items = array
                .Where(s => HttpExtensions.GetValue<string>(s, "type") == ForgeAPI.ItemTypeKey)
                .Select(o =>
                {
                    FileEntry item = new FileEntry();

                    var attributes = HttpExtensions.ToDictionaryAtPath(o, "attributes");

                    item.RawJsonResponse = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(o);

                    item.DisplayName = HttpExtensions.GetValue<string>(attributes, "displayName");
                    item.Id = HttpExtensions.GetValue<string>(o, "id");
                    item.Type = HttpExtensions.GetValue<string>(o, "type");
                    // A null string gives DateTime.MinValue, and text that Convert.ToDateTime
                    // can't parse throws FormatException, which stops the whole parse.
                    item.CreateTime = Convert.ToDateTime(HttpExtensions.GetValue<string>(attributes, "createTime"));
                    item.CreateUserName = HttpExtensions.GetValue<string>(attributes, "createUserName");
                    item.CreateUserId = HttpExtensions.GetValue<string>(attributes, "createUserId");
                    item.LastModifiedTime = Convert.ToDateTime(HttpExtensions.GetValue<string>(attributes, "lastModifiedTime"));
                    item.LastModifiedUserId = HttpExtensions.GetValue<string>(attributes, "lastModifiedUserId");
                    item.LastModifiedUserName = HttpExtensions.GetValue<string>(attributes, "lastModifiedUserName");
                    item.ParentFolderId = HttpExtensions.GetValue<string>(attributes, "parentFolderId");
                    item.FileType = HttpExtensions.GetValue<string>(attributes, "fileType");
                    item.ParentType = HttpExtensions.GetValue<string>(attributes, "parentType");
                    item.ParentFolderUrl = HttpExtensions.GetValue<string>(attributes, "parentFolderUrl");
                    item.RelatedVersionsUrl = HttpExtensions.GetValue<string>(attributes, "relatedVersionsUrl");
                    item.SelfUrl = HttpExtensions.GetValue<string>(attributes, "selfUrl");
                    item.ForgeType = HttpExtensions.GetValue<string>(o, "forgeType");

                    return item;
                }).ToList();
        }
    }
}
