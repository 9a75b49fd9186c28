/*
 * Lists sync configuration XML files from the secondary folder in a grid and maps the selected row
 * back to its file. LoadConfigRows clears the result table and checks the folder. It then sorts
 * each XML file by the first known element name that FindKnownElement reads from it. "Publish
 * Model" rows are added only in read-only mode, while "File Sync" rows are always eligible. When
 * the sync context has requirements, a file is listed only if none of its mapping keys or labels
 * match a requirement value. GetSelectedPath and ReadSelection rebuild a full path from the row's
 * name cell plus ".xml".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.WindowsSync;
using static Talnelia._360Sync.WindowsSync.FeatureSetManager;

namespace App {
    #region Form

    internal sealed partial class MainForm : Form {

        #region Methods

        private void LoadConfigRows() {
            if(ResultTable.Rows.Count != 0)
                ResultTable.Rows.Clear();

            OnStatusUpdate(ResultGrid, EventArgs.Empty);

            // ValidateFile runs first, so a missing folder shows its error dialog even when
            // sourceTable is empty. Rows are loaded only when the folder exists and sourceTable
            // has rows.
            FilterGroup.Enabled = ValidateFile(Program.SecondaryPath) && sourceTable.Rows.Count > 0;

            if(!FilterGroup.Enabled)
                return;

            // With no requirements, files are listed by element name alone, without deserializing
            // their contents.
            if(!Program.SyncContext.Requirements.Any()) {
                string[] entries = Directory.GetFiles(Program.SecondaryPath, "*.xml");

                foreach(string entryPath in entries) {
                    string elementName = FindKnownElement(entryPath);

                    // A file whose element matches neither type adds no row. This includes the
                    // empty name returned for an unreadable file.
                    if(elementName.Equals(typeof(ConfigPublishModel).Name) && IsReadOnlyMode) {
                        DataRow row = ResultTable.NewRow();
                        row[Messages.LookupKey10] = "Publish Model";
                        row[Messages.LookupKey11] = Path.GetFileNameWithoutExtension(entryPath);
                        ResultTable.Rows.Add(row);
                    }

                    if(elementName.Equals(typeof(ConfigFileSync).Name)) {
                        DataRow row = ResultTable.NewRow();
                        row[Messages.LookupKey10] = "File Sync";
                        row[Messages.LookupKey11] = Path.GetFileNameWithoutExtension(entryPath);
                        ResultTable.Rows.Add(row);
                    }
                }
                return;
            }

            string[] files = Directory.GetFiles(Program.SecondaryPath, "*.xml");

            foreach(string entryPath in files) {
                string elementName = FindKnownElement(entryPath);

                if(elementName.Equals(typeof(ConfigPublishModel).Name) && IsReadOnlyMode) {
                    // A null deserialization result is replaced by a new instance before its
                    // mappings are read.
                    ConfigPublishModel publishModel = XmlExtensions.FromXml<ConfigPublishModel>(entryPath, false, false) ?? new ConfigPublishModel();
                    List<string> keys = publishModel.Mappings.Select(SelectorCache.Instance.GetPublishKey).ToList();
                    List<string> labels = publishModel.Mappings.Select(SelectorCache.Instance.GetPublishLabel).ToList();
                    // For example, if one mapping key equals a requirement name, keyRequired is
                    // true and the file is left out. A file shows only when neither its keys nor
                    // its labels overlap the requirements.
                    bool keyRequired = keys.Intersect(Program.SyncContext.Requirements.Select(SelectorCache.Instance.GetRequirementName)).Count() > 0;
                    bool labelRequired = labels.Intersect(Program.SyncContext.Requirements.Select(SelectorCache.Instance.GetRequirementDescription)).Count() > 0;

                    if(!keyRequired && !labelRequired) {
                        DataRow row = ResultTable.NewRow();
                        row[Messages.LookupKey10] = "Publish Model";
                        row[Messages.LookupKey11] = Path.GetFileNameWithoutExtension(entryPath);
                        ResultTable.Rows.Add(row);
                    }
                }

                if(elementName.Equals(typeof(ConfigFileSync).Name)) {
                    ConfigFileSync fileSync = XmlExtensions.FromXml<ConfigFileSync>(entryPath, false, false) ?? new ConfigFileSync();
                    List<string> keys = fileSync.Mappings.Select(SelectorCache.Instance.GetFileKey).ToList();
                    List<string> labels = fileSync.Mappings.Select(SelectorCache.Instance.GetFileLabel).ToList();
                    // File sync mappings are compared against requirement titles and captions,
                    // where publish models use names and descriptions.
                    bool keyRequired = keys.Intersect(Program.SyncContext.Requirements.Select(SelectorCache.Instance.GetRequirementTitle)).Count() > 0;
                    bool labelRequired = labels.Intersect(Program.SyncContext.Requirements.Select(SelectorCache.Instance.GetRequirementCaption)).Count() > 0;

                    if(!keyRequired && !labelRequired) {
                        DataRow row = ResultTable.NewRow();
                        row[Messages.LookupKey10] = "File Sync";
                        row[Messages.LookupKey11] = Path.GetFileNameWithoutExtension(entryPath);
                        ResultTable.Rows.Add(row);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no row is selected, or when the file named by the row is no longer on
        /// disk.
        /// </summary>
        private string GetSelectedPath() {
            if(ResultGrid.SelectedRows.Count == 0)
                return null;

            // For example, a row whose name cell is "Orders" resolves to Orders.xml inside the
            // secondary path.
            string path = Path.Combine(Program.SecondaryPath,
                string.Concat(ResultGrid.SelectedRows[0].Cells[Messages.LookupKey11].Value.ToString(), ".xml"));

            if(!System.IO.File.Exists(path))
                return null;

            return path;
        }

        /// <summary>
        /// A false result also shows an error dialog.
        /// </summary>
        private static bool ValidateFile(string path) {
            if(!Directory.Exists(path)) {
                MessageDialogs.ShowError(string.Format("The folder '{0}' could not be found.", path), "Error");
                return false;
            }

            return true;
        }

        /// <summary>
        /// In folder mode, rebuilds the Tag as the assembly location paired with the quoted file
        /// path, or as null when nothing is selected. Otherwise it returns whatever Tag was last
        /// stored, which may be null.
        /// </summary>
        internal Tuple<string, string> ReadSelection(bool choiceOfFolderMode = false) {
            if(choiceOfFolderMode) {
                if(ResultGrid.SelectedRows.Count == 0)
                    pathTextBox.Tag = null;
                else
                    pathTextBox.Tag = Tuple.Create(typeof(Program).Assembly.Location,
                        string.Format("\"{0}\"", Path.Combine(Program.SecondaryPath,
                        string.Concat(ResultGrid.SelectedRows[0].Cells[Messages.LookupKey11].Value.ToString(), ".xml"))));
            }

            return (Tuple<string, string>)pathTextBox.Tag;
        }

        /// <summary>
        /// Returns the first element name in document order that is in KnownElementNames. It
        /// returns an empty string if none is found or the file cannot be read.
        /// </summary>
        internal static string FindKnownElement(string path) {
            string elementName = "";
            // FileShare.ReadWrite lets the file open even while another handle has it open for
            // writing.
            FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            try {
                using(XmlReader reader = XmlReader.Create(new StreamReader(stream, Encoding.UTF8))) {
                    while(reader.Read()) {
                        string name = reader.Name;

                        if(KnownElementNames.Contains(name)) {
                            elementName = name;
                            break;
                        }
                    }
                }
            } catch {
                // Any read or parse failure is shown in a dialog, and the method then returns the
                // empty name.
                MessageDialogs.ShowError(string.Format("The file '{0}' could not be read.", Path.GetFileName(path)), "Error");
            } finally {
                // Disposing here closes the stream even if XmlReader.Create throws before the
                // using block owns the reader.
                stream.Dispose();
            }

            return elementName;
        }
        #endregion

        #region Events

        private void HandleRefreshClick(object sender, EventArgs e) {
            ShowIntegrationDialog();
        }

        #endregion
    }

    #endregion
}
