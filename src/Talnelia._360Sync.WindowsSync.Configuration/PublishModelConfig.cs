/*
 * A Windows Forms dialog for editing the list of publish-model mappings held by the host
 * configuration of a sync integration. The constructor copies every configured mapping into a
 * DataTable, and the grid is bound to a view of that table sorted by the order column. Adding,
 * editing, removing, reordering by drag and toggling Enabled all change only the table. The
 * exception is the Enabled toggle, which also flips a mapping already in the configuration. Save
 * rebuilds the configuration's mapping list from the table and persists it. Load must run before
 * anything calls UpdateSaveButton, because it creates the dirty tracker and wires its events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;

namespace Talnelia._360Sync.WindowsSync.Configuration
{
    public partial class PublishModelConfig : Form
    {
        /// <summary>
        /// The sync integration whose host holds the publish-model configuration being edited.
        /// </summary>
        internal FileSync integration;
        /// <summary>
        /// Working copy of the mappings, one row per mapping. Drag-drop replaces this field with a
        /// reordered copy, so any reference kept to the earlier table no longer reaches the grid.
        /// </summary>
        internal DataTable mappingTable;
        /// <summary>
        /// Created in Load, not in the constructor. UpdateSaveButton reads it without a null check,
        /// so that method needs Load to have run first.
        /// </summary>
        private FormDirtyTracker dirtyTracker;
        /// <summary>
        /// An extra unsaved flag that is OR-ed into the save checks. In the code shown it is only
        /// ever reset to false, after a successful save.
        /// </summary>
        private bool hasPendingChanges;
        /// <summary>
        /// The text box editor the grid shows for the cell being edited. EditingControlShowing sets
        /// it, and CellEndEdit unhooks it and clears it.
        /// </summary>
        private DataGridViewTextBoxEditingControl _sourceFileNameColumn;

        /// <summary>
        /// The feedback callback receives the loading progress as a percentage string, once for
        /// each mapping.
        /// </summary>
        public PublishModelConfig(FileSync integration, Action<string> feedback)
        {
            InitializeComponent();
            this.integration = integration;
            this.pbPastLogo.Image = this.integration.ThumbnailImage;

            // initialize mappings table
            mappingTable = new DataTable();
            // Order is the 1-based position of a mapping. It is read-only so the grid can't edit
            // it, and the code that renumbers rows unlocks it first through UnlockReadOnlyColumns.
            var mapId = new DataColumn(ColumnNames.ProcessOrder, typeof(int));
            mapId.ReadOnly = true;
            // Name and Enabled are the only writable columns. Every other column is set only by
            // code that unlocks it first.
            var target = new DataColumn(ColumnNames.PublishName, typeof(string));
            var enabled = new DataColumn(ColumnNames.PublishEnabled, typeof(bool));
            var source = new DataColumn(ColumnNames.SourceName, typeof(string));
            source.ReadOnly = true;
            var forgeHubId = new DataColumn(ColumnNames.ForgeHubId, typeof(string));
            forgeHubId.ReadOnly = true;
            var forgeProjectId = new DataColumn(ColumnNames.ForgeProjectId, typeof(string));
            forgeProjectId.ReadOnly = true;
            var forgeFolderId = new DataColumn(ColumnNames.ForgeFolderId, typeof(string));
            forgeFolderId.ReadOnly = true;
            var forgeItemId = new DataColumn(ColumnNames.ForgeItemId, typeof(string));
            forgeItemId.ReadOnly = true;
            var forgeProjectName = new DataColumn(ColumnNames.ForgeProjectName, typeof(string));
            forgeProjectName.ReadOnly = true;
            var forgeItemName = new DataColumn(ColumnNames.ForgeItemName, typeof(string));
            forgeItemName.ReadOnly = true;
            // With AutoGenerateColumns, the grid columns appear in this order. CellContentClick
            // relies on this when it reads a table column by grid column index.
            foreach (var c in new[]
                     {
                         mapId, target, enabled, source, forgeHubId, forgeProjectId, forgeFolderId, forgeItemId,
                         forgeProjectName, forgeItemName
                     })
                mappingTable.Columns.Add(c);
            this.dgvMappings.AutoGenerateColumns = true;

            // The view sorts by the order column and shows current rows only. The format argument
            // is a DataColumn, whose ToString yields its column name, which gives "[Order] ASC".
            this.dgvMappings.DataSource =
                new DataView(mappingTable, "",
                    string.Format("[{0}] ASC", mappingTable.Columns[ColumnNames.ProcessOrder]), DataViewRowState.CurrentRows);
            this.dgvMappings.RowHeadersWidth = 25;
            // Hidden columns still carry the source name and ids that Save writes back.
            this.dgvMappings.Columns[ColumnNames.SourceName].Visible = false;
            this.dgvMappings.Columns[ColumnNames.ProcessOrder].Width = 50;
            this.dgvMappings.Columns[ColumnNames.PublishName].Width = 200;
            this.dgvMappings.Columns[ColumnNames.PublishEnabled].Width = 60;
            this.dgvMappings.Columns[ColumnNames.ForgeHubId].Visible = false;
            this.dgvMappings.Columns[ColumnNames.ForgeProjectId].Visible = false;
            this.dgvMappings.Columns[ColumnNames.ForgeFolderId].Visible = false;
            this.dgvMappings.Columns[ColumnNames.ForgeProjectName].Width = 200;
            this.dgvMappings.Columns[ColumnNames.ForgeItemId].Visible = false;
            this.dgvMappings.Columns[ColumnNames.ForgeItemName].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Populate the mappings
            var connections = new Dictionary<string, IProjectConnection>();
            // order advances even when a mapping throws. If the throw happens before Rows.Add,
            // that mapping leaves a gap: with three mappings where the second fails while filling
            // its row, the rows get orders 1 and 3.
            int order = 1;
            foreach (var mapping in this.integration.Host.ConfigPublishModel.Mappings)
            {
                try
                {
                    var row = mappingTable.NewRow();
                    row[ColumnNames.ProcessOrder] = order;
                    row[ColumnNames.SourceName] = mapping.Source.Name;
                    row[ColumnNames.PublishName] = mapping.Name;
                    row[ColumnNames.PublishEnabled] = mapping.Source.Enabled;
                    row[ColumnNames.ForgeHubId] = mapping.Source.HubId;
                    row[ColumnNames.ForgeProjectId] = mapping.Source.ProjectId;
                    row[ColumnNames.ForgeFolderId] = mapping.Source.FolderId;
                    row[ColumnNames.ForgeProjectName] = mapping.Source.ProjectName;
                    row[ColumnNames.ForgeItemId] = mapping.Source.ItemId;
                    row[ColumnNames.ForgeItemName] = mapping.Source.ItemName;

                    mappingTable.Rows.Add(row);
                    // Progress is this mapping's position over the total. With 4 mappings the
                    // second reports 2/4 = 0.5, which P0 formats as a whole percentage.
                    decimal progress = decimal.Divide(order, this.integration.Host.ConfigPublishModel.Mappings.Count);
                    feedback(progress.ToString("P0"));
                    // resolve the connection of the mapping source
                    var connection = (ItemPickerControl)GetConnection(connections, mapping.Source);
                }
                catch (Exception ex)
                {
                    // Each failing mapping gets its own error dialog, and the loop goes on with
                    // the rest.
                    MessageDialogs.ShowError(string.Format("Failed to load map {0}: {1}", order, ex.Message), "Publish Models");
                }
                order++;
            }
            // AcceptChanges marks every loaded row Unchanged, so GetChanges returns null and the
            // form opens with nothing unsaved.
            mappingTable.AcceptChanges();
        }

        private void PublishModelConfig_Load(object sender, EventArgs e)
        {
            // Fills the label's {0} placeholder with the order column's name.
            lblInfo.Text = string.Format(lblInfo.Text, ColumnNames.ProcessOrder);
            this.FormClosing += PublishModelConfig_FormClosing;
            // The check state is set before CheckedChanged is hooked below, so loading the saved
            // value doesn't report a change to the tracker.
            menuPublishChildrenOf.Checked = this.integration.Host.ConfigPublishModel.PublishChildModels;
            dirtyTracker = new FormDirtyTracker(this);
            // Both tracker events recolor the save button.
            dirtyTracker.Dirty += new FormDirtyTracker.DirtyHandler(UpdateSaveButton);
            dirtyTracker.Changed += new FormDirtyTracker.DirtyHandler(UpdateSaveButton);
            menuPublishChildrenOf.CheckedChanged += menuPublishChildrenOf_CheckedChanged;
        }

        private void PublishModelConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only when there are unsaved changes and the user declines to
            // abandon them.
            if (HasUnsavedChanges())
            {
                if (!MessageDialogs.ConfirmAbandonChanges("There are unsaved changes. Close without saving?", "Unsaved Changes"))
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Store the mappings in the application settings
        /// </summary>
        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell edit still in progress into the table before the rows are
            // read.
            dgvMappings.EndEdit();
            this.integration.Host.ConfigPublishModel.PublishChildModels = menuPublishChildrenOf.Checked;
            // The configured list is rebuilt from scratch: it is cleared, then one mapping is
            // added per live row in order-column order, so the saved list order follows the order
            // column.
            this.integration.Host.ConfigPublishModel.Mappings.Clear();
            var rows = mappingTable.AsEnumerable()
                .Where(r => r.RowState != DataRowState.Deleted)
                .OrderBy(r => (int)r[ColumnNames.ProcessOrder]);
            foreach (DataRow row in rows)
            {
                var publishModels = this.integration.Host.ConfigPublishModel.Mappings;
                var mapping = new ConfigPublishModelMapping();
                mapping.Name = row[ColumnNames.PublishName].ToString();
                // The Enabled cell sets both the mapping flag and its source end point flag.
                mapping.Enabled = (bool)row[ColumnNames.PublishEnabled];
                var endPoint = new ConfigPublishModelMappingEndPoint();
                endPoint.Name = row[ColumnNames.SourceName].ToString();
                endPoint.ProjectId = row[ColumnNames.ForgeProjectId].ToString();
                endPoint.FolderId = row[ColumnNames.ForgeFolderId].ToString();
                endPoint.HubId = row[ColumnNames.ForgeHubId].ToString();
                endPoint.Enabled = (bool)row[ColumnNames.PublishEnabled];
                // These direct casts need the cells to hold strings, unlike the ToString calls
                // above.
                endPoint.ItemId = (string)row[ColumnNames.ForgeItemId];
                endPoint.ItemName = (string)row[ColumnNames.ForgeItemName];
                endPoint.ProjectName = (string)row[ColumnNames.ForgeProjectName];
                mapping.Source = endPoint;
                publishModels.Add(mapping);
            }
            try
            {
                // On failure the method returns before AcceptChanges, so the table still reports
                // its changes. The configured mapping list has already been rebuilt at this point.
                this.integration.SaveModelPublishConfiguration();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Accepting the changes and clearing both flags makes HasUnsavedChanges false.
            mappingTable.AcceptChanges();
            MessageDialogs.ShowNotice("Publish model settings saved.", "Publish Models");
            hasPendingChanges = false;
            dirtyTracker.ClearDirty();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The selection dialog picks which integration the new mapping belongs to. Its combo
            // box text is passed on as that integration's name.
            using (var selection = new SyncSelectionForm())
            {
                if (selection.ShowDialog(this) != DialogResult.OK)
                    return;
                // A null row with isNew true means ApplyMapping will append a new row.
                EditMapping(selection.targetComboBox.Text, null, true);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvMappings.SelectedRows == null || dgvMappings.SelectedRows.Count == 0)
                return;
            // Each grid row is bound to a DataRowView, and Row returns the underlying table row
            // whatever the sort.
            DataRow row = ((DataRowView)dgvMappings.SelectedRows[0].DataBoundItem).Row;
            EditMapping((string)row[ColumnNames.SourceName], row, false);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (dgvMappings.SelectedRows == null || dgvMappings.SelectedRows.Count == 0 ||
                !MessageDialogs.Confirm("Remove the selected mapping?", "Remove Mapping"))
                return;
            // The grid row index is used as a table position. The two match because new rows are
            // appended with the highest order and a reorder rebuilds the table in order.
            int index = dgvMappings.CurrentRow.Index;
            // Rows.Remove acts like Delete followed by AcceptChanges, so the row leaves the table
            // entirely rather than staying in the Deleted state.
            mappingTable.Rows.Remove(mappingTable.Rows[index]);
            // The order column is read-only, so it is unlocked for renumbering and relocked at the
            // end.
            HashSet<DataColumn> readOnlyColumns = UnlockReadOnlyColumns(mappingTable);
            int order = 1;
            // Renumbers the remaining rows 1..n in table order: removing the second of orders 1,
            // 2, 3 leaves 1, 3, which becomes 1, 2.
            foreach (DataRow row in mappingTable.Rows)
            {
                row[ColumnNames.ProcessOrder] = order;
                order++;
            }
            // Rebinding the grid to a fresh view shows the new numbering.
            dgvMappings.DataSource = new DataView(mappingTable, "",
                string.Format("[{0}] ASC", mappingTable.Columns[ColumnNames.ProcessOrder]), DataViewRowState.CurrentRows);
            foreach (DataColumn column in readOnlyColumns)
                column.ReadOnly = true;
            UpdateSaveButton(sender, e);
            MessageDialogs.ShowNotice(string.Format("Mapping removed. Click {0} to keep the change.", btnSaveChanges.Text), "Publish Models");
        }

        private void menuPublishChildrenOf_Click(object sender, EventArgs e)
        {
            // Writes the check state straight into the live host configuration. It reaches storage
            // only when Save persists the configuration.
            this.integration.Host.ConfigPublishModel.PublishChildModels = menuPublishChildrenOf.Checked;
        }

        /// <summary>
        /// Toggle the enabled state of a mapping
        /// </summary>
        private void dgvMappings_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report negative indices.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            ((DataGridView)sender).CancelEdit();
            if (mappingTable.Columns[e.ColumnIndex].ColumnName == ColumnNames.PublishEnabled)
            {
                try
                {
                    // Finds the configured mapping by publish name, taking the first match if
                    // names repeat.
                    var mapping = this.integration.Host.ConfigPublishModel.Mappings
                        .Where(m => m.Name == mappingTable.Rows[e.RowIndex][ColumnNames.PublishName].ToString())
                        .FirstOrDefault();
                    // The row has no configured mapping yet, for example one added or renamed
                    // since load, so only the table cell flips.
                    if (mapping == null)
                    {
                        mappingTable.Rows[e.RowIndex][ColumnNames.PublishEnabled] = !(bool)mappingTable.Rows[e.RowIndex][ColumnNames.PublishEnabled];
                        UpdateSaveButton(sender, e);
                        return;
                    }
                    // For a configured mapping, both the mapping and its source flag flip in the
                    // live configuration, and the cell takes the mapping's new value.
                    mapping.Enabled = !mapping.Enabled;
                    mapping.Source.Enabled = !mapping.Source.Enabled;
                    mappingTable.Rows[e.RowIndex][ColumnNames.PublishEnabled] = mapping.Enabled;
                    UpdateSaveButton(sender, e);
                }
                catch
                {
                }
            }
        }

        private void pbPastLogo_Click(object sender, EventArgs e)
        {
            // Opens the web address with the shell's default handler.
            Process.Start("https://www.sync-vendor.example/");
        }

        private void dgvMappings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Checkbox cells use no editing control, so only the text columns raise this event,
            // and the cast to a text box editor holds.
            _sourceFileNameColumn = (DataGridViewTextBoxEditingControl)e.Control;
            // The handler is attached each time an editor is shown and detached in CellEndEdit, so
            // each edit has one subscription.
            this._sourceFileNameColumn.TextChanged += _sourceFileNameColumn_TextChanged;
        }

        void _sourceFileNameColumn_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up an edited publish name
        /// </summary>
        private void dgvMappings_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewCell cell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Only the publish name column is cleaned.
                if (cell.OwningColumn.Name == ColumnNames.PublishName)
                {
                    string currentSelection = cell.Value.ToString();
                    char[] spaces = new char[1];
                    spaces[0] = ' ';
                    // Trims spaces from both ends, then trailing dots: "  Model.. " becomes
                    // "Model.." and then "Model". Tabs and other whitespace are kept.
                    string cleaned = currentSelection.Trim(spaces);
                    string trimmed = cleaned;
                    char[] dots = new char[1];
                    dots[0] = '.';
                    cleaned = trimmed.TrimEnd(dots);
                    cell.Value = cleaned;
                }
                // Detaches the handler added when the editor was shown.
                this._sourceFileNameColumn.TextChanged -= _sourceFileNameColumn_TextChanged;
                _sourceFileNameColumn = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drag-drop support
        /// </summary>
        int _rowIndexOfItemUnderMouseToDrag;
        /// <summary>
        /// A DragSize box centred on the mouse-down point. Rectangle.Empty means no row was
        /// pressed, so no drag can start.
        /// </summary>
        Rectangle _dragBoxFromMouseDown;
        /// <summary>
        /// Grid row index under the drop point, or -1 when the drop lands outside the rows.
        /// </summary>
        int _rowIndexOfItemToDrop;

        private void dgvMappings_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag counts.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // If the mouse moves outside the rectangle, start the drag.
                if (_dragBoxFromMouseDown != Rectangle.Empty)
                {
                    // The drag starts only once the pointer leaves the box, so a small jitter
                    // during a click doesn't start one.
                    if (!_dragBoxFromMouseDown.Contains(e.X, e.Y))
                    {
                        // Proceed with the drag and drop, passing in the list item.
                        DragDropEffects dropEffect = dgvMappings.DoDragDrop(dgvMappings.Rows[_rowIndexOfItemUnderMouseToDrag],
                            DragDropEffects.Move);
                    }
                }
            }
        }

        private void dgvMappings_MouseDown(object sender, MouseEventArgs e)
        {
            // Get the index of the item the mouse is below.
            _rowIndexOfItemUnderMouseToDrag = dgvMappings.HitTest(e.X, e.Y).RowIndex;
            // HitTest gives -1 when the point is not on a row, such as a header or empty space.
            if (_rowIndexOfItemUnderMouseToDrag != -1)
            {
                // Remember the point where the mouse down occurred.
                // The DragSize indicates the size that the mouse can move
                // before a drag event should be started.
                var dragSize = SystemInformation.DragSize;

                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.
                _dragBoxFromMouseDown = new Rectangle(
                    new Point(
                        e.X - (dragSize.Width / 2),
                        e.Y - (dragSize.Height / 2)),
                    dragSize);
                // Returning here keeps the box. Otherwise the reset below runs.
                return;
            }
            // Reset the rectangle if the mouse is not over an item.
            _dragBoxFromMouseDown = Rectangle.Empty;
        }

        private void dgvMappings_DragOver(object sender, DragEventArgs e)
        {
            // Any drag over the grid is accepted as a move.
            e.Effect = DragDropEffects.Move;
        }

        private void dgvMappings_DragDrop(object sender, DragEventArgs e)
        {
            // The mouse locations are relative to the screen, so they must be
            // converted to client coordinates.
            var clientPoint = dgvMappings.PointToClient(new Point(e.X, e.Y));
            // Screen coordinates are converted to client coordinates before the hit test.
            _rowIndexOfItemToDrop = dgvMappings.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            if (e.Effect == DragDropEffects.Move)
            {
                object draggedRow = e.Data.GetData(typeof(DataGridViewRow));
                // A drop outside the rows changes nothing.
                if (_rowIndexOfItemToDrop < 0)
                    return;

                // The row is moved within a list in table order: dragging index 0 onto index 2 of
                // [A, B, C, D] gives [B, C, A, D].
                var rows = mappingTable.Rows.Cast<DataRow>().ToList();
                var rowToMove = mappingTable.Rows[_rowIndexOfItemUnderMouseToDrag];
                rows.RemoveAt(_rowIndexOfItemUnderMouseToDrag);
                rows.Insert(_rowIndexOfItemToDrop, rowToMove);

                // Copy keeps the schema, including column names and ReadOnly flags. Clearing the
                // copy doesn't touch the original table's rows.
                DataTable reordered = mappingTable.Copy();
                reordered.Rows.Clear();
                // The copy's own columns are unlocked and relocked, since they are separate
                // objects from the original columns.
                HashSet<DataColumn> readOnlyColumns = UnlockReadOnlyColumns(reordered);
                int order = 1;
                foreach (DataRow row in rows)
                {
                    // ItemArray copies the values into a new row, and then the row at position
                    // order - 1, the one just added, gets its new order.
                    DataRow added = reordered.Rows.Add(row.ItemArray);
                    reordered.Rows[order - 1][ColumnNames.ProcessOrder] = order;
                    order++;
                }
                // Every row in the new table is in the Added state, so GetChanges is non-null and
                // the form counts as unsaved until Save accepts the changes.
                mappingTable = reordered;
                foreach (DataColumn column in readOnlyColumns)
                    column.ReadOnly = true;
                // Rebinding is needed because the grid still shows a view of the old table.
                dgvMappings.DataSource = new DataView(mappingTable, "",
                    string.Format("[{0}] ASC", mappingTable.Columns[ColumnNames.ProcessOrder]), DataViewRowState.CurrentRows);
            }
        }

        /// <summary>
        /// open the publish settings of a mapping, a new one when no row is given
        /// </summary>
        private void EditMapping(string integrationName, DataRow row, bool isNew)
        {
            var extension = (IntegrationBase)FileSync.FindIntegration(integrationName);
            // ConnectWithPriority picks the connection for this integration from the host's
            // connections.
            IProjectConnection connection = extension.ConnectWithPriority(this.integration.Host.Connections);
            using (var settingsForm = new PublishSettingsForm(extension.ExtensionName, connection, row, "", ProjectSettingsHolder.Settings))
            {
                // When validation fails, the method returns without opening the settings form.
                if (!settingsForm.ValidateItems(true, true))
                    return;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // An edit pre-fills both the form controls and its settings dictionary from
                    // the row, so values the user leaves alone come back unchanged through
                    // ApplyMapping.
                    if (row != null)
                    {
                        settingsForm.pathTextBox.Text = (string)row[ColumnNames.PublishName];
                        settingsForm.enabledCheckBox.Checked = (bool)row[ColumnNames.PublishEnabled];
                        settingsForm.Item.ProjectId = (string)row[ColumnNames.ForgeProjectId];
                        // The hub id is carried in the item's AdditionalData.
                        settingsForm.Item.AdditionalData = (string)row[ColumnNames.ForgeHubId];
                        settingsForm.Item.FolderId = (string)row[ColumnNames.ForgeFolderId];
                        settingsForm.settings[ColumnNames.PublishName] = (string)row[ColumnNames.PublishName];
                        settingsForm.settings[ColumnNames.PublishEnabled] = (bool)row[ColumnNames.PublishEnabled];
                        settingsForm.settings[ColumnNames.ForgeHubId] = (string)row[ColumnNames.ForgeHubId];
                        settingsForm.settings[ColumnNames.ForgeFolderId] = (string)row[ColumnNames.ForgeFolderId];
                        settingsForm.settings[ColumnNames.ForgeProjectId] = (string)row[ColumnNames.ForgeProjectId];
                        settingsForm.settings[ColumnNames.ForgeItemId] = (string)row[ColumnNames.ForgeItemId];
                        settingsForm.settings[ColumnNames.ForgeProjectName] = (string)row[ColumnNames.ForgeProjectName];
                        settingsForm.settings[ColumnNames.ForgeItemName] = (string)row[ColumnNames.ForgeItemName];
                    }
                    if (settingsForm.ShowDialog(this) != DialogResult.OK)
                        return;
                    // ApplyMapping receives the form's _existingRow, not the row passed in here.
                    // Its null-ness decides between updating a row and appending a new one.
                    ApplyMapping(settingsForm, settingsForm._existingRow);
                }
                catch (Exception ex)
                {
                    MessageDialogs.ShowError(ex.Message, "Publish Models");
                }
                finally
                {
                    // The cursor is restored on every exit, including the early return when the
                    // dialog is cancelled.
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// retrieve the project connection of the given mapping end point
        /// </summary>
        private IProjectConnection GetConnection(Dictionary<string, IProjectConnection> connections, ConfigPublishModelMappingEndPoint endPoint)
        {
            IProjectConnection connection;
            // The dictionary caches connections by end point name for the caller's loop.
            if (!connections.TryGetValue(endPoint.Name, out connection))
            {
                var extension = (IntegrationBase)FileSync.FindIntegration(endPoint.Name);
                if (extension == null)
                    throw new InvalidDataException(string.Format("Forge publish information associated with source [{0}] could not be retrieved", endPoint.Name));
                connection = extension.ConnectWithPriority(this.integration.Host.Connections);
                connections[endPoint.Name] = connection;
            }
            // No connection yields null.
            if (connection == null) return null;
            // The picker takes the end point's project, folder and item ids.
            var picker = connection as ItemPickerControl;
            picker.ProjectId = endPoint.ProjectId;
            picker.FolderId = endPoint.FolderId;
            picker.ItemId = endPoint.ItemId;
            return picker;
        }

        internal void ApplyMapping(PublishSettingsForm settingsForm, DataRow dataRow)
        {
            // A new row takes the highest order among live rows plus 1. Orders 1, 2, 5 give 6, and
            // an empty table gives 0 + 1 = 1 through DefaultIfEmpty.
            if (dataRow == null)
            {
                dataRow = mappingTable.NewRow();
                int processOrder = mappingTable.AsEnumerable()
                    .Where(r => !new[] { DataRowState.Deleted, DataRowState.Detached }.Contains(r.RowState))
                    .Select(r => (int)r[ColumnNames.ProcessOrder])
                    .DefaultIfEmpty(0)
                    .Max();
                dataRow[ColumnNames.ProcessOrder] = processOrder + 1;
            }
            // The read-only columns are unlocked so they can be written, then relocked below.
            HashSet<DataColumn> readOnlyColumns = UnlockReadOnlyColumns(mappingTable);
            dataRow[ColumnNames.SourceName] = (string)settingsForm.settings[ColumnNames.SourceName];
            // The publish name is trimmed of all surrounding whitespace, unlike the space-and-dot
            // cleanup in CellEndEdit.
            dataRow[ColumnNames.PublishName] = ((string)settingsForm.settings[ColumnNames.PublishName]).Trim();
            dataRow[ColumnNames.PublishEnabled] = (bool)settingsForm.settings[ColumnNames.PublishEnabled];
            dataRow[ColumnNames.ForgeHubId] = (string)settingsForm.settings[ColumnNames.ForgeHubId];
            dataRow[ColumnNames.ForgeFolderId] = (string)settingsForm.settings[ColumnNames.ForgeFolderId];
            dataRow[ColumnNames.ForgeProjectId] = (string)settingsForm.settings[ColumnNames.ForgeProjectId];
            dataRow[ColumnNames.ForgeItemId] = (string)settingsForm.settings[ColumnNames.ForgeItemId];
            dataRow[ColumnNames.ForgeProjectName] = (string)settingsForm.settings[ColumnNames.ForgeProjectName];
            dataRow[ColumnNames.ForgeItemName] = (string)settingsForm.settings[ColumnNames.ForgeItemName];
            // Only a new row is Detached, so it is added once filled. An existing row is changed
            // in place.
            if (dataRow.RowState == DataRowState.Detached)
                this.mappingTable.Rows.Add(dataRow);
            foreach (DataColumn column in readOnlyColumns)
                column.ReadOnly = true;
            UpdateSaveButton(null, EventArgs.Empty);
        }

        /// <summary>
        /// make all read only columns writable and return them
        /// </summary>
        private HashSet<DataColumn> UnlockReadOnlyColumns(DataTable table)
        {
            // Returns exactly the columns it unlocked, so the caller relocks those and no others.
            var readOnlyColumns = new HashSet<DataColumn>();
            foreach (DataColumn column in table.Columns)
            {
                if (column.ReadOnly)
                {
                    column.ReadOnly = false;
                    readOnlyColumns.Add(column);
                }
            }
            return readOnlyColumns;
        }

        private void UpdateSaveButton(object sender, EventArgs e)
        {
            ToolStripButton button = btnSaveChanges;
            Color color;
            // The button turns gold when any source reports unsaved work. Otherwise it takes the
            // default back color of a fresh ToolStripButton.
            if (!dirtyTracker.IsDirty && !HasUnsavedChanges() && !hasPendingChanges)
                color = new ToolStripButton().BackColor;
            else
                color = Color.Gold;
            button.BackColor = color;
        }

        /// <summary>
        /// whether the mappings table holds rows not saved yet
        /// </summary>
        private bool HasUnsavedChanges()
        {
            // GetChanges returns null when no row was added, modified or deleted since the last
            // AcceptChanges.
            return (dirtyTracker != null && dirtyTracker.IsDirty) || hasPendingChanges || mappingTable.GetChanges() != null;
        }

        private void menuPublishChildrenOf_CheckedChanged(object sender, EventArgs e)
        {
            // Menu items are not Controls, so a throwaway Control carrying the item's name reports
            // the change to the tracker.
            dirtyTracker.OnControlChanged(new Control { Name = ((ToolStripItem)sender).Name }, new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer-held components before the base disposal.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        private IContainer components;
        private ToolStripContainer toolStripContainer1;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView dgvMappings;
        private Panel pHeader;
        private Panel pInfo;
        private PictureBox pbPastLogo;
        private ToolStrip toolStrip1;
        private ToolStripButton btnSaveChanges;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel lblMappings;
        private ToolStripButton btnAdd;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel lblSelection;
        private ToolStripButton btnEdit;
        private ToolStripButton btnRemove;
        /// <summary>
        /// This Options drop-down holds the child-models item and is set invisible in
        /// InitializeComponent.
        /// </summary>
        internal ToolStripDropDownButton addDropDown;
        private ToolStripMenuItem menuPublishChildrenOf;
        private ToolStripSeparator toolStripSeparator3;
        internal ToolStripLabel statusLabel;
        private Label lblInfo;

        /// <summary>
        /// Designer layout. The grid allows drops and single full-row selection and has no user
        /// adding or deleting of rows, which the Edit and Remove handlers rely on when they read
        /// the selected or current row.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripContainer1 = new ToolStripContainer();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.dgvMappings = new DataGridView();
            this.pHeader = new Panel();
            this.pInfo = new Panel();
            this.lblInfo = new Label();
            this.pbPastLogo = new PictureBox();
            this.toolStrip1 = new ToolStrip();
            this.btnSaveChanges = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.lblMappings = new ToolStripLabel();
            this.btnAdd = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.lblSelection = new ToolStripLabel();
            this.btnEdit = new ToolStripButton();
            this.btnRemove = new ToolStripButton();
            this.addDropDown = new ToolStripDropDownButton();
            this.menuPublishChildrenOf = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.statusLabel = new ToolStripLabel();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.dgvMappings).BeginInit();
            this.pHeader.SuspendLayout();
            this.pInfo.SuspendLayout();
            ((ISupportInitialize)this.pbPastLogo).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // toolStripContainer1
            //
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            this.toolStripContainer1.ContentPanel.Margin = new Padding(4);
            this.toolStripContainer1.ContentPanel.Size = new Size(800, 425);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.toolStripContainer1.Location = new Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new Size(800, 450);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgvMappings, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pHeader, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(800, 425);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // dgvMappings
            //
            this.dgvMappings.AllowDrop = true;
            this.dgvMappings.AllowUserToAddRows = false;
            this.dgvMappings.AllowUserToDeleteRows = false;
            this.dgvMappings.AllowUserToResizeRows = false;
            this.dgvMappings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMappings.Dock = DockStyle.Fill;
            this.dgvMappings.Location = new Point(3, 63);
            this.dgvMappings.MultiSelect = false;
            this.dgvMappings.Name = "dgvMappings";
            this.dgvMappings.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMappings.Size = new Size(794, 359);
            this.dgvMappings.TabIndex = 0;
            this.dgvMappings.CellContentClick += new DataGridViewCellEventHandler(this.dgvMappings_CellContentClick);
            this.dgvMappings.CellEndEdit += new DataGridViewCellEventHandler(this.dgvMappings_CellEndEdit);
            this.dgvMappings.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvMappings_EditingControlShowing);
            this.dgvMappings.DragDrop += new DragEventHandler(this.dgvMappings_DragDrop);
            this.dgvMappings.DragOver += new DragEventHandler(this.dgvMappings_DragOver);
            this.dgvMappings.MouseDown += new MouseEventHandler(this.dgvMappings_MouseDown);
            this.dgvMappings.MouseMove += new MouseEventHandler(this.dgvMappings_MouseMove);
            //
            // pHeader
            //
            this.pHeader.Controls.Add(this.pInfo);
            this.pHeader.Controls.Add(this.pbPastLogo);
            this.pHeader.Dock = DockStyle.Fill;
            this.pHeader.Location = new Point(3, 3);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new Size(794, 54);
            this.pHeader.TabIndex = 1;
            //
            // pInfo
            //
            this.pInfo.Controls.Add(this.lblInfo);
            this.pInfo.Dock = DockStyle.Left;
            this.pInfo.Location = new Point(0, 0);
            this.pInfo.Name = "pInfo";
            this.pInfo.Size = new Size(600, 54);
            this.pInfo.TabIndex = 0;
            //
            // lblInfo
            //
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblInfo.Location = new Point(3, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(420, 16);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Drag rows to change the publish {0}.";
            //
            // pbPastLogo
            //
            this.pbPastLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbPastLogo.Location = new Point(690, 3);
            this.pbPastLogo.Name = "pbPastLogo";
            this.pbPastLogo.Size = new Size(100, 48);
            this.pbPastLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbPastLogo.TabIndex = 1;
            this.pbPastLogo.TabStop = false;
            this.pbPastLogo.Click += new EventHandler(this.pbPastLogo_Click);
            //
            // toolStrip1
            //
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.btnSaveChanges,
                this.toolStripSeparator1,
                this.lblMappings,
                this.btnAdd,
                this.toolStripSeparator2,
                this.lblSelection,
                this.btnEdit,
                this.btnRemove,
                this.addDropDown,
                this.toolStripSeparator3,
                this.statusLabel
            });
            this.toolStrip1.Location = new Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(797, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            //
            // btnSaveChanges
            //
            this.btnSaveChanges.Image = Properties.Resources.Save;
            this.btnSaveChanges.ImageTransparentColor = Color.Magenta;
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Size = new Size(51, 22);
            this.btnSaveChanges.Text = "Save";
            this.btnSaveChanges.Click += new EventHandler(this.btnSaveChanges_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.ForeColor = Color.Gray;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            //
            // lblMappings
            //
            this.lblMappings.Name = "lblMappings";
            this.lblMappings.Size = new Size(60, 22);
            this.lblMappings.Text = "Mapping:";
            //
            // btnAdd
            //
            this.btnAdd.Image = Properties.Resources.Add;
            this.btnAdd.ImageTransparentColor = Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(49, 22);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            //
            // lblSelection
            //
            this.lblSelection.ForeColor = Color.DimGray;
            this.lblSelection.Name = "lblSelection";
            this.lblSelection.Size = new Size(58, 22);
            this.lblSelection.Text = "Selected:";
            //
            // btnEdit
            //
            this.btnEdit.Image = Properties.Resources.Edit;
            this.btnEdit.ImageTransparentColor = Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(47, 22);
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            //
            // btnRemove
            //
            this.btnRemove.Image = Properties.Resources.Delete;
            this.btnRemove.ImageTransparentColor = Color.Magenta;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(70, 22);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            //
            // addDropDown
            //
            this.addDropDown.Alignment = ToolStripItemAlignment.Right;
            this.addDropDown.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.menuPublishChildrenOf
            });
            this.addDropDown.Image = Properties.Resources.Settings;
            this.addDropDown.ImageTransparentColor = Color.Magenta;
            this.addDropDown.Name = "addDropDown";
            this.addDropDown.Size = new Size(78, 22);
            this.addDropDown.Text = "Options";
            this.addDropDown.Visible = false;
            //
            // menuPublishChildrenOf
            //
            this.menuPublishChildrenOf.CheckOnClick = true;
            this.menuPublishChildrenOf.Name = "menuPublishChildrenOf";
            this.menuPublishChildrenOf.Size = new Size(200, 22);
            this.menuPublishChildrenOf.Text = "Publish child models";
            this.menuPublishChildrenOf.Click += new EventHandler(this.menuPublishChildrenOf_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            //
            // statusLabel
            //
            this.statusLabel.Font = new Font("Segoe UI", 9F);
            this.statusLabel.ForeColor = Color.FromArgb(0, 128, 0);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(68, 22);
            this.statusLabel.Text = "statusLabel";
            //
            // PublishModelConfig
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.toolStripContainer1);
            this.MinimumSize = new Size(600, 300);
            this.Name = "PublishModelConfig";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Publish Model Configuration";
            this.Load += new EventHandler(this.PublishModelConfig_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.dgvMappings).EndInit();
            this.pHeader.ResumeLayout(false);
            this.pInfo.ResumeLayout(false);
            this.pInfo.PerformLayout();
            ((ISupportInitialize)this.pbPastLogo).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public struct ColumnNames
        {
            public const string SourceName = "Source";
            /// <summary>
            /// Also fills the placeholder in the info label text.
            /// </summary>
            public const string ProcessOrder = "Order";
            public const string PublishName = "Name";
            public const string PublishEnabled = "Enabled";
            public const string ForgeHubId = "Forge Hub Id";
            public const string ForgeFolderId = "Forge Folder Id";
            public const string ForgeProjectId = "Forge Project Id";
            public const string ForgeProjectName = "Project Name";
            public const string ForgeItemId = "Forge Item Id";
            public const string ForgeItemName = "Model Name";
            public const string MappingData = "Mapping Data";
        }
    }
}
