/*
 * Supplies the integration's license id, icon and images, and opens the modal editors for the
 * file-sync and model-publish settings. Each editor can first seed defaults into the shared Host
 * configuration, then shows a parent dialog and a form bound to this instance. The Save methods
 * write those Host configurations back to their files as XML. The private helpers log errors into
 * Arguments, build the displayed sync path, compare a publish mapping's models, and create and log
 * a mapping's source and target folders on FileSystem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync.Configuration;
using Talnelia._360Sync.WindowsSync.Properties;

namespace Talnelia._360Sync.WindowsSync
{
    public partial class FileSync : IIntegration
    {
        internal static string LicenseTag => "51d63793826a4329ae853a255b6626e3";

        /// <summary>
        /// Returns the same fixed tag as LicenseTag, so both always give one value.
        /// </summary>
        public string LicenseId => LicenseTag;

        /// <summary>
        /// Virtual, so a subclass can swap the icon; OpenConfigEditor skips assigning it when it is
        /// null.
        /// </summary>
        public virtual System.Drawing.Icon Icon => Resources.Icon1;

        internal virtual Image FormImage => Resources._360_32x32ConfigFile;

        internal virtual Image ThumbnailImage => Resources.miniFactoryConnection;

        /// <summary>
        /// Checks whether the integrations a mapping depends on are available.
        /// </summary>
        private static bool CheckMappingRequirements(ConfigFileSyncMapping mapping, out string message)
        {
            message = string.Empty;
            // The requirement list is enumerated once for each side of the mapping, and each check
            // compares its display string with the integration name exactly.
            IEnumerable<IntegrationExtensions.Requirements> requirements = Program.Settings.GetMissingRequirements();

            if (requirements.Any(requirement => requirement.RequirementDisplayString() == mapping.SourceIntegration.Name))
            {
                // Each missing side appends its own text, so a mapping missing both integrations
                // yields two concatenated messages.
                message = string.Concat(
                    message,
                    EmbeddedStringReader.ReadString(4287),
                    mapping.Name,
                    EmbeddedStringReader.ReadString(4328),
                    mapping.SourceIntegration.Name,
                    EmbeddedStringReader.ReadString(4335));
            }

            if (requirements.Any(requirement => requirement.RequirementDisplayString() == mapping.TargetIntegration.Name))
            {
                message = string.Concat(
                    message,
                    EmbeddedStringReader.ReadString(4287),
                    mapping.Name,
                    EmbeddedStringReader.ReadString(4328),
                    mapping.TargetIntegration.Name,
                    EmbeddedStringReader.ReadString(4390));
            }

            // Returns whether "no message was built" equals a flag read from embedded data, so
            // which result means success depends on that stored value.
            return string.IsNullOrEmpty(message) == (EmbeddedDataReader.ReadInt32(1060) != 0);
        }

        /// <summary>
        /// Open Config Editor.
        /// </summary>
        /// <param name="isNew">Indicates whether to create a new instance.</param>
        public void OpenConfigEditor(bool isNew)
        {
            if (isNew)
            {
                // Defaults are written into the Host configuration before the form is constructed,
                // so the new form reads them.
                Host.ConfigFileSync.CreateEnableConfiguraion(false);
                Host.ConfigFileSync.CreateAutoAddConfiguraion(EmbeddedDataReader.ReadInt32(1068) != 0);
                Host.ConfigFileSync.CreatePartNumberToFileNameMapping(EmbeddedDataReader.ReadInt32(1072) != 0);
            }

            var parent = ConfigurationDialogs.ConfigurationDialogParent(FormImage, out var configurationDialogLifetime);
            parent.Show();

            // Lets the form append text through the parent dialog's lifetime object without
            // holding that object itself.
            void AppendProductName(string text) => configurationDialogLifetime.AppendProductName(text);

            AppendProductName("");

            using (FileSyncForm form = new FileSyncForm(this, AppendProductName))
            {
                parent.BringToFront();
                form.Text = string.Concat(this.GetDisplayName(), EmbeddedStringReader.ReadString(4445));

                if (Icon != null)
                {
                    form.Icon = Icon;
                }

                form.versionLabel.Text = LicenseHandler.FormatMessage(LicenseHandler.LicenseConfigurations.LimitMessage, "", EmbeddedDataReader.ReadInt32(1076) != 0);

                if (isNew)
                {
                    if (form.SaveItem.Enabled)
                    {
                        // The save click is queued for when the form first appears, and only if
                        // SaveItem was already enabled after construction.
                        form.Shown += (sender, e) => form.SaveItem.PerformClick();
                    }
                }
                // Blocks until the form closes; the using block then disposes it.
                form.ShowDialog();
            }
        }

        /// <summary>
        /// For Opening Model Publish Confoguration.
        /// </summary>
        /// <param name="isNew">Indicates whether to create a new instance.</param>
        public void OpenPublishModelConfigEditor(bool isNew)
        {
            if (isNew)
            {
                Host.ConfigPublishModel.CreateDefaultEnableForPublish(EmbeddedDataReader.ReadInt32(1080) != 0);
            }

            var parent = ConfigurationDialogs.ConfigurationDialogParent(FormImage, out var configurationDialogLifetime);
            parent.Show();

            void AppendProductName(string text) => configurationDialogLifetime.AppendProductName(text);

            AppendProductName("");

            using (Talnelia._360Sync.WindowsSync.Configuration.PublishModelConfig form = new Talnelia._360Sync.WindowsSync.Configuration.PublishModelConfig(this, AppendProductName))
            {
                parent.BringToFront();
                form.Text = string.Concat(this.GetDisplayName(), EmbeddedStringReader.ReadString(4445));

                if (Icon != null)
                {
                    form.Icon = Icon;
                }

                form.statusLabel.Text = LicenseHandler.FormatMessage(LicenseHandler.LicenseConfigurations.LimitMessage, "", EmbeddedDataReader.ReadInt32(1084) != 0);
                // The dialog result is stored but not read.
                var res = form.ShowDialog();
            }
        }

        /// <summary>
        /// This method Write to Conifguration.
        /// </summary>
        public void SaveConfiguration()
        {
            // Serializes the whole configuration and replaces the file's contents; I/O errors from
            // WriteAllText propagate to the caller.
            System.IO.File.WriteAllText(Host.ConfigFileSync.FilePath, Host.ConfigFileSync.ToXml<ConfigFileSync>());
        }

        /// <summary>
        /// For publish models configuration.
        /// </summary>
        public void SaveModelPublishConfiguration()
        {
            System.IO.File.WriteAllText(Host.ConfigPublishModel.FilePath, Host.ConfigPublishModel.ToXml<ConfigPublishModel>());
        }

        /// <summary>
        /// Logs the specified message to the logfile.
        /// </summary>
        internal void LogMessage(string logMessage, Exception exception, bool writeToForm = true)
        {
            // A null message is logged as an empty string.
            logger.Error(logMessage ?? "", exception);

            if (!writeToForm)
            {
                logger.Debug(EmbeddedStringReader.ReadString(4962));
                // In this branch the exception must not be null, and the text added to Arguments
                // becomes its innermost exception's message instead of logMessage.
                logMessage = exception.GetBaseException().Message;
            }

            // Without that replacement, logMessage is added as passed, even if null.
            Arguments.Add(logMessage);
        }

        /// <summary>
        /// Builds the displayed sync path from the source and target locations.
        /// </summary>
        private void SetSyncPath(string sourcePath, string targetPath = null)
        {
            string sourceName = ResolveName(FileSystem.Source, sourcePath);
            // With no target path, the target name is empty.
            string targetName = targetPath == null ? "" : ResolveName(FileSystem.Target, targetPath);

            // When the source resolves to this particular name, the two names swap places, so that
            // name always ends up second in the formatted path.
            if (string.Equals(sourceName, EmbeddedStringReader.ReadString(5023)))
            {
                sourceName = targetName;
                targetName = EmbeddedStringReader.ReadString(5023);
            }

            FileSystem.SyncPath = string.Format(EmbeddedStringReader.ReadString(5040), sourceName, targetName);
        }

        /// <summary>
        /// Compares the source and target models of a publish mapping.
        /// </summary>
        private int CompareMappings(ConfigPublishModelMapping mapping)
        {
            // FileSystem.Source must implement IPublishModelStore, or the cast throws
            // InvalidCastException.
            return ((IPublishModelStore)FileSystem.Source).Models.Compare(
                mapping.Model.SourceId,
                mapping.Model.TargetId,
                EmbeddedDataReader.ReadInt32(1164) != 0);
        }

        /// <summary>
        /// Prepares the source and target folders of a mapping and logs both locations.
        /// </summary>
        private bool SyncMappingPaths(string sourcePath, string targetPath, ref FileStats stats)
        {
            // ConflictState is a struct used without new; IsEnabled starts from an embedded flag,
            // and either ReportConflict call can change it through ref.
            ConflictState conflict;
            conflict.IsEnabled = EmbeddedDataReader.ReadInt32(1168) != 0;

            string sourceFullPath = FileSystem.Source.GetFullPath(sourcePath);
            string targetFullPath = FileSystem.Target.GetFullPath(targetPath);
            // Because stats is passed by ref, the caller sees the source's full path.
            stats.Path = sourceFullPath;

            logger.Info(EmbeddedStringReader.ReadString(6501), sourceFullPath);
            // Each folder is created through its own file system from the relative path, while the
            // full paths are used only for logging.
            FileSystem.Source.CreateDirectory(sourcePath);
            logger.Info(EmbeddedStringReader.ReadString(6550), targetFullPath);
            FileSystem.Target.CreateDirectory(targetPath);

            ReportConflict(EmbeddedStringReader.ReadString(6609), FileSystem.Source, sourcePath, ref conflict);
            ReportConflict(EmbeddedStringReader.ReadString(6622), FileSystem.Target, targetPath, ref conflict);

            string sourceLabel = string.Concat(EmbeddedStringReader.ReadString(6645), FileSystem.Source.ExtensionName);
            string targetLabel = string.Concat(EmbeddedStringReader.ReadString(6668), FileSystem.Target.ExtensionName);
            // Both labels are padded to the longer length so the two logged paths line up; for
            // example, labels of 12 and 9 characters are both padded to 12.
            int width = Math.Max(sourceLabel.Length, targetLabel.Length);

            logger.Info(EmbeddedStringReader.ReadString(6675), sourceLabel.PadRight(width), sourceFullPath);
            logger.Info(EmbeddedStringReader.ReadString(6675), targetLabel.PadRight(width), targetFullPath);

            // Returns the conflict flag as left by the ReportConflict calls.
            return conflict.IsEnabled;
        }
    }
}
