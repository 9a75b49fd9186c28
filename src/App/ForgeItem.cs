/*
 * Holds one item record parsed from an API response, with its identity, creator and modifier
 * details, parent folder data, links and the raw JSON it came from.
 */
using System;
using System.Collections.Generic;

namespace App
{
    public sealed class

        FileEntry
    {
        /// <summary>
        /// Holds this item's own JSON object, serialized again, not the whole response.
        /// </summary>
        public string RawJsonResponse { get; set; }
        public string DisplayName { get; set; }
        public string Id { get; set; }
        public string Type { get; set; }
        public System.DateTime CreateTime { get; set; }
        public string CreateUserName { get; set; }
        public string CreateUserId { get; set; }
        public System.DateTime LastModifiedTime { get; set; }
        public string LastModifiedUserId { get; set; }
        public string LastModifiedUserName { get; set; }
        public string ParentFolderId { get; set; }
        public string FileType { get; set; }
        public string ParentType { get; set; }
        public string ParentFolderUrl { get; set; }
        public string RelatedVersionsUrl { get; set; }
        public string SelfUrl { get; set; }
        public string ForgeType { get; set; }

        /// <summary>
        /// ParseItems leaves this null.
        /// </summary>
        public List<FileItemInfo> Versions { get; set; }
    }
}
