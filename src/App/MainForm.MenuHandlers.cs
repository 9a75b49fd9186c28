/*
 * Menu handlers and integration discovery for the main form. Export reads the current selection
 * and the first selected grid row, builds a command line and passes it to a task-scheduling
 * dialog. Other menu items each open one modal dialog or a folder. GetConfigurationControls and
 * LoadIntegrations use reflection to find plug-in types. LoadIntegrations rebuilds the static
 * sourceTable from two candidate files and then calls LoadConfigRows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;

namespace App {
    internal sealed partial class MainForm : Form {
        /// <summary>
        /// Needs a non-empty path box and at least one selected grid row, because the first
        /// selected row is read without a check.
        /// </summary>
        private void OnExportClick(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(this.pathTextBox.Text)) {
                return;
            }
            // Item1 is treated as a file path, since its directory becomes the /start value.
            var tuple = ReadSelection(false);
            var name = this.ResultGrid.SelectedRows[0].Cells[Messages.LookupKey11].Value.ToString();
            var taskName = string.Concat(name, EmbeddedStringReader.ReadString(48569));
            var folder = DefaultFolder;
            var settings = new ProcessSettings();
            settings.FileName = EmbeddedStringReader.ReadString(48600);
            // With Item1 "C:\jobs\a.cfg" and Item2 "x", this gives "C:\jobs\a.cfg x /log:"<name
            // with two substrings removed>" /reapply:true /bc:true /start:C:\jobs".
            settings.Arguments = string.Format("{0} /log:\"{1}\" /reapply:true /bc:true /start:{2}", string.Format("{0} {1}", tuple.Item1, tuple.Item2), name.Replace(EmbeddedStringReader.ReadString(48706), "").Replace(EmbeddedStringReader.ReadString(48709), ""), Path.GetDirectoryName(tuple.Item1));
            // Each embedded integer becomes a flag that is true when nonzero.
            using (var form = new TaskSchedulerDialog(taskName, folder, settings, EmbeddedDataReader.ReadInt32(17284) != 0, EmbeddedDataReader.ReadInt32(17288) != 0)) {
                form.Icon = this.Icon;
                form.ShowDialog(this);
            }
        }
        private void OnOpenHelpClick(object sender, EventArgs e) {
            // Starting a directory path opens it in the shell rather than running a program.
            Process.Start(Program.UserDataPath);
        }
        private void OnAboutClick(object sender, EventArgs e) {
            using (var form = new LogFileDeletionForm(Program.Settings.LogDeletion)) form.ShowDialog(this);
        }
        private void OnOptionsClick(object sender, EventArgs e) {
            using (var form = EmailSettingsForm.CreateWithSettings()) form.ShowDialog(this);
        }
        private void OnLogClick(object sender, EventArgs e) {
            using (var form = new LogDialog(new AssemblyInfo(Assembly.GetExecutingAssembly()), "")) form.ShowDialog(this);
        }
        private static IEnumerable<IConnectionSettings> GetConfigurationControls() {
            // Matches the interface by its full-name string and keeps only types whose assembly
            // sits in the base directory. The trailing separator is trimmed so the
            // case-insensitive comparison matches GetDirectoryName output. Each type is created
            // with its parameterless constructor. The query is deferred until enumerated.
            return Assembly.GetExecutingAssembly().GetTypes().Where(c => c.GetInterface("Talnelia._360Sync.Platform.Extension.IProjectConfigurationControl") != null).Where(c => string.Equals(Path.GetDirectoryName(c.Assembly.Location), AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar), StringComparison.InvariantCultureIgnoreCase)).Select(c => (IConnectionSettings)Activator.CreateInstance(c)).OrderBy(c => c.GetType().Assembly.GetName().Name);
        }
        private void LoadIntegrations() {
            if (!ValidateFile(Talnelia._360Sync.Platform.Program.ProfilePath)) throw new DirectoryNotFoundException(string.Concat("History directory does not exist: ", Talnelia._360Sync.Platform.Program.ProfilePath));
            // The table is static, so its rows and columns are cleared first; re-adding an
            // existing column name would throw.
            MainForm.sourceTable.Clear();
            MainForm.sourceTable.Columns.Clear();
            // Rows.Add below is positional, so its value order must match this column order.
            var c = MainForm.sourceTable.Columns.Add(Messages.LookupKey03, typeof(string));
            var c2 = MainForm.sourceTable.Columns.Add(Messages.LookupKey01, typeof(string));
            var c3 = MainForm.sourceTable.Columns.Add(Messages.LookupKey04, typeof(byte[]));
            MainForm.sourceTable.Columns.Add(Messages.LookupKey06, typeof(string));
            var c4 = MainForm.sourceTable.Columns.Add(Messages.LookupKey02, typeof(string));
            var c5 = MainForm.sourceTable.Columns.Add(Messages.LookupKey07, typeof(string));
            var c6 = MainForm.sourceTable.Columns.Add(Messages.LookupKey05, typeof(string));
            var c7 = MainForm.sourceTable.Columns.Add(Messages.LookupKey09, typeof(string));
            var c8 = new List<String>();
            // Two candidates: the running executable's name under UserDataPath and a fixed DLL
            // under ProfilePath.
            c8.Add(Path.Combine(Talnelia._360Sync.Platform.Program.UserDataPath, AppDomain.CurrentDomain.FriendlyName));
            c8.Add(Path.Combine(Talnelia._360Sync.Platform.Program.ProfilePath, @"360PartNumberingIntegration.dll"));
            foreach (var integration in c8) {
                Assembly assembly;
                try {
                    // A missing file or one that is not a .NET assembly is skipped without a
                    // message.
                    assembly = Assembly.LoadFrom(integration);
                } catch (BadImageFormatException) {
                    continue;
                } catch (FileNotFoundException) {
                    continue;
                }
                Type[] types;
                try {
                    types = assembly.GetTypes();
                } catch (ReflectionTypeLoadException ex) {
                    // The partial type array holds nulls for types that failed to load, hence the
                    // null filter below.
                    types = ex.Types;
                }
                var iIntegrationNames = from t in types where t != null && t.GetInterface(@"Talnelia._360Sync.Platform.Extension.IIntegration") != null select t.FullName;
                // One failing integration stops the rest of this file's types, but the loop
                // continues with the next file.
                try {
                    foreach (var iIntegrationName in iIntegrationNames) {
                        var iIntegration = Talnelia._360Sync.Platform.Program.CreateIntegration(integration, iIntegrationName, false);
                        var fileVersion = FileVersionInfo.GetVersionInfo(integration);
                        // The last column shows "Yes" only when LicenseId is non-empty.
                        MainForm.sourceTable.Rows.Add(integration, iIntegrationName, iIntegration.IconBytes(), iIntegration.Name, fileVersion.FileName, fileVersion.ProductVersion, iIntegration.LicenseId, !string.IsNullOrEmpty(iIntegration.LicenseId) ? @"Yes" : string.Empty);
                    }
                } catch (Exception ex) {
                    MessageDialogs.ShowError(string.Format("Failed to access the list of integrations detected in the following file: \"{0}\" {1}", integration, ex.Message), @"Integration Load Failure");
                }
            }
            LoadConfigRows();
        }
    }
}
