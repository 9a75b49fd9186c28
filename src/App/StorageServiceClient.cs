/*
 * Looks up a project within a hub and creates folders under a parent folder. GetProjectByName
 * reuses the ProjectListResponse parsing and keeps only the first project. CreateFolder serializes
 * the nested dictionary from BuildCreateFolderBody, sends it, and parses the reply into an
 * UploadFolder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace App
{
    internal sealed class ForgeStorageClient : ForgeConnectionBase
    {
        public ForgeStorageClient(ClientSettings settings) : base(settings)
        {
        }

        /// <summary>
        /// Both hubId and projectId go into the URL, in that order. When the parsed list is empty,
        /// FirstOrDefault returns the default value.
        /// </summary>
        public Project3 GetProjectByName(string hubId, string projectId)
        {
            HttpWebRequest httpWebRequest = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140649), string.Format(EmbeddedStringReader.ReadString(275555), hubId, projectId), null, null, null, ServiceHolder018.Payload);

            HttpExtensions.ConfigureDecompression(httpWebRequest, ForgeConnectionData, EmbeddedDataReader.ReadInt32(73436) != 0);

            var responseContent = HttpHelper.WriteBodyAndReadResponse(httpWebRequest, CurrentName.Name);

            var projects = new ProjectListResponse();
            projects.LoadProjects(responseContent, new Func<string, Talnelia.Bim360.Forge.ProjectType>(GetForgeProjectType));
            return projects.Projects.FirstOrDefault();
        }

        public UploadFolder CreateFolder(string projectId, string folderName, string parentFolderId)
        {
            string body = BuildCreateFolderBody(folderName, parentFolderId);

            // The same embedded string fills both the fourth and the fifth argument here, whereas
            // the ForgeFolderClient requests pass null as the fourth.
            HttpWebRequest request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140704), string.Format(EmbeddedStringReader.ReadString(275620), projectId), null, EmbeddedStringReader.ReadString(271932), EmbeddedStringReader.ReadString(271932), body);

            HttpExtensions.ConfigureDecompression(request, ForgeConnectionData, EmbeddedDataReader.ReadInt32(73440) != 0);

            string result = HttpHelper.WriteBodyAndReadResponse(request, body);

            var folder = new UploadFolder();
            folder.LoadUploadFolder(result);
            return folder;
        }

        /// <summary>
        /// Builds a top-level object with two keys. The first holds a fixed header pair. The second
        /// holds a data object carrying a type, the folder name under attributes, and a
        /// relationship that points to the parent folder by id.
        /// </summary>
        private static string BuildCreateFolderBody(string folderName, string parentFolderId)
        {
            Dictionary<string, object> body = new Dictionary<string, object>();

            Dictionary<string, object> header = new Dictionary<string, object>();
            header.Add(EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272064));
            body.Add(EmbeddedStringReader.ReadString(272034), header);

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add(EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(275677));

            Dictionary<string, object> attributes = new Dictionary<string, object>();
            attributes.Add(EmbeddedStringReader.ReadString(55324), folderName);
            // This attributes key is the same one that ForgeFolderClient descends through when it
            // reads responses.
            data.Add(EmbeddedStringReader.ReadString(272088), attributes);

            Dictionary<string, object> relationships = new Dictionary<string, object>();
            Dictionary<string, object> parent = new Dictionary<string, object>();
            Dictionary<string, object> parentData = new Dictionary<string, object>();
            // The parent reference carries its own type entry, read from a separate string, with
            // parentFolderId as its id.
            parentData.Add(EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272256));
            parentData.Add(EmbeddedStringReader.ReadString(106927), parentFolderId);
            parent.Add(EmbeddedStringReader.ReadString(59059), parentData);
            relationships.Add(EmbeddedStringReader.ReadString(97312), parent);
            data.Add(EmbeddedStringReader.ReadString(272210), relationships);

            // The data object sits under the same top-level key that ForgeFolderClient looks up in
            // responses.
            body.Add(EmbeddedStringReader.ReadString(59059), data);

            // The nested dictionaries are serialized in one pass, so the JSON nesting follows the
            // Add calls above.
            return JsonSerializer.Serialize(body);
        }
    }
}
