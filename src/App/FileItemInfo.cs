/*
 * Holds the metadata of one file item as a plain mutable record. Each public property reads and
 * writes its own private field directly, with no validation, conversion or events, so whatever a
 * caller assigns comes back unchanged. Nothing ties the fields together. RawJsonResponse sits
 * beside the typed values but is never read to fill them, so the two can disagree if a caller sets
 * only one. The class does no locking, so an instance shared across threads needs outside
 * synchronization.
 */
using System;

namespace App
{
    public sealed class FileItemInfo
    {
        /// <summary>
        /// Kept alongside the typed fields; no member here derives anything from this text.
        /// </summary>
        private string rawJsonResponse;
        private string name;
        private string displayName;
        private string id;
        private string type;
        /// <summary>
        /// An unassigned DateTime stays at default(DateTime), which is DateTime.MinValue. Callers
        /// must compare against that value to tell a missing time from a real one.
        /// </summary>
        private DateTime createTime;
        private string createUserName;
        private string createUserId;
        private DateTime lastModifiedTime;
        private string lastModifiedUserId;
        private string lastModifiedUserName;
        private string parentFolderId;
        /// <summary>
        /// Starts at 0 until set, and any int is accepted, including negatives.
        /// </summary>
        private int versionNumber;
        private string fileType;
        private string selfUrl;
        private string forgeType;
        private string processState;
        private string extractionState;
        private string splittingState;
        private string reviewState;
        private string revisionDisplayLabel;
        /// <summary>
        /// The four link fields only store and return whatever is assigned; this class never
        /// inspects them.
        /// </summary>
        private ResourceLink item;
        private ResourceLink derivatives;
        private ResourceLink thumbnails;
        private ResourceLink storage;
        /// <summary>
        /// Leaves every string field null, both times at DateTime.MinValue and the version at 0.
        /// Callers fill the rest through the setters, in any order.
        /// </summary>
        public FileItemInfo()
        {
        }
        /// <summary>
        /// Accepts null or empty text and stores it as is.
        /// </summary>
        public string RawJsonResponse
        {
            get { return rawJsonResponse; }
            set { rawJsonResponse = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Stored exactly as given, including its Kind, with no conversion to UTC or local time.
        /// Comparing it with LastModifiedTime is only meaningful if callers supply both in the same
        /// form.
        /// </summary>
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        public string CreateUserName
        {
            get { return createUserName; }
            set { createUserName = value; }
        }

        public string CreateUserId
        {
            get { return createUserId; }
            set { createUserId = value; }
        }

        public DateTime LastModifiedTime
        {
            get { return lastModifiedTime; }
            set { lastModifiedTime = value; }
        }

        public string LastModifiedUserId
        {
            get { return lastModifiedUserId; }
            set { lastModifiedUserId = value; }
        }

        public string LastModifiedUserName
        {
            get { return lastModifiedUserName; }
            set { lastModifiedUserName = value; }
        }

        public string ParentFolderId
        {
            get { return parentFolderId; }
            set { parentFolderId = value; }
        }

        /// <summary>
        /// Nothing links this number to RevisionDisplayLabel; the two are set independently and may
        /// not match.
        /// </summary>
        public int VersionNumber
        {
            get { return versionNumber; }
            set { versionNumber = value; }
        }

        public string FileType
        {
            get { return fileType; }
            set { fileType = value; }
        }

        public string SelfUrl
        {
            get { return selfUrl; }
            set { selfUrl = value; }
        }

        public string ForgeType
        {
            get { return forgeType; }
            set { forgeType = value; }
        }

        public string ProcessState
        {
            get { return processState; }
            set { processState = value; }
        }

        public string ExtractionState
        {
            get { return extractionState; }
            set { extractionState = value; }
        }

        public string SplittingState
        {
            get { return splittingState; }
            set { splittingState = value; }
        }

        public string ReviewState
        {
            get { return reviewState; }
            set { reviewState = value; }
        }

        public string RevisionDisplayLabel
        {
            get { return revisionDisplayLabel; }
            set { revisionDisplayLabel = value; }
        }

        public ResourceLink Item
        {
            get { return item; }
            set { item = value; }
        }

        public ResourceLink Derivatives
        {
            get { return derivatives; }
            set { derivatives = value; }
        }

        public ResourceLink Thumbnails
        {
            get { return thumbnails; }
            set { thumbnails = value; }
        }

        /// <summary>
        /// Like the other link setters, this overwrites the previous value without any check.
        /// </summary>
        public ResourceLink Storage
        {
            get { return storage; }
            set { storage = value; }
        }
        }
}
