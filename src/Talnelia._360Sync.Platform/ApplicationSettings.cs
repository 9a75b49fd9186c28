/*
 * Holds the program's settings, one section per connected service plus directories, email and log
 * deletion, and loads them from or saves them to a single XML file in the user data folder. Load
 * reads the file, replaces any missing section with a freshly built default, and fills blank
 * plugin and configuration folders with their defaults. Save writes the whole object back to the
 * same path. Requirement checks test bit flags in DisabledDataSources against the Requirements
 * values registered with ServiceLocator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using static Talnelia._360Sync.Platform.Extension.IntegrationExtensions;
using System.ServiceModel;
using App;

namespace Talnelia._360Sync.Platform
{
    public class ApplicationSettings
    {
        /// <summary>
        /// The path is rebuilt from Program.UserDataPath on each access, so Load and Save always
        /// agree on the file name.
        /// </summary>
        static String _settingsFileLocation => Path.Combine(Program.UserDataPath, $"{ "9360Sync"}.cfg");
        public UInt64 DisabledDataSources { get; set; }
        public Bim360ConnectionSettings Bim360Connection { get; set; }
        public SharePointConnectionSettings SharePointConnection { get; set; }
        public VaultConnectionSettings VaultConnection { get; set; }
        public ProcoreConnectionSettings ProcoreConnection { get; set; }
        public BluebeamConnectionSettings BluebeamConnection { get; set; }
        public AsiteConnectionSettings AsiteConnection { get; set; }
        public DirectorySettings Directories { get; set; }
        public EmailSettings Email { get; set; }
        public LogFileDeletionSettings LogDeletion { get; set; }
        public ViewpointConnectionSettings ViewpointConnection { get; set; }

        internal void Save()
        {
            File.WriteAllText(_settingsFileLocation, XmlExtensions.ToXml<ApplicationSettings>(this));
        }
        /// <summary>
        /// The Windows requirement always passes. Any other value passes only when every one of its
        /// bits is set in DisabledDataSources: with DisabledDataSources 6, a requirement of 4 gives
        /// 6 &amp; 4 = 4 and passes, while 1 gives 0 and fails.
        /// </summary>
        internal bool HasRequirement(Requirements requirements)
        {
            UInt64 intRequirements = (UInt64)requirements;
            if (intRequirements != (UInt64)Requirements.Windows)
                return (DisabledDataSources & intRequirements) == intRequirements;
            else
                return true;
        }

        internal IEnumerable<Requirements> GetSatisfiedRequirements()
        {
            // Filters every Requirements value registered with ServiceLocator through
            // HasRequirement.
            return ServiceLocator.ResolveAll<Requirements>().Where(requirement => HasRequirement(requirement));
        }
        internal static ApplicationSettings Load()
        {
            ApplicationSettings settings = XmlExtensions.FromXml<ApplicationSettings>(_settingsFileLocation, false, true);

            // If the file yields no object, start from an empty settings object so the defaulting
            // below still runs.
            if (settings == null)
            {
                settings = new ApplicationSettings();
            }

            // A section absent from the file comes back null, so each one is replaced with its
            // default-constructed instance.
            settings.Bim360Connection = settings.Bim360Connection ?? new Bim360ConnectionSettings();

            settings.SharePointConnection = settings.SharePointConnection ?? new SharePointConnectionSettings();


            settings.VaultConnection = settings.VaultConnection ?? new VaultConnectionSettings();

            settings.ProcoreConnection = settings.ProcoreConnection ?? new ProcoreConnectionSettings();

            settings.BluebeamConnection = settings.BluebeamConnection ?? new BluebeamConnectionSettings();

            settings.AsiteConnection = settings.AsiteConnection ?? new AsiteConnectionSettings();

            settings.Directories = settings.Directories ?? new DirectorySettings();

            settings.Email = settings.Email ?? new EmailSettings();

            settings.LogDeletion = settings.LogDeletion ?? new LogFileDeletionSettings();
            settings.ViewpointConnection = settings.ViewpointConnection ?? new ViewpointConnectionSettings();

            // This must follow the Directories defaulting above, since Directories could otherwise
            // be null. A blank or whitespace folder takes the value a new DirectorySettings gives.
            if (String.IsNullOrWhiteSpace(settings.Directories.Configurations))
            {
                settings.Directories.Configurations = new DirectorySettings().Configurations;
            }
            if (String.IsNullOrWhiteSpace(settings.Directories.Plugins))
            {
                settings.Directories.Plugins = new DirectorySettings().Plugins;
            }
            
            return settings;
        }
    }
}
