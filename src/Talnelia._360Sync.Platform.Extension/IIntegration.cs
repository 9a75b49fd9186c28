using System;
using System.Drawing;
using Talnelia.Util.Logging;

namespace Talnelia._360Sync.Platform.Extension
{
    /// <summary>
    /// Reports the use of a licensed feature.
    /// </summary>
    public delegate void ReportFeatureUsage(string feature);

    /// <summary>
    /// A sync plug-in (e.g. the Direct File Sync) that the program loads from an assembly and runs on a configuration.
    /// </summary>
    public interface IIntegration
    {
        string FullPath { get; set; }

        string Name { get; }

        string Description { get; }

        string LicenseId { get; }

        Icon Icon { get; }

        IntegrationExtensions.Requirements RequiredConnections { get; }

        bool RequiredConnectionsMustBeConnected { get; }

        void SetLicenseData(string licenseData, ReportFeatureUsage reportFeatureUsage);

        void Initialize(Logger logger, Talnelia._360Sync.Platform.IEmailSettings emailSettings, string[] args);

        IIntegrationConfig SetConfiguration(string configFile);

        IIntegrationConfig SetPublishModelConfiguration(string configFile);

        void SetConnections(IIntegrationConnection[] connections);

        void OpenConfigEditor(bool isNew);

        void OpenPublishModelConfigEditor(bool isNew);

        void SaveConfiguration();

        void SaveModelPublishConfiguration();

        bool DoIntegration(out string emailText, bool isPublishModel = false);
    }

    /// <summary>
    /// One connection (a connected client of a data source) handed to an integration.
    /// </summary>
    public interface IIntegrationConnection
    {
        object Connection { get; }

        string UserId { get; }
    }

    /// <summary>
    /// The configuration file of an integration run.
    /// </summary>
    public interface IIntegrationConfig
    {
        string FilePath { get; set; }

        string DisplayName { get; set; }

        string IntegrationType { get; set; }
    }
}

namespace Talnelia._360Sync.Platform
{
    /// <summary>
    /// The e-mail settings a run reports with.
    /// </summary>
    public interface IEmailSettings
    {
        string Server { get; set; }

        int Port { get; set; }

        string FromEmail { get; set; }

        string ToEmail { get; set; }

        string UserName { get; set; }

        string Password { get; set; }

        bool UseSSL { get; set; }

        bool SendOnSuccess { get; set; }

        bool SendOnError { get; set; }

        bool IncludeLogs { get; set; }
    }
}
