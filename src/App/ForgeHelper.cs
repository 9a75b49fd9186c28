/*
 * Turns a JSON hub-list response into Hub objects. HubListResponse.LoadHubs deserializes the text
 * with JavaScriptSerializer and reads one top-level value that may be an array or a single object.
 * It projects each entry into a Hub, pulling some fields from nested objects and mapping one type
 * string to a ForgeTypes value through ToForgeType. Every JSON key and numeric value comes from
 * the embedded readers rather than literals.
 */
using Talnelia.Bim360.Forge.Dto.ApiObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace App
{
    internal sealed class HubListResponse
    {
        string rawJsonResponse;
        List<Hub> hubs;

        public string RawJsonResponse { get => rawJsonResponse; set => rawJsonResponse = value; }
        public List<Hub> Hubs { get => hubs; set => hubs = value; }

        internal void LoadHubs(string json)
        {
            // Null or empty input returns at once, leaving RawJsonResponse and Hubs exactly as
            // they were.
            if (string.IsNullOrEmpty(json))
            {
                return;
            }
            RawJsonResponse = json;
            Hubs = new List<Hub>();

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The Dictionary indexer throws KeyNotFoundException if the top-level key is absent,
            // so a response without it fails here rather than yielding an empty list.
            Dictionary<string, object> jsonObj = serializer.Deserialize<Dictionary<string, object>>(RawJsonResponse);
            Dictionary<string, object>[] entityList;
            if (jsonObj[EmbeddedStringReader.ReadString(59059)] is ArrayList)
            {
                // The serializer returns nested arrays as ArrayList, so the value is serialized
                // and deserialized again to get typed dictionaries.
                entityList = serializer.Deserialize<Dictionary<string, object>[]>(serializer.Serialize(jsonObj[EmbeddedStringReader.ReadString(59059)])).ToArray();
            }
            else
            {
                // A single object is placed into a newly created array so the projection below
                // handles both response shapes the same way.
                var data = serializer.Deserialize<Dictionary<string, object>>(serializer.Serialize(jsonObj[EmbeddedStringReader.ReadString(59059)]));
                entityList = new Dictionary<string, object>[EmbeddedDataReader.ReadInt32(72860)];
                entityList[EmbeddedDataReader.ReadInt32(72864)] = data;
            }
            // Each hub keeps its own re-serialized JSON alongside the extracted fields. Name,
            // SelfUrl, ForgeType and ProjectsUrl are read from nested dictionaries located by
            // path. Projects is never set here.
            Hubs = entityList.Select(hubData => new Hub
            {
                RawJsonResponse = new JavaScriptSerializer().Serialize(hubData)

                ,
                Id = HttpExtensions.GetValue<string>(hubData, EmbeddedStringReader.ReadString(106927))

                ,
                Type = HttpExtensions.GetValue<string>(hubData, EmbeddedStringReader.ReadString(82932))

                ,
                Name = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(hubData, EmbeddedStringReader.ReadString(272088)), EmbeddedStringReader.ReadString(55324))

                ,
                SelfUrl = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(hubData, EmbeddedStringReader.ReadString(291657)), EmbeddedStringReader.ReadString(271747))

                ,
                ForgeType = ToForgeType(HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(hubData, EmbeddedStringReader.ReadString(291780)), EmbeddedStringReader.ReadString(82932)))

                ,
                ProjectsUrl = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(hubData, EmbeddedStringReader.ReadString(292046)), EmbeddedStringReader.ReadString(271747))
            }).ToList();
        }

        internal static ForgeTypes ToForgeType(string forgeType)
        {
            // string.Equals is ordinal and case-sensitive, so a value differing only in case falls
            // through to the default.
            if (forgeType != null)
            {
                if (string.Equals(forgeType, EmbeddedStringReader.ReadString(270805)))
                {
                    return (ForgeTypes)EmbeddedDataReader.ReadInt32(72868);
                }
                if (string.Equals(forgeType, EmbeddedStringReader.ReadString(270862)))
                {
                    return (ForgeTypes)EmbeddedDataReader.ReadInt32(72872);
                }
                if (string.Equals(forgeType, EmbeddedStringReader.ReadString(270923)))
                {
                    return (ForgeTypes)EmbeddedDataReader.ReadInt32(72876);
                }
            }
            // Null input and any unmatched string both end up here, returning the same fallback
            // value.
            return (ForgeTypes)EmbeddedDataReader.ReadInt32(72880);
        }
    }
    /// <summary>
    /// Holds one parsed hub. Projects stays null until some other code assigns it.
    /// </summary>
    public sealed class Hub
    {
        string rawJsonResponse;
        string type;
        string name;
        string id;
        string selfUrl;
        string projectsUrl;
        List<Project3> projects;

        public string RawJsonResponse { get => rawJsonResponse; set => rawJsonResponse = value; }
        public string Type { get => type; set => type = value; }
        public string Name { get => name; set => name = value; }
        public string Id { get => id; set => id = value; }
        public string SelfUrl { get => selfUrl; set => selfUrl = value; }
        public ForgeTypes ForgeType { get; set; }
        public string ProjectsUrl { get => projectsUrl; set => projectsUrl = value; }
        public List<Project3> Projects { get => projects; set => projects = value; }
    }
}
