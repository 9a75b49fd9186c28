/*
 * Connects the sync engine's extension interface to a document service through a ProjectsClient,
 * treating GUID strings as paths to document containers and documents. SynchronizeItems is the
 * only place that stores the client in _Connection, so every member that calls the service depends
 * on it having run first. GetEntries wraps each document in a SourceFileInfo whose Tag holds the
 * DocumentInfo, and GetEntryName casts it back to download the file into the temp folder. Cleanup
 * then deletes that one file. Container lookups for ReadText and GetFileUrl go through an
 * in-memory cache keyed by container id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FourProjectsAPI;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Talnelia.Util.Logging;

using DocumentInfo = Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo;

namespace App
{
    sealed class FourProjectsDocumentIntegration : FeatureToggles, IIntegrationExtension
    {
        /// <summary>
        /// Null until SynchronizeItems runs, and still null afterwards if no ProjectsClient was
        /// among the connections.
        /// </summary>
        ProjectsClient _Connection;

        #region IIntegrationExtension Members

        public Type ConnectionType
        {
            get { return typeof(Talnelia._360Sync.Platform.ViewpointConnectionSettings); }
        }

        public IntegrationExtensions.Requirements Requirements
        {
            get { return IntegrationExtensions.Requirements.Viewpoint; }
        }

        public string ExtensionName
        {
            get { return Requirements.RequirementDisplayString(); }
        }

        public string[] SupportedFormats
        {
            get { return new string[0]; }
        }

        public bool IsConnected
        {
            get { return true; }
        }

        public Talnelia.Util.Logging.Logger Log { get; set; }

        /// <summary>
        /// Holds the path of the most recent GetEntryName download until Cleanup deletes it and
        /// resets it to empty; each download replaces the previous path.
        /// </summary>
        public string DownloadFile_ToCleanup { get; set; }

        public string[] Categories
        {
            get { return new string[0]; }
        }

        public bool IsFolderEmpty(string path)
        {
            return true;
        }

        public void CopyFiles(SyncContext context, FileSync.FileSystemAccess access, FileSync.FileQueue queue, bool readOnly)
        {
            ;
        }

        public Type SettingsType
        {
            get { return typeof(ProjectsClient); }
        }

        public string ResolvePath(string parentId, string name)
        {
            // Parses the parent GUID, creates a container named name under it, and returns the
            // result of CreateDocumentContainer as a string.
            return this._Connection.CreateDocumentContainer(GuidExtensions.ParseGuid(parentId, null), name).ToString();
        }

        public void RemoveEntry(SourceFileInfo entry)
        {
            throw new NotSupportedException();
        }

        public void DeleteFile2(string path)
        {
            // The path is parsed as a container GUID, so this removes a document container rather
            // than a single document.
            this._Connection.DeleteDocumentContainer(GuidExtensions.ParseGuid(path, null));
        }

        public string GetEntryName(SourceFileInfo entry)
        {
            // Tag has to be the DocumentInfo that GetEntries stored; any other type makes this
            // cast throw InvalidCastException.
            var document = (DocumentInfo)entry.Tag;

            // The file goes into the temp folder under the entry's own name, so two entries with
            // the same name share one local path.
            DownloadFile_ToCleanup = System.IO.Path.Combine(System.IO.Path.GetTempPath(), entry.Name);

            this._Connection.DownloadDocument(document.Id, DownloadFile_ToCleanup);

            return DownloadFile_ToCleanup;
        }

        public void Cleanup()
        {
            FileSync.DeleteFile(DownloadFile_ToCleanup, false);

            DownloadFile_ToCleanup = string.Empty;
        }

        public bool CanRun()
        {
            return true;
        }

        public SourceFileInfo[] GetEntries(string path)
        {
            // Each document becomes an entry whose Path is the document GUID and whose
            // VersionIdentifier is its current revision id.
            return this._Connection.GetDocuments(GuidExtensions.ParseGuid(path, null))
                .Select(t => new SourceFileInfo
                {
                    Name = GetDocumentFileName(t),
                    Tag = t,
                    Path = t.Id.ToString(),
                    VersionIdentifier = t.CurrentRevisionID.ToString()
                })
                .ToArray();
        }

        public string ReadText(string path)
        {
            // Gets the container through the cache, but still asks the service for its name on
            // every call, whereas GetFileUrl returns the cached Name.
            var container = this.GetDocScriptsDocumentContainer(path);
            return this._Connection.GetDocumentContainerName(container.Id);
        }

        public string GetFileUrl(string path)
        {
            return this.GetDocScriptsDocumentContainer(path).Name;
        }

        public string[] ListNames(string path)
        {
            // Returns child container ids, not display names; these ids are in the GUID form that
            // the other members parse as paths.
            var containers = this._Connection.GetDocumentContainers(GuidExtensions.ParseGuid(path, null));
            return containers.Select(t => t.Id.ToString()).ToArray();
        }

        public IProjectConnection Connect(IIntegrationConnection[] connections)
        {
            var pc = new SiteSelector(IntegrationExtensions.GetConnection<ProjectsClient>(connections, null));
            pc.Setup_PublishConnection(this);

            return pc;
        }

        public bool IsEntryValid(SourceFileInfo entry)
        {
            return false;
        }

        public bool FileExists(string path) => DirectoryExists(path);

        public bool DirectoryExists(string path)
        {
            return false;
        }

        public bool SynchronizeItems(IIntegrationConnection[] connections, string vaultdowpath, string vaultpath, string labelname, bool forCheckin, string[] publishPropertyNames)
        {
            // A null result is only logged; both branches below return the same test on the
            // property list.
            this._Connection = IntegrationExtensions.GetConnection<ProjectsClient>(connections, null);

            if (this._Connection == null)
            {
                this.Log.WriteLine("No Valid Connection {0}", ExtensionName);
                // True when the caller's list includes the IsThreeSixtyFile publish property; a
                // null array makes Contains throw ArgumentNullException.
                return publishPropertyNames.Contains(Talnelia._360Sync.WindowsSync.FileSync.PublishPropertyNames.IsThreeSixtyFile);
            }
            else
            {
                return publishPropertyNames.Contains(Talnelia._360Sync.WindowsSync.FileSync.PublishPropertyNames.IsThreeSixtyFile);
            }
        }

        public void ClearDirectory(string path)
        {
            ;
        }

        public string NormalizePath(string folderpath)
        {
            return folderpath;
        }

        public bool CompareEntries(bool forCheckin, SourceFileInfo source, SourceFileInfo target)
        {
            return true;
        }

        public string DownloadFile2(string parentId, string localPath, FileSync.FileFilter filter)
        {
            // Uploads the file at localPath into the container parentId, passing empty strings for
            // the last two arguments, and returns the document's current revision id as text, with
            // an empty string as the default.
            var document = this._Connection.UploadDocument(GuidExtensions.ParseGuid(parentId, null), localPath, "", string.Empty);
            return GuidExtensions.ToStringOrDefault(document.CurrentRevisionID, "");
        }

        #endregion

        /// <summary>
        /// Keyed by the Id of the container the service returns; nothing in this class removes
        /// entries, so later reads see the first fetched container.
        /// </summary>
        Dictionary<Guid, SdkDocumentContainer> Cache = new Dictionary<Guid, SdkDocumentContainer>();

        private SdkDocumentContainer GetDocScriptsDocumentContainer(string path)
        {
            var docid = GuidExtensions.ParseGuid(path, null);

            SdkDocumentContainer container;
            if (!this.Cache.TryGetValue(docid, out container))
            {
                container = this._Connection.GetDocumentContainer(docid);
                this.Cache.Add(container.Id, container);
            }

            return container;
        }

        internal static string GetDocumentFileName(DocumentInfo document)
        {
            string name = document.Name;
            // Any dot counts as an extension already present, so names such as Plan.pdf or Rev.2
            // are returned unchanged.
            if (name.Contains('.'))
            {
                return name;
            }

            // Takes the first revision that belongs to this document, then that revision's first
            // valid file; First throws InvalidOperationException if either is missing.
            string extension = document.Revisions
                .First(r => r.DocumentId == document.Id)
                .Files
                .First(f => f.IsValid)
                .Extension;

            // No separator is added, so the name Plan and the extension .pdf give Plan.pdf.
            return string.Concat(name, "", extension);
        }
    }
}
