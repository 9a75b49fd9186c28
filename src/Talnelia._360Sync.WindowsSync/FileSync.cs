/*
 * Implements an integration whose state lives in one shared SyncContext, held in Host. The
 * constructor creates that context and registers the class-level logger on it. Initialize then
 * stores the caller's logger, email settings and arguments on the context, and replaces the static
 * logger. The two configuration setters parse XML into config objects and fall back to defaults
 * when parsing yields null. They store the result on Host and return what Host then holds.
 * SetLicenseData loads license data and installs a usage reporter on Host that either forwards
 * reports or drops them.
 */
#region

using System;
using System.Collections.Generic;
using App;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Talnelia.Util.Logging;
using String = System.String;

#endregion

namespace Talnelia._360Sync.WindowsSync {
    public partial class FileSync : IIntegration {
        internal const String IndentText = "  ";
        /// <summary>
        /// Host is the single context that every setter writes into and the config getters read
        /// back from. It is assigned once, in the constructor.
        /// </summary>
        internal SyncContext Host;
        internal List<String> Arguments;
        internal FileSystemAccess FileSystem;
        internal FileStats Watcher;
        internal FileQueue Queue;
        private String fullPath;

        public FileSync() {
            SyncContext syncContext = new SyncContext();
            // The static logger field is initialized before any instance is constructed, so the
            // context starts with the class-level logger until Initialize supplies another.
            Registrar.SetLogger(syncContext, logger);
            Host = syncContext;
        }

        public String FullPath {
            get { return fullPath; }
            set { fullPath = value; }
        }

        public String Name { get; } = "Direct File Sync";

        public IntegrationExtensions.Requirements RequiredConnections { get; } =
            (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(648);

        public bool RequiredConnectionsMustBeConnected { get; } = false;

        public void SetLicenseData(String licenseData,
                                   ReportFeatureUsage reportFeatureUsage) {
            // The license context carries the feature reporter plus a category and label taken
            // from license settings, each defaulting to an empty string.
            LicenseContext licenseContext = new LicenseContext();
            licenseContext.FeatureReporter = reportFeatureUsage;
            BlankToken.LoadLicense(licenseData);
            licenseContext.Category = SingletonHolder193.GetLicenseSetting(LicenseHandler
                                                                               .LicenseConfigurations
                                                                               .FeaturePrefix,
                                                                           "",
                                                                           EmbeddedDataReader.ReadInt32(760) != 0);
            licenseContext.Label = SingletonHolder193.GetLicenseSetting(LicenseHandler
                                                                            .LicenseConfigurations
                                                                            .FeatureSuffix,
                                                                        "",
                                                                        EmbeddedDataReader.ReadInt32(764) != 0);
            // ReportUsage defaults to "true". Only when the setting equals "true", under the
            // comparison mode read from embedded data, are reports forwarded to
            // licenseContext.ReportUsage. Otherwise a do-nothing action is installed, so reports
            // are discarded.
            if (Packer.StringEquals(SingletonHolder193.GetLicenseSetting(LicenseHandler.LicenseConfigurations.ReportUsage,
                                                                         "true",
                                                                         EmbeddedDataReader.ReadInt32(768) != 0),
                                    "true",
                                    (StringComparison)EmbeddedDataReader.ReadInt32(772))) {
                AmberTwoHolder.SetUsageReporter(Host, new Action<String>(licenseContext.ReportUsage));
            } else {
                AmberTwoHolder.SetUsageReporter(Host, (arg => { }));
            }
        }

        public void Initialize(Logger logger, IEmailSettings emailSettings, String[] args) {
            Registrar.SetLogger(Host, logger);
            ConstantHolder99.SetEmailSettings(Host, emailSettings);
            SharedHolder108.SetArguments(Host, args);

            // The logger is static, so this call replaces it for every FileSync instance, not just
            // this one.
            FileSync.logger = logger;
        }

        public IIntegrationConfig SetConfiguration(String configFile) {
            ConfigFileSync config = XmlExtensions.FromXml<ConfigFileSync>(configFile,
                                                                          EmbeddedDataReader.ReadInt32(776) != 0,
                                                                          EmbeddedDataReader.ReadInt32(780) != 0);
            // When FromXml yields null, a default file-sync config is created and stored in its
            // place.
            if (config == null) {
                config = InstanceHolder9.Create();
            }
            DefaultHolder063.SetConfig(Host, config);

            // Returns the config as read back from Host after storing, not the local variable.
            return DefaultHolder1192.GetConfig(Host);
        }

        public IIntegrationConfig SetPublishModelConfiguration(String configFile) {
            ConfigPublishModel config = XmlExtensions.FromXml<ConfigPublishModel>(configFile,
                                                                                  EmbeddedDataReader.ReadInt32(784) != 0,
                                                                                  EmbeddedDataReader.ReadInt32(788) != 0);
            // As in SetConfiguration, a null parse result is replaced with a default publish-model
            // config.
            if (config == null) {
                config = DefaultPublishModelConfig.Create();
            }
            AnchorRegistry.SetPublishModelConfig(Host, config);

            // Mappings are requested from the stored publish config before that config is
            // returned.
            InstanceHolder1093.GetMappings(SingletonHolder953.GetPublishConfig(Host));

            return SingletonHolder953.GetPublishConfig(Host);
        }

        public void SetConnections(IIntegrationConnection[] connections) {
            ConnectionRegistrar.SetConnections(Host, connections);
        }

        private static readonly String LookupTextOne =
            "360Sync Direct File Sync";

        private static readonly String LookupTextTwo =
            "Please contact the author (support@vendor.example) and check the output folder for associated error logs.";

        private static readonly String LookupTextThree =
            "More detailed logs for this process can be located in the following folder: ";

        /// <summary>
        /// Names of the command and response data files. They are internal, so code elsewhere in
        /// the assembly can use them.
        /// </summary>
        internal static readonly String LookupTextFour =
            "file-command.dat";

        internal static readonly String LookupTextFive =
            "file-response.dat";

        /// <summary>
        /// Resolved from the declaring type of the current method during type initialization,
        /// before any constructor runs.
        /// </summary>
        private static Logger logger = SlotHolder011.GetLogger(SingletonHolder643.GetDeclaringType(SaffronHolder
                                                                                                       .GetCurrentMethod()));
    }
}
