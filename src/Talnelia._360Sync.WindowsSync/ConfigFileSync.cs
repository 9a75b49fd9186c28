/*
 * Holds the settings for a Windows file sync: six on/off flags and an ordered list of
 * source-to-destination mappings, on top of the shared integration base. The list starts empty,
 * and each of the three Create methods sets exactly one flag, leaving the other flags and the
 * mappings as they were.
 */
using System.Collections.Generic;
using Talnelia._360Sync.Platform.Extension;

namespace Talnelia._360Sync.WindowsSync
{
    public class ConfigFileSync : IntegrationConfigBase
    {
        /// <summary>
        /// Every flag is false until set. SyncContext.SyncParameters reads three of them under
        /// other names.
        /// </summary>
        private bool keepDestinationFiles;
        private bool normalizeFileNames;
        private bool retryFailedTransfers;
        private bool setMetadataForExistingFiles;
        private bool showStatistics;
        private bool storeWindowsMetadataLocally;

        /// <summary>
        /// Created empty in the constructor so a new configuration can take mappings at once. The
        /// setter can replace it, null included.
        /// </summary>
        private List<ConfigFileSyncMapping> mappings;

        public ConfigFileSync()
        {
            mappings = new List<ConfigFileSyncMapping>();
        }

        public bool KeepDestinationFiles
        {
            get { return keepDestinationFiles; }
            set { keepDestinationFiles = value; }
        }

        public bool NormalizeFileNames
        {
            get { return normalizeFileNames; }
            set { normalizeFileNames = value; }
        }

        public bool RetryFailedTransfers
        {
            get { return retryFailedTransfers; }
            set { retryFailedTransfers = value; }
        }

        public bool SetMetadataForExistingFiles
        {
            get { return setMetadataForExistingFiles; }
            set { setMetadataForExistingFiles = value; }
        }

        public bool ShowStatistics
        {
            get { return showStatistics; }
            set { showStatistics = value; }
        }

        public bool StoreWindowsMetadataLocally
        {
            get { return storeWindowsMetadataLocally; }
            set { storeWindowsMetadataLocally = value; }
        }

        public List<ConfigFileSyncMapping> Mappings
        {
            get { return mappings; }
            set { mappings = value; }
        }

        /// <summary>Whether a new configuration keeps the files that are gone from the source in the destination.</summary>
        public void CreateEnableConfiguraion(bool keepDestinationFiles)
        {
            // Overwrites any earlier value and touches no other flag.
            KeepDestinationFiles = keepDestinationFiles;
        }

        /// <summary>Whether a new configuration retries the files that failed.</summary>
        public void CreateAutoAddConfiguraion(bool retryFailedTransfers)
        {
            // SyncContext.SyncParameters reads this flag back as UseExtendedRetries.
            RetryFailedTransfers = retryFailedTransfers;
        }

        /// <summary>Whether a new configuration normalises the file names.</summary>
        public void CreatePartNumberToFileNameMapping(bool normalizeFileNames)
        {
            // SyncContext.SyncParameters reads this flag back as UseNormalizedPaths.
            NormalizeFileNames = normalizeFileNames;
        }
    }
}
