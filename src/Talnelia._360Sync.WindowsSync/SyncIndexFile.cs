using System;

namespace Talnelia._360Sync.WindowsSync
{
    /// <summary>
    /// Class representing a SyncIndexFile
    /// </summary>
    public class SyncIndexFile
    {
        /// <summary>
        /// Gets or sets the date/time when the SyncIndexFile was last updated.
        /// </summary>         
        public DateTime LastUpdated { get; set; }

        /// <summary>
        /// Gets or sets the source version.
        /// </summary>
        public string SourceVersion { get; set; }

        /// <summary>
        /// Gets or sets the destination version.
        /// </summary>
        public string DestinationVersion { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SyncIndexFile"/> class.
        /// </summary>
        public SyncIndexFile()
        {
            this.LastUpdated = DateTime.Now;
        }
    }
}
