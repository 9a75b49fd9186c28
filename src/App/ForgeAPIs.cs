/*
 * Turns JSON text from a web API into plain project, upload-folder and user objects using
 * JavaScriptSerializer. ProjectListResponse and UploadFolder both read a top-level "data" member
 * that may be either an array or a single object, turn it into an array of dictionaries, and then
 * pick fields out with the HttpExtensions path helpers. UserListResponse instead expects a
 * top-level array and maps it straight onto UserProfile2. Each loader keeps the input text in
 * RawJsonResponse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Talnelia.Bim360.Forge;

namespace App
{
    internal sealed class ProjectListResponse
    {
        public string RawJsonResponse { get; set; }
        public List<Project3> Projects { get; set; }

        /// <summary>
        /// The caller's getProjectType turns the attributes.projectType string into a ProjectType.
        /// On null or empty data it returns early, so Projects and RawJsonResponse keep their
        /// earlier values.
        /// </summary>
        internal void LoadProjects(string data, Func<string, ProjectType> getProjectType)
        {
            var deisrializer = new JavaScriptSerializer();

            if(string.IsNullOrEmpty(data)) return;

            RawJsonResponse = data;
            Projects = new List<Project3>();

            // Reading a missing "data" key from the Dictionary indexer throws
            // KeyNotFoundException.
            var j_serialize = deisrializer.Deserialize<Dictionary<string, object>>(RawJsonResponse);

            // JavaScriptSerializer returns a JSON array as an ArrayList, so this cast tells an
            // array apart from a single object.
            var j_arrays = j_serialize["data"] as ArrayList;

            Dictionary<string, object>[] j_values;
            if (j_arrays != null)
            {
                // Serializing and deserializing again gives one dictionary per element, for
                // example two for {"data":[{…},{…}]}. A lone {"data":{…}} becomes a one-element
                // array below.
                j_values = deisrializer.Deserialize<Dictionary<string, object>[]>(deisrializer.Serialize(j_serialize["data"])).ToArray();
            }
            else
            {
                var j_json = deisrializer.Deserialize<Dictionary<string, object>>(deisrializer.Serialize(j_serialize["data"]));
                j_values = new[] { j_json };
            }

            Projects = j_values.Select(c =>
            {
                // Every element yields a Project3 holding its own JSON. Name and ProjectType come
                // from "attributes", while RootFolderId and HubId come from the "id" under each
                // relationship's "data".
                var r = new Project3
                {
                    RawJsonResponse = deisrializer.Serialize(c),
                    Id = HttpExtensions.GetValue<string>(c, "id"),
                    Name = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(c, "attributes"), "name"),
                    ForgeType = HttpExtensions.GetValue<string>(c, "type"),
                    ProjectType = getProjectType.Invoke(HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(c, "attributes"), "projectType")),
                    RootFolderId = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(c, "relationships/rootFolder/data"), "id"),
                    HubId = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(c, "relationships/hub/data"), "id")
                };
                return r;
            }).ToList();
        }
    }

    public sealed class Project3
    {
        public string RawJsonResponse { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// Alias for Id: setting either one changes both.
        /// </summary>
        public string ProjectId { get => Id; set => Id = value; }
        public string SelfUrl { get; set; }
        public string ForgeType { get; set; }
        public ProjectType ProjectType { get; set; }
        public string RootFolderId { get; set; }
        public string HubId { get; set; }
        public List<Folder2> Folders { get; set; }
    }

    internal sealed class UploadFolder
    {
        public string RawJsonResponse { get; set; }
        public string Type { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// Alias for Id: setting either one changes both.
        /// </summary>
        public string ObjectId { get => Id; set => Id = value; }
        public string UploadFolderId { get; set; }
        public string UploadFolderLink { get; set; }

        /// <summary>
        /// Unlike the other loaders there is no empty-input check, and RawJsonResponse is stored
        /// before any parsing.
        /// </summary>
        internal void LoadUploadFolder(string rawJson)
        {
            RawJsonResponse = rawJson;
            var deisrializer = new JavaScriptSerializer();

            var j_serialize = deisrializer.Deserialize<Dictionary<string, object>>(rawJson);

            var j_arrays = j_serialize["data"] as ArrayList;

            Dictionary<string, object>[] j_values;
            if (j_arrays != null)
            {
                j_values = deisrializer.Deserialize<Dictionary<string, object>[]>(deisrializer.Serialize(j_serialize["data"])).ToArray();
            }
            else
            {
                var j_json = deisrializer.Deserialize<Dictionary<string, object>>(deisrializer.Serialize(j_serialize["data"]));
                j_values = new[] {new Dictionary<string, object>()};
                j_values[0] = j_json;
            }

            // Only the first element is used. UploadFolderId takes the href of links/uploadFolder,
            // and UploadFolderLink takes the href nested under its meta/link.
            var folderItem = j_values.Select(c => new UploadFolder
            {
                Type = HttpExtensions.GetValue<string>(c, "type"),
                Id = HttpExtensions.GetValue<string>(c, "id"),
                UploadFolderId = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(c, "links/uploadFolder"), "href"),
                UploadFolderLink = HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(c, "links/uploadFolder/meta/link"), "href")
            }).FirstOrDefault();

            // The result is null when "data" was an empty array; in that case only RawJsonResponse
            // has been set.
            if (folderItem == null) return;
            Type = folderItem.Type;
            Id = folderItem.Id;
            UploadFolderId = folderItem.UploadFolderId;
            UploadFolderLink = folderItem.UploadFolderLink;
        }
    }

    internal sealed class UserListResponse
    {
        public string RawJsonResponse { get; set; }
        public List<UserProfile2> Users { get; set; }

        internal void LoadUsers(string data)
        {
            if(string.IsNullOrEmpty(data)) return;
            var deisrializer = new JavaScriptSerializer();

            RawJsonResponse = data;

            // The input must be a top-level JSON array; Select(c => c) only passes the elements
            // through to ToList.
            Users = deisrializer.Deserialize<UserProfile2[]>(RawJsonResponse).Select(c => c).ToList();
        }
    }
}
