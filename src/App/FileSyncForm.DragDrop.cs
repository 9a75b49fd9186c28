/*
 * Lets the user reorder and edit rows of MappingTable, the table behind mappingGrid. A drop
 * rebuilds the table in the new row order and renumbers the "Order" column. CopyFile connects to
 * both ends, preloads a MappingDialog from an existing row and, on OK, hands the dialog to FillRow
 * to write the row. Before rows are written, CollectColumns changes the ReadOnly flag of the
 * read-only columns, and the caller sets those same columns again afterwards.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace App
{
	internal sealed partial class FileSyncForm : System.Windows.Forms.Form
	{
		private void GridDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// e.X and e.Y are screen coordinates, so they are mapped into the grid's client space
			// before the hit test; a point that is not over a row gives a RowIndex of -1.
			System.Drawing.Point clientPoint = mappingGrid.PointToClient(new System.Drawing.Point(e.X, e.Y));
			this.dropIndex = mappingGrid.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
			if (e.Effect == DragDropEffects.Move)
			{
				// A drop index below this embedded bound ends the move with no change to the
				// table.
				if (this.dropIndex < EmbeddedDataReader.ReadInt32(9964))
				{
					return;
				}
				// Deleted rows are left out, so dragIndex and dropIndex count only the rows that
				// are still live.
				List<DataRow> droppedItem = MappingTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
				DataRow droppedRow = droppedItem[this.dragIndex];
				droppedItem.RemoveAt(this.dragIndex);
				droppedItem.Insert(this.dropIndex, droppedRow);
				// Copy keeps the schema and constraints, and Clear then empties it, so the
				// reordered rows can be re-added as new rows.
				DataTable tbl = this.MappingTable.Copy();
				tbl.Rows.Clear();
				// Called on the copy, so the flags change on tbl's columns, the same columns that
				// are set again after the swap.
				HashSet<DataColumn> readOnlyColumns = CollectColumns(tbl);
				int rowOrder = EmbeddedDataReader.ReadInt32(9968);
				foreach (DataRow row in droppedItem)
				{
					tbl.Rows.Add(row.ItemArray);
					// The row just added is found by subtracting an embedded offset from the
					// running counter, so the counter's start, step and offset must stay
					// consistent with the row count or the wrong row is renumbered.
					tbl.Rows[rowOrder - EmbeddedDataReader.ReadInt32(9972)].SetField("Order", (object)rowOrder);
					rowOrder += EmbeddedDataReader.ReadInt32(9976);
				}
				{
					var _with18 = this;
					_with18.MappingTable = tbl;
				}
				foreach (DataColumn column in readOnlyColumns)
				{
					column.ReadOnly = EmbeddedDataReader.ReadInt32(9980) != 0;
				}
				{
					var _with19 = this.mappingGrid;
					// The sort expression is built from the Order column, and the grid is rebound
					// so it shows the new table in its renumbered order.
					_with19.DataSource = new DataView(MappingTable, "", string.Format(EmbeddedStringReader.ReadString(26722), MappingTable.Columns["Order"]), DataViewRowState.CurrentRows);
				}
			}
		}

		/// <summary>
		/// Returns only the columns that were read-only on entry, after setting each one's ReadOnly
		/// flag from an embedded value, so the caller can set them again once writing is done.
		/// </summary>
		private HashSet<DataColumn> CollectColumns(DataTable tbl)
		{
			HashSet<DataColumn> readOnlyColumns = new HashSet<DataColumn>();
			foreach (DataColumn column in tbl.Columns)
			{
				if (column.ReadOnly)
				{
					column.ReadOnly = EmbeddedDataReader.ReadInt32(9988) != 0;
					readOnlyColumns.Add(column);
				}
			}
			return readOnlyColumns;
		}

		private void CopyFile(string currentFile, string tFile, DataRow fRow)
		{
			// A failure in lookup or connection happens outside the try below and reaches the
			// caller directly.
			IIntegrationExtension source = Talnelia._360Sync.WindowsSync.FileSync.FindIntegration(currentFile);
			IProjectConnection sourceConnection = source.Connect(Sync.Host.Connections);
			IIntegrationExtension target = Talnelia._360Sync.WindowsSync.FileSync.FindIntegration(tFile);
			IProjectConnection targetConnection = target.Connect(Sync.Host.Connections);
			using (MappingDialog dialog = new MappingDialog(source.ExtensionName, target.ExtensionName, sourceConnection, targetConnection) { ExistingRow = fRow })
			{
				// If validation fails, the method returns before the cursor changes or the dialog
				// opens.
				if (!dialog.ValidateInputs(EmbeddedDataReader.ReadInt32(9996) != 0, EmbeddedDataReader.ReadInt32(10000) != 0))
				{
					return;
				}
				try
				{
					this.Cursor = Cursors.WaitCursor;
					// Editing an existing row first copies its stored values into the dialog's
					// controls and item fields.
					if (fRow != null)
					{
						dialog.targetTextBox.Text = (string)fRow[EmbeddedStringReader.ReadString(26210)];
						dialog.overwriteCheckBox.Checked = (bool)fRow[EmbeddedStringReader.ReadString(26404)];
						dialog.sourceItem.ProjectId = Convert.ToString(fRow[EmbeddedStringReader.ReadString(29028)]);
						dialog.sourceItem.FolderId = Convert.ToString(fRow[EmbeddedStringReader.ReadString(29059)]);
						dialog.sourceItem.AdditionalData = Convert.ToString(fRow[EmbeddedStringReader.ReadString(28983)]);
						dialog.destinationItem.ProjectId = Convert.ToString(fRow[EmbeddedStringReader.ReadString(29139)]);
						dialog.destinationItem.FolderId = Convert.ToString(fRow[EmbeddedStringReader.ReadString(29180)]);
						dialog.destinationItem.AdditionalData = Convert.ToString(fRow[EmbeddedStringReader.ReadString(29084)]);
					}
					if (dialog.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}
					// Runs only on OK; any exception is shown as an error box, and finally always
					// restores the cursor.
					FillRow(dialog, dialog.ExistingRow);
				}
				catch (Exception ex)
				{
					MessageDialogs.ShowError(ex.Message, EmbeddedStringReader.ReadString(14260));
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
		}

		internal void FillRow(MappingDialog dialog, DataRow fRow)
		{
			// A new row takes the highest live Order plus an embedded step; when there are no live
			// rows, DefaultIfEmpty supplies the seed for Max.
			if (fRow == null)
			{
				fRow = MappingTable.NewRow();
				int maxOrder = (from r in MappingTable.AsEnumerable() where r.RowState != DataRowState.Deleted select (int)r["Order"]).DefaultIfEmpty(EmbeddedDataReader.ReadInt32(10008)).Max();
				fRow.SetField("Order", (object)(maxOrder + EmbeddedDataReader.ReadInt32(10012)));
			}
			// Called before the SetField calls so that read-only columns can still be written.
			HashSet<DataColumn> readOnlyColumns = CollectColumns(MappingTable);
			string noValue = EmbeddedStringReader.ReadString(30819);
			fRow.SetField(EmbeddedStringReader.ReadString(26210), dialog.targetTextBox.Text.Trim());
			fRow.SetField(EmbeddedStringReader.ReadString(26404), (object)dialog.overwriteCheckBox.Checked);
			fRow.SetField(EmbeddedStringReader.ReadString(6609), dialog.SourceName);
			fRow.SetField(EmbeddedStringReader.ReadString(29028), dialog.sourceItem.ProjectId);
			// A null name from the item is stored as noValue instead.
			fRow.SetField(EmbeddedStringReader.ReadString(30790), dialog.sourceItem.GetProjectName() ?? noValue);
			fRow.SetField(EmbeddedStringReader.ReadString(29059), dialog.sourceItem.FolderId);
			fRow.SetField(EmbeddedStringReader.ReadString(30842), dialog.sourceItem.GetFolderName() ?? noValue);
			fRow.SetField(EmbeddedStringReader.ReadString(28983), dialog.sourceItem.AdditionalData);
			fRow.SetField(EmbeddedStringReader.ReadString(6622), dialog.DestinationName);
			fRow.SetField(EmbeddedStringReader.ReadString(29139), dialog.destinationItem.ProjectId);
			fRow.SetField(EmbeddedStringReader.ReadString(30869), dialog.destinationItem.GetProjectName() ?? noValue);
			fRow.SetField(EmbeddedStringReader.ReadString(29180), dialog.destinationItem.FolderId);
			fRow.SetField(EmbeddedStringReader.ReadString(30908), dialog.destinationItem.GetFolderName() ?? noValue);
			fRow.SetField(EmbeddedStringReader.ReadString(29084), dialog.destinationItem.AdditionalData);
			// A detached row is added to the table only after all its fields are set.
			if (fRow.RowState == DataRowState.Detached)
			{
				MappingTable.Rows.Add(fRow);
			}
			foreach (DataColumn column in readOnlyColumns)
			{
				column.ReadOnly = EmbeddedDataReader.ReadInt32(10020) != 0;
			}
			RefreshButtonColor(null, EventArgs.Empty);
		}
	}
}
