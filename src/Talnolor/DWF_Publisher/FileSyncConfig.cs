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
			if (!PendingItems.TryGetValue(endPoint.Key, out connection))
			{
				IIntegrationExtension Vault = Talnelia._360Sync.WindowsSync.FileSync.FindIntegration(endPoint.Key);
				if (Vault == null) {
				throw new ConfigurationErrorsException(string.Format("Vault with key '{0}' does not exist in FileSyncDialog.Connects dictionary", endPoint.Key));
			}
				connection = Vault.Connect(this.Sync.Host.Connections);
				this.PendingItems.Add(endPoint.Key, connection);
			}
			if (connection != null)
			{
				connection.SetServerAppFolders(endPoint.ServerAppFolders);
				connection.SetAddress(endPoint.Address);
				connection.SetProtocol(endPoint.Protocol);
				return connection;
			}
			return null;
		}
		private static void SetRowValues(DataRow row, IProjectConnection source, string firstColumn, string secondColumn)
		{
			FileSyncForm.DisplayNameResolver resolver = new FileSyncForm.DisplayNameResolver();
			resolver.source = source;
			row[firstColumn] = (resolver.source != null) ? SafeGetString(new Func<string>(resolver.GetPrimaryText)) : "";
			row[secondColumn] = ((resolver.source == null) ? "" : SafeGetString(new Func<string>(resolver.GetSecondaryText)));
		}
		private void OnFormLoad(object sender, EventArgs e)
		{
			this.statusLabel.Text = this.statusLabel.Text.Replace("_new", "");
			this.countLabel.Text = string.Format("READY - {0} points at {1} (Edit from context menu)", this.SaveItem.Text, Talnelia._360Sync.WindowsSync.FileSync.LookupTextFive);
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
				dataGridViewColumn.ReadOnly = !array.Contains(dataGridViewColumn.Name);
			}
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
			if (this.HasUnsavedChanges() && !MessageDialogs.ConfirmAbandonChanges("DialogResult.OK", "DialogResult.Cancel"))
			{
				e.Cancel = true;
			}
		}
		private void OnCellClick(object sender, DataGridViewCellEventArgs e)
		{
			MessageBox.Show(this.mappingGrid.Columns[e.ColumnIndex].Name, "Column Value");
		}
		private void ReloadMappings(object sender, EventArgs e)
		{
			this.Sync.Host.Settings.SyncHostVault = this.SaveItem.Checked;
			this.Sync.Host.Settings.SyncVault = this.addRowItem.Checked;
			this.Sync.Host.Settings.SyncDev = this.removeMenuItem.Checked;
			this.Sync.Host.Settings.SyncUat = this.closeMenuItem.Checked;
			this.Sync.Host.Settings.SyncNsw = this.clearItem.Checked;
			this.Sync.Host.Settings.SyncBne = this.exitItem.Checked;
			this.Sync.Host.Settings.Mappings.Clear();
			foreach (DataRow dataRow in from DataRow r in this.MappingTable.Rows
			where r.Field<int>("Local (0) or Config file (1)") == 1
			orderby r.Field<int>("row order")
			select r)
			{
				List<ConfigFileSyncMapping> Mappings = this.Sync.Host.Settings.Mappings;
				ConfigFileSyncMapping configFileSyncMapping = new ConfigFileSyncMapping();
				string ignorePaths = dataRow.Field<string>("Ignore Paths");
				configFileSyncMapping.IgnorePaths = (ignorePaths == null) ? string.Empty : ignorePaths.Trim();
				configFileSyncMapping.Ignore = dataRow.Field<bool>("ignore");
				configFileSyncMapping.HostVault = new ConfigFileSyncMappingEndPoint
				{
					Key = dataRow.Field<string>("Host Vault Folder"),
					Server = dataRow.Field<string>("Target"),
					ServerAppFolders = dataRow.Field<string>("appServerFolder"),
					Address = dataRow.Field<string>("LiveVault")
				};
				configFileSyncMapping.Vault = new ConfigFileSyncMappingEndPoint
				{
					Key = dataRow.Field<string>("Vault Folder"),
					Server = dataRow.Field<string>("VaultServerCode"),
					ServerAppFolders = dataRow.Field<string>("VaultServerFolder"),
					Address = dataRow.Field<string>("Vault")
				};
				Mappings.Add(configFileSyncMapping);
			}
			this.Sync.InitFilters();
			this.MappingTable.AcceptChanges();
			MessageDialogs.ShowNotice("Saving Settings...", "BUTTON 1");
			this.isBusy = false;
			this.Connection.ClearDirty();
		}
		private void OnShowFolderDialog(object sender, EventArgs e)
		{
			using (FolderPairDialog folderDialog = new FolderPairDialog())
			{
				if (folderDialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				this.CopyFile(folderDialog.SourcePathBox.Text, folderDialog.TargetPathBox.Text, null);
			}
		}
		private void OnEditSelected(object sender, EventArgs e)
		{
			if (this.mappingGrid.SelectedRows == null || this.mappingGrid.SelectedRows.Count == 0)
			{
				return;
			}
			DataRow dataRow = ((DataRowView)this.mappingGrid.SelectedRows[0].DataBoundItem).Row;
			this.CopyFile(dataRow["Host Vault Folder"].ToString(), dataRow["Vault Folder"].ToString(), dataRow);
		}
	}
}
