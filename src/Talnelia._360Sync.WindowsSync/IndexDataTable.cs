/*
 * Keeps an in-memory index of synced projects and, for each project, its files, with every entry
 * keyed by a name that is matched case-insensitively. SyncIndex holds the project entries and
 * SyncIndexProject holds the file entries. Callers reach an entry through the find-or-add methods,
 * which create a named entry when none matches and then return its Value. The XmlIgnore aliases
 * share backing fields with the public properties, so XML serialization writes each value only
 * under the FilePath or MarkAsHidden name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia._360Sync.WindowsSync.ProjectDataTableAdapters;
// ReSharper disable InconsistentNaming

namespace Talnelia._360Sync.WindowsSync
{
    public class SyncIndex
    {
        public SyncIndex()
        {
            Projects = new List<IndexLookup<SyncIndexProject>>();
        }

        public List<IndexLookup<SyncIndexProject>> Projects;

        private string _filePath;
        public string FilePath { get => _filePath; set => _filePath = value; }

        private string _markAsHidden;
        public string MarkAsHidden { get => _markAsHidden; set => _markAsHidden = value; }

        /// <summary>Where the index file lies (not written into the file).</summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Path { get => FilePath; set => FilePath = value; }

        /// <summary>"True" when the index lies in the synced folder itself (and is hidden there).</summary>
        [System.Xml.Serialization.XmlIgnore]
        public string CreateIndexFile { get => MarkAsHidden; set => MarkAsHidden = value; }

        /// <summary>
        /// These internal accessors read and write the same two backing fields as FilePath and
        /// MarkAsHidden, so every route to these values stays in sync.
        /// </summary>
        internal string GetSource() => FilePath;
        internal void SetSource(string value) => FilePath = value;
        internal string GetSourceTemp() => MarkAsHidden;
        internal void SetSourceTemp(string value) => MarkAsHidden = value;

        internal SyncIndexProject FindOrAddProject(string name)
        {
            // The query is deferred, so the First call below runs it again after the Add and finds
            // the new entry. When names differ only by case, the earliest entry wins.
            var projectLookup = Projects.Where(p => string.Equals(p.Name, name, StringComparison.InvariantCultureIgnoreCase));
            if (!projectLookup.Any())
            {
                Projects.Add(new IndexLookup<SyncIndexProject> { Name = name });
            }
            // Returns whatever Value the matching lookup holds, because the new lookup is given
            // only a Name here.
            return projectLookup.Select(p => p.Value).First();
        }
    }

    public class SyncIndexProject
    {
        public SyncIndexProject()
        {
            // A new project starts stamped with the current UTC time, and a deserialized
            // LastUpdated value later replaces it.
            LastUpdated = DateTime.UtcNow;
            Files = new List<IndexLookup<SyncIndexFile>>();
        }

        private DateTime _lastUpdated;
        public DateTime LastUpdated { get => _lastUpdated; set => _lastUpdated = value; }

        [System.Xml.Serialization.XmlIgnore]
        public DateTime LastModified { get => LastUpdated; set => LastUpdated = value; }

        public List<IndexLookup<SyncIndexFile>> Files;

        internal SyncIndexFile FindOrAddFile(string localPath, out bool added)
        {
            // added is true only when no file name matched, so the caller can tell a new file from
            // one already indexed. The matching works as in FindOrAddProject.
            added = false;
            #region Get File
            var fileLookup = Files.Where(p => string.Equals(p.Name, localPath, StringComparison.InvariantCultureIgnoreCase));
            if (!fileLookup.Any())
            {
                Files.Add(new IndexLookup<SyncIndexFile> { Name = localPath });
                added = true;
            }

            var file = fileLookup.Select(p => p.Value).First();
            return file;
            #endregion
        }

        internal void RemoveFile(string localPath)
        {
            // Pairs each entry with its position, keeps the first case-insensitive match and falls
            // back to -1. For names a, B, b and localPath "b" this gives index 1, so only B is
            // removed.
            var matches = Files.Select((file, index) => new { index, file.Name })
                .Where(p => string.Equals(p.Name, localPath, StringComparison.InvariantCultureIgnoreCase))
                .Select(p => p.index)
                .DefaultIfEmpty(-1)
                .FirstOrDefault();

            if (matches != -1)
                Files.RemoveAt(matches);
        }
    }
}
