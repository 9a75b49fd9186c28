/*
 * Event handlers for a form whose grid shows MappingTable: removing and renumbering rows, toggling
 * a mapping's enabled cell, trimming edited cells, dragging rows, opening help, and scanning a
 * chosen folder behind a small progress window. Row removal and toggling both change MappingTable
 * and then call RefreshButtonColor, so the button state follows the table. Dragging depends on
 * StartDragTracking setting dragIndex and dragBox before HandleGridMouseDown reads them. Cell
 * editing pairs AttachEditingHandler, which stores EditingControl, with CommitCellEdit, which
 * detaches it. Captions, enum values and sizes come from EmbeddedStringReader and
 * EmbeddedDataReader by numeric offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Talnelia._360Sync.WindowsSync;
namespace App
{
    internal sealed partial class FileSyncForm : Form
    {
        /// <summary>
        /// Removes the current row after confirmation. It refuses when there is no current row or
        /// the current row is the first. It then renumbers the order column and rebinds the grid to
        /// a view sorted by that column.
        /// </summary>
        void RefreshGrid(object sender, EventArgs e)
        {
            if (mappingGrid.CurrentRow == null || mappingGrid.CurrentRow.Index == 0 || !MessageDialogs.Confirm(EmbeddedStringReader.ReadString(26631), EmbeddedStringReader.ReadString(14778)))
            {
                return;
            }
            int rowIndex = mappingGrid.CurrentCell.RowIndex;
            // The grid's current row index is used directly as the index into MappingTable.Rows.
            MappingTable.Rows.Remove(MappingTable.Rows[rowIndex]);
            // Columns are collected after the removal, and their ReadOnly flag is set only after
            // the grid is rebound.
            HashSet<DataColumn> columns = CollectColumns(MappingTable);
            int order = EmbeddedDataReader.ReadInt32(9820);
            // Renumbers every remaining row from a stored start by a stored step, so the removed
            // row leaves no gap. For example, a start of 10 and a step of 10 give three rows 10,
            // 20 and 30.
            foreach (DataRow row in MappingTable.Rows)
            {
                row[EmbeddedStringReader.ReadString(28915)] = order;
                order += EmbeddedDataReader.ReadInt32(9824);
            }
            // The row filter is empty, so every row stays visible. Sorting comes from a stored
            // format string filled with the order column.
            mappingGrid.DataSource = new DataView(MappingTable, "", string.Format(EmbeddedStringReader.ReadString(26722), MappingTable.Columns[EmbeddedStringReader.ReadString(28915)]), (DataViewRowState)EmbeddedDataReader.ReadInt32(9828));
            foreach (DataColumn column in columns)
            {
                column.ReadOnly = EmbeddedDataReader.ReadInt32(9832) != 0;
            }
            RefreshButtonColor(sender, e);
            MessageDialogs.ShowNotice(string.Format(EmbeddedStringReader.ReadString(26741), exportButton.Text), EmbeddedStringReader.ReadString(15433));
        }

        /// <summary>
        /// Warns the user, then asks for a folder. It returns unless the dialog result equals a
        /// stored value.
        /// </summary>
        void ChooseFolderAndSync(object sender, EventArgs e)
        {
            MessageDialogs.ShowWarning(EmbeddedStringReader.ReadString(29215), EmbeddedStringReader.ReadString(1152));
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = EmbeddedStringReader.ReadString(29593);
            folderDialog.ShowNewFolderButton = EmbeddedDataReader.ReadInt32(9836) != 0;
            // The using block disposes the dialog on every path, including the early return.
            using (FolderBrowserDialog dialog = folderDialog)
            {
                if ((int)dialog.ShowDialog(this) != EmbeddedDataReader.ReadInt32(9840))
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                Form progress = new Form();
                progress.Text = Application.ProductName;
                progress.FormBorderStyle = (FormBorderStyle)EmbeddedDataReader.ReadInt32(9844);
                progress.StartPosition = (FormStartPosition)EmbeddedDataReader.ReadInt32(9848);
                progress.Size = new Size(EmbeddedDataReader.ReadInt32(9852), EmbeddedDataReader.ReadInt32(9856));
                // The progress form is disposed when this block exits, after the scan finishes or
                // fails.
                using (Form progressForm = progress)
                {
                    progressForm.Controls.Add(new Label
                    {
                        AutoSize = EmbeddedDataReader.ReadInt32(9860) != 0,
                        Dock = (DockStyle)EmbeddedDataReader.ReadInt32(9864),
                        BorderStyle = (BorderStyle)EmbeddedDataReader.ReadInt32(9868),
                        TextAlign = (ContentAlignment)EmbeddedDataReader.ReadInt32(9872),
                        Font = new Font(FontFamily.GenericSansSerif, EmbeddedDataReader.ReadSingle(9876), (FontStyle)EmbeddedDataReader.ReadInt32(9880)),
                        Text = EmbeddedStringReader.ReadString(29797)
                    });
                    // progressLabel is handed to ScanDirectory, which can rewrite its text while
                    // scanning.
                    Label progressLabel = new Label
                    {
                        AutoSize = EmbeddedDataReader.ReadInt32(9884) != 0,
                        Dock = (DockStyle)EmbeddedDataReader.ReadInt32(9888),
                        TextAlign = (ContentAlignment)EmbeddedDataReader.ReadInt32(9892),
                        Padding = new Padding(EmbeddedDataReader.ReadInt32(9896))
                    };
                    progressForm.Controls.Add(progressLabel);
                    progressForm.Show();
                    // DoEvents lets the new window paint before ScanDirectory runs on this same
                    // thread.
                    Application.DoEvents();
                    Thread.Sleep(EmbeddedDataReader.ReadInt32(9900));
                    try
                    {
                        ScanDirectory(dialog.SelectedPath, progressLabel);
                    }
                    catch (Exception ex)
                    {
                        // The error shows the label's last text, so the message reports how far
                        // scanning got when the exception occurred.
                        MessageDialogs.ShowError(string.Format(EmbeddedStringReader.ReadString(29874), progressLabel.Text, ex.Message), EmbeddedStringReader.ReadString(14260));
                    }
                    finally
                    {
                        // The cursor is reset in finally so it is restored whether the scan
                        // succeeds or throws.
                        Cursor = Cursors.Default;
                    }
                }
            }
        }
        void ConfirmRemove(object sender, EventArgs e)
        {
            // Shows the notice only while exitItem is checked. Otherwise the handler does nothing.
            if (exitItem.Checked)
            {
                MessageDialogs.ShowNotice(EmbeddedStringReader.ReadString(30024), EmbeddedStringReader.ReadString(15433));
            }
        }
        void OpenHelp(object sender, EventArgs e)
        {
            Process.Start(EmbeddedStringReader.ReadString(26850));
        }

        void ToggleCellMapping(object sender, DataGridViewCellEventArgs e)
        {
            // The context carries this form and the click arguments so that MatchesCellMapping can
            // test each configuration mapping against the clicked cell.
            CellClickContext context = new CellClickContext();
            context.form = this;
            context.cellArgs = e;
            if (string.Equals(MappingTable.Columns[context.cellArgs.ColumnIndex].ColumnName, EmbeddedStringReader.ReadString(26404)))
            {
                try
                {
                    // First throws when no mapping matches. The catch below then leaves both the
                    // configuration and the table unchanged.
                    ConfigFileSyncMapping mapping = ((IEnumerable<ConfigFileSyncMapping>)Sync.Host.Configuration.Mappings).Where(context.MatchesCellMapping).First();
                    // Converts Enabled to 0 or 1 and compares it to a stored integer. The result
                    // becomes the new Enabled value, which is then copied into the table cell.
                    mapping.Enabled = (mapping.Enabled ? 1 : 0) == EmbeddedDataReader.ReadInt32(9904);
                    MappingTable.Rows[context.cellArgs.RowIndex][EmbeddedStringReader.ReadString(26404)] = mapping.Enabled;
                    RefreshButtonColor(sender, context.cellArgs);
                }
                catch
                { }
            }
        }

        void AttachEditingHandler(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The cast assumes a text box editor. The TextChanged handler added here is removed
            // again in CommitCellEdit.
            EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
            EditingControl.TextChanged += IgnoreEditorEvent;
        }

        void IgnoreEditorEvent(object sender, EventArgs e)
        {
        }

        void CommitCellEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewCell cell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Only the column whose name matches the stored string is trimmed. Other columns
                // just get the editor handler detached.
                if (string.Equals(cell.OwningColumn.Name, EmbeddedStringReader.ReadString(26210)))
                {
                    // A null cell value makes ToString throw. The catch then skips the trimming
                    // and the handler detach.
                    string text = cell.Value.ToString();
                    // Each trim set has a stored length with one stored character. Any slots left
                    // unset hold '\0' and are trimmed as well.
                    char[] leading = new char[EmbeddedDataReader.ReadInt32(9908)];
                    leading[EmbeddedDataReader.ReadInt32(9912)] = (char)EmbeddedDataReader.ReadInt32(9916);
                    string trimmed = text.TrimStart(leading);
                    char[] trailing = new char[EmbeddedDataReader.ReadInt32(9920)];
                    trailing[EmbeddedDataReader.ReadInt32(9924)] = (char)EmbeddedDataReader.ReadInt32(9928);
                    trimmed = trimmed.TrimEnd(trailing);
                    cell.Value = trimmed;
                }
                EditingControl.TextChanged -= IgnoreEditorEvent;
                EditingControl = EditingControlHolder.EditingControl;
            }
            catch
            { }
        }
        void HandleGridMouseDown(object sender, MouseEventArgs e)
        {
            // Starts a drag only when the masked button bits match a stored value and the pointer
            // has left dragBox.
            if (((int)e.Button & EmbeddedDataReader.ReadInt32(9932)) == EmbeddedDataReader.ReadInt32(9936))
            {
                if (dragBox != Rectangle.Empty)
                {
                    if (!dragBox.Contains(e.X, e.Y))
                    {
                        // The grid row at dragIndex, recorded by StartDragTracking, is the drag
                        // payload.
                        mappingGrid.DoDragDrop(mappingGrid.Rows[dragIndex], (DragDropEffects)EmbeddedDataReader.ReadInt32(9940));
                    }
                }
            }
        }
        void StartDragTracking(object sender, MouseEventArgs e)
        {
            // HitTest returns the row under the pointer. A stored sentinel marks a miss.
            dragIndex = mappingGrid.HitTest(e.X, e.Y).RowIndex;
            if (dragIndex != EmbeddedDataReader.ReadInt32(9944))
            {
                Size dragSize = SystemInformation.DragSize;
                // The box is DragSize around the press point, offset by stored divisors, so small
                // pointer jitter does not start a drag.
                dragBox = new Rectangle(new Point(e.X - dragSize.Width / EmbeddedDataReader.ReadInt32(9948),
                e.Y - dragSize.Height / EmbeddedDataReader.ReadInt32(9952)), dragSize);
                return;
            }
            // An empty dragBox blocks HandleGridMouseDown from starting a drag when the press
            // missed a row.
            dragBox = Rectangle.Empty;
        }

        void SetDragEffect(object sender, DragEventArgs e)
        {
            // Sets the same stored effect for every drag over the grid, whatever the data.
            e.Effect = (DragDropEffects)EmbeddedDataReader.ReadInt32(9956);
        }
    }
}
