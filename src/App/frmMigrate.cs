/*
 * Part of a Windows Forms form that edits a grid of sync mappings. It holds event handlers, a
 * helper that turns a failing or null string getter into display text, and nested helpers for
 * display names, DataRow filtering and sort keys, matching a clicked grid row to a mapping, and
 * column names. Many comparisons, indexes and names are read at runtime from EmbeddedDataReader
 * and EmbeddedStringReader rather than written as literals.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    internal sealed partial class FileSyncForm : Form
    {
        void UpdateStatusLabel(object sender, EventArgs e)
        {
            // The checkbox state becomes 0 or 1 and is compared with a stored integer, so the
            // label shows only when the checkbox matches that stored value.
            countLabel.Visible = (SaveItem.Checked ? 1 : 0) == EmbeddedDataReader.ReadInt32(10920);
        }

        /// <summary>
        /// Runs the getter and swaps a null result for a stored string. Any exception is caught and
        /// its Message returned, so callers get text instead of a throw.
        /// </summary>
        internal static string SafeGetString(Func<string> func)
        {
            try
            {
                return func() ?? EmbeddedStringReader.ReadString(30819);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        void SaveCurrentPage(object sender, EventArgs e)
        {
            // Passes this form as the sender, so the handler gets the form and not the control
            // that raised the event.
            Connection.OnControlChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each getter falls back to the same stored string as SafeGetString when the connection
        /// returns null. Both match Func&lt;string&gt;, so they can be passed to SafeGetString.
        /// </summary>
        private sealed class DisplayNameResolver
        {
            public IProjectConnection source;

            internal string GetPrimaryText()
            {
                return source.GetProjectName() ?? EmbeddedStringReader.ReadString(30819);
            }

            internal string GetSecondaryText()
            {
                return source.GetFolderName() ?? EmbeddedStringReader.ReadString(30819);
            }
        }

        [Serializable]
        internal sealed class RowFilters
        {
            public static Func<DataRow, bool> RowFilter;
            public static Func<DataRow, int> RowKeySelector;
            public static Func<DataRow, bool> ChangedRowFilter;
            public static Func<DataRow, int> ChangedRowKeySelector;
            /// <summary>
            /// The shared instance whose methods match the static delegate types above.
            /// </summary>
            public static readonly RowFilters Default = new RowFilters();

            internal bool IsRowEnabled(DataRow row)
            {
                // The RowState match becomes 0 or 1 and is then compared with a second stored
                // integer, so this returns either the match or its negation.
                return ((int)row.RowState == EmbeddedDataReader.ReadInt32(75524) ? 1 : 0) == EmbeddedDataReader.ReadInt32(75528);
            }

            internal int GetRowSortKey(DataRow row)
            {
                // The cast requires the cell to hold a boxed int; DBNull or another type throws
                // InvalidCastException.
                return (int)row[EmbeddedStringReader.ReadString(28915)];
            }

            internal bool HasPendingChanges(DataRow row)
            {
                DataRowState[] states = new DataRowState[EmbeddedDataReader.ReadInt32(75532)];
                // Slots left unset hold DataRowState 0, which no real row state equals, so they
                // never match.
                states[EmbeddedDataReader.ReadInt32(75536)] = (DataRowState)EmbeddedDataReader.ReadInt32(75540);
                states[EmbeddedDataReader.ReadInt32(75544)] = (DataRowState)EmbeddedDataReader.ReadInt32(75548);
                return (states.Contains(row.RowState) ? 1 : 0) == EmbeddedDataReader.ReadInt32(75552);
            }

            internal int GetRowSortOrder(DataRow row)
            {
                return (int)row[EmbeddedStringReader.ReadString(28915)];
            }
        }

        private sealed class CellClickContext
        {
            public FileSyncForm form;
            public DataGridViewCellEventArgs cellArgs;

            internal bool MatchesCellMapping(Talnelia._360Sync.WindowsSync.ConfigFileSyncMapping mapping)
            {
                // The grid row index is used directly as the table row index, so grid and table
                // row order must agree. The comparison is ordinal and case-sensitive.
                return string.Equals(mapping.Name, form.MappingTable.Rows[cellArgs.RowIndex][EmbeddedStringReader.ReadString(26210)].ToString());
            }
        }

        private struct ProcessOrderFields
        {
            public const string ProcessOrderLabel = "Process Order";
            public const string NameColumn = "Name";
            public const string EnabledColumn = "Enabled";
            public const string SourceColumn = "Source";
            public const string SourceProjectIdColumn = "SourceProjectId";
            public const string SourceFolderColumn = "SourceFolder";
            public const string SourceProjectLabel = "Source Project";
            public const string SourceFolderLabel = "Source Folder";
            public const string SourceAdditionalDataLabel = "Source Additional Data";
            public const string DestinationColumn = "Destination";
            public const string DestinationProjectIdColumn = "DestinationProjectId";
            public const string DestinationFolderColumn = "DestinationFolder";
            public const string DestinationProjectLabel = "Destination Project";
            public const string DestinationFolderLabel = "Destination Folder";
            public const string DestinationAdditionalDataLabel = "Destination Additional Data";
        }
    }
}
