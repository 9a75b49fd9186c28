/*
 * Two path records keep their in-memory paths in step with a file table reached through
 * FileTableAdapter, with each row keyed by ID. File writes a new local or vault path to the table
 * only when it differs from the current value, and deactivating it deletes its row. SyncIndexFile
 * is a serializable sync index entry that also serves as an IIndexLookup, whose name is LocalPath
 * and whose value is the destination version. Its path updates set the property first, then write
 * to the table on every call.
 */
using System;
using Talnelia._360Sync.WindowsSync.ProjectDataTableAdapters;
// ReSharper disable InconsistentNaming

namespace Talnelia._360Sync.WindowsSync
{
    public partial class File
    {
        public int ID { get; set; }
        public string LocalPath { get; set; }
        public string VaultPath { get; set; }
        public bool Active { get; set; } = true;

        public void SetAsInActive()
        {
            // The flag is cleared before the row is deleted, so the object reads as inactive even
            // if the delete throws.
            Active = false;

            using (var tableAdapter = new FileTableAdapter())
                tableAdapter.Delete(ID);
        }

        public void UpdateLocalPath(string localPath)
        {
            // The comparison is exact and case-sensitive, so "a.txt" to "A.TXT" still writes; an
            // unchanged path skips the table call but is still assigned below.
            if (!string.Equals(LocalPath, localPath, StringComparison.InvariantCulture))
                using (var tableAdapter = new FileTableAdapter())
                    tableAdapter.UpdateLocalPathOnly(localPath, ID);

            LocalPath = localPath;
        }

        public void UpdateVaultPath(string vaultPath)
        {
            if (!string.Equals(VaultPath, vaultPath, StringComparison.InvariantCulture))
                using (var tableAdapter = new FileTableAdapter())
                    tableAdapter.UpdateVaultPath(vaultPath, ID);

            VaultPath = vaultPath;
        }
    }

    [Serializable]
    public class SyncIndexFile : IIndexLookup
    {
        public int ID { get; set; }
        public string LocalPath { get; set; }
        public string VaultPath { get; set; }

        /// <summary>When the entry was last updated.</summary>
        public DateTime LastUpdated { get; set; } = DateTime.Now;

        /// <summary>The version (checksum) of the source file at the last sync.</summary>
        public string SourceVersion { get; set; }

        /// <summary>The version (checksum) of the destination file at the last sync.</summary>
        public string DestinationVersion { get; set; }

        /// <summary>The value the last transfer stored: the destination version.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Value
        {
            get => DestinationVersion;
            // Setting Value also stamps LastUpdated. Because Value is XmlIgnore, XML carries this
            // data only once, as DestinationVersion.
            set { DestinationVersion = value; LastUpdated = DateTime.Now; }
        }

        string IIndexLookup.Name
        {
            get => LocalPath;
            set => LocalPath = value;
        }

        public void UpdateLocalPath(string newLocalPath)
        {
            LocalPath = newLocalPath;
            using (var tableAdapter = new FileTableAdapter())
            {
                tableAdapter.UpdateLocalPathOnly(newLocalPath, ID);
            }
        }

        public void UpdateVaultPath(string newVaultPath)
        {
            VaultPath = newVaultPath;
            using (var tableAdapter = new FileTableAdapter())
            {
                tableAdapter.UpdateVaultPath(newVaultPath, ID);
            }
        }
    }
}
