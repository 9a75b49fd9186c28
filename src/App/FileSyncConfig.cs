/*
 * Binds mapping endpoints to cached project connections, fills grid rows with display text, wires
 * the grid and menu handlers at load, and writes edited mapping rows back to the sync
 * configuration. GetMapping reuses a connection from PendingItems keyed by endpoint name and
 * creates one through the integration lookup only on first use. ReloadMappings copies menu check
 * states and the surviving rows into the configuration, saves it, then resets the table and dirty
 * tracker. The edit handlers pass a source and destination pair to CopyFile.
 */
using App;
using Talnelia._360Sync.WindowsSync;
using FourProjectsAPI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace App
{
	internal sealed partial class FileSyncForm : Form
	{
		private IProjectConnection GetMapping(ConfigFileSyncMappingEndPoint endPoint)
		{
			IProjectConnection connection;
			// Connections are shared per endpoint name, so each call overwrites the ids on the
			// shared object, and the last caller's values win.
			if (!PendingItems.TryGetValue(endPoint.Name, out connection))
			{
				IIntegrationExtension Vault = Talnelia._360Sync.WindowsSync.FileSync.FindIntegration(endPoint.Name);
				// An unknown endpoint name throws instead of returning null.
				if (Vault == null) {
				throw new ConfigurationErrorsException(string.Format("Vault with key '{0}' does not exist in FileSyncDialog.Connects dictionary", endPoint.Name));
			}
				connection = Vault.Connect(this.Sync.Host.Connections);
				// A null result is cached too, so later calls for that name find it and return
				// null without connecting again.
				this.PendingItems.Add(endPoint.Name, connection);
			}
			if (connection != null)
			{
				connection.ProjectId = endPoint.ProjectId;
				connection.FolderId = endPoint.FolderId;
				connection.AdditionalData = endPoint.AdditionalData;
				return connection;
			}
			return null;
		}
		private static void SetRowValues(DataRow row, IProjectConnection source, string firstColumn, string secondColumn)
		{
			// A null source gives empty strings in both columns; otherwise each text getter runs
			// inside SafeGetString.
			FileSyncForm.DisplayNameResolver resolver = new FileSyncForm.DisplayNameResolver();
			resolver.source = source;
			row[firstColumn] = (resolver.source != null) ? SafeGetString(new Func<string>(resolver.GetPrimaryText)) : "";
			row[secondColumn] = ((resolver.source == null) ? "" : SafeGetString(new Func<string>(resolver.GetSecondaryText)));
		}
		private void OnFormLoad(object sender, EventArgs e)
		{
			this.statusLabel.Text = this.statusLabel.Text.Replace("_new", "");
			this.countLabel.Text = string.Format("'{0}' is off: files in the destination that are not in the source will be deleted.", this.SaveItem.Text);
			foreach (DataGridViewColumn dataGridViewColumn in this.mappingGrid.Columns)
			{
				string[] array = new string[]
				{
					"LiveVault",
					"Target",
					"appServerFolder",
					"Vault",
					"VaultServerCode",
					"VaultServerFolder"
				};
				// Only columns named in the list stay editable; every other column becomes
				// read-only.
				dataGridViewColumn.ReadOnly = !array.Contains(dataGridViewColumn.Name);
			}
			// The dirty tracker raises Dirty and Changed, and both refresh the button color. All
			// six menu items share SaveCurrentPage as their click handler.
			base.FormClosing += this.OnFormClosing;
			this.mappingGrid.CellClick += this.OnCellClick;
			this.Connection = new FormDirtyTracker(this);
			this.Connection.Dirty += this.RefreshButtonColor;
			this.Connection.Changed += this.RefreshButtonColor;
			this.SaveItem.Click += this.SaveCurrentPage;
			this.addRowItem.Click += this.SaveCurrentPage;
			this.removeMenuItem.Click += this.SaveCurrentPage;
			this.closeMenuItem.Click += this.SaveCurrentPage;
			this.clearItem.Click += this.SaveCurrentPage;
			this.exitItem.Click += this.SaveCurrentPage;
		}
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is cancelled only when there are unsaved changes and the user declines to
			// abandon them.
			if (this.HasUnsavedChanges() && !MessageDialogs.ConfirmAbandonChanges())
			{
				e.Cancel = true;
			}
		}
		private void OnCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks on the row header report a negative column index, which would make the
			// Columns lookup throw.
			if (e.ColumnIndex < 0)
			{
				return;
			}
			MessageBox.Show(this.mappingGrid.Columns[e.ColumnIndex].Name, "Column Value");
		}
		private void ReloadMappings(object sender, EventArgs e)
		{
			// Each menu item's check state sets a fixed configuration flag, for example SaveItem
			// sets KeepDestinationFiles.
			this.Sync.Host.Configuration.KeepDestinationFiles = this.SaveItem.Checked;
			this.Sync.Host.Configuration.ShowStatistics = this.addRowItem.Checked;
			this.Sync.Host.Configuration.RetryFailedTransfers = this.removeMenuItem.Checked;
			this.Sync.Host.Configuration.NormalizeFileNames = this.closeMenuItem.Checked;
			this.Sync.Host.Configuration.StoreWindowsMetadataLocally = this.clearItem.Checked;
			this.Sync.Host.Configuration.SetMetadataForExistingFiles = this.exitItem.Checked;
			// The list is cleared and rebuilt, so the configuration holds exactly the table's
			// surviving rows.
			this.Sync.Host.Configuration.Mappings.Clear();
			// Deleted rows are skipped because reading their fields throws. Rows with Order 3, 1
			// and 2 are written in the order 1, 2, 3. A null Order throws in Field<int>.
			foreach (DataRow dataRow in from DataRow r in this.MappingTable.Rows
			where r.RowState != DataRowState.Deleted
			orderby r.Field<int>("Order")
			select r)
			{
				List<ConfigFileSyncMapping> Mappings = this.Sync.Host.Configuration.Mappings;
				ConfigFileSyncMapping configFileSyncMapping = new ConfigFileSyncMapping();
				string name = dataRow.Field<string>("Name");
				// A null name becomes empty, and " A " becomes "A".
				configFileSyncMapping.Name = (name == null) ? string.Empty : name.Trim();
				configFileSyncMapping.Enabled = dataRow.Field<bool>("Enabled");
				configFileSyncMapping.Source = new ConfigFileSyncMappingEndPoint
				{
					Name = dataRow.Field<string>("Source"),
					ProjectId = dataRow.Field<string>("SourceProjectId"),
					FolderId = dataRow.Field<string>("SourceFolder"),
					AdditionalData = dataRow.Field<string>("Source Additional Data")
				};
				configFileSyncMapping.Destination = new ConfigFileSyncMappingEndPoint
				{
					Name = dataRow.Field<string>("Destination"),
					ProjectId = dataRow.Field<string>("DestinationProjectId"),
					FolderId = dataRow.Field<string>("DestinationFolder"),
					AdditionalData = dataRow.Field<string>("Destination Additional Data")
				};
				Mappings.Add(configFileSyncMapping);
			}
			// The configuration is saved before AcceptChanges, so if saving throws, the row states
			// and the dirty flag are kept.
			this.Sync.SaveConfiguration();
			this.MappingTable.AcceptChanges();
			MessageDialogs.ShowNotice("The configuration has been saved.", "Saved");
			this.isBusy = false;
			this.Connection.ClearDirty();
		}
		private void OnShowFolderDialog(object sender, EventArgs e)
		{
			using (FormSyncConfigPair folderDialog = new FormSyncConfigPair())
			{
				// Cancelling the dialog changes nothing.
				if (folderDialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				// Passes no row, unlike OnEditSelected, which passes the selected row.
				this.CopyFile(folderDialog.cboxLocalConfig.Text, folderDialog.cboxRemoteConfig.Text, null);
			}
		}
		private void OnEditSelected(object sender, EventArgs e)
		{
			if (this.mappingGrid.SelectedRows == null || this.mappingGrid.SelectedRows.Count == 0)
			{
				return;
			}
			// Only the first selected row is used.
			DataRow dataRow = ((DataRowView)this.mappingGrid.SelectedRows[0].DataBoundItem).Row;
			// ToString turns a DBNull cell into an empty string.
			this.CopyFile(dataRow["Source"].ToString(), dataRow["Destination"].ToString(), dataRow);
		}
	}
}
