/*
 * Shows Vault search results in a read-only grid, one row per entity, with one column per
 * requested property. The constructor builds the column schema from the search options, binds it
 * through a DataView and runs the same refresh used by the Refresh button. The refresh handler
 * gets entity ids from a custom-entity or file search and, for files, can narrow each master to
 * its earliest or latest revision. It then fetches all property values in one call and fills the
 * rows. Callers read results through GetGridTable and can narrow the view with SetRowFilter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Connectivity.WebServices;
using Autodesk.Connectivity.WebServicesTools;

namespace App
{
    internal sealed class FileRevisionForm : Form
    {
        #region fields

        /// <summary>
        /// Name of the hidden column that holds each row's entity id, so callers can map a grid row
        /// back to a Vault entity.
        /// </summary>
        public const string IdPropertyName = "_id";

        private const string FolderColumnName = "Full Path";

        private WebServiceManager webServiceManager;
        private string entityClassId;
        private SearchOptions settings;
        /// <summary>
        /// Keyed by column header, so each header leads back to the property definition whose value
        /// fills it.
        /// </summary>
        private Dictionary<string, PropDef> displayedColumnsPropDefsMap;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Panel buttonPanel;
        private Button okButton;
        private Button cancelButton;
        private DataGridView dataGridView;
        private Button refreshButton;

        /// <summary>
        /// ShowFirst and ShowLast keep, for each master id, only the file with the earliest or
        /// latest CreateDate.
        /// </summary>
        public enum PreviousRevisionsDisplay { ShowAll = 0, ShowFirst = 1, ShowLast = 2 }

        public struct SearchOptions
        {
            public PropDef[] propDefs;
            public string[] propNames;
            public SrchCond[] searchConditions;
            public SrchSort[] searchSorts;
            public long[] fileIds;
            public bool includeDeleted;
            public bool showPreviousRevisions;
            public bool filterByFolder;
            public PreviousRevisionsDisplay PreviousRevDisplay;
        }

        #endregion

        #region constructors

        public FileRevisionForm(WebServiceManager webServiceManager, string entityClassId, SearchOptions settings)
        {         
            InitializeComponent();
            this.webServiceManager = webServiceManager;
            this.entityClassId = entityClassId;
            this.settings = settings;

            string[] propNames = this.settings.propNames ?? new string[0];
            // A null propNames is resized into a new array of propDefs' length, so later indexing
            // by i stays in range and missing names fall back to DispName.
            if (propNames.Length < this.settings.propDefs.Length)
                Array.Resize(ref this.settings.propNames, this.settings.propDefs.Length);

            // Create a mapping between property definitions and columns.
            this.displayedColumnsPropDefsMap = new Dictionary<string, PropDef>();

            // Create a table with column headers.
            System.Data.DataTable dataTable = new System.Data.DataTable();
            DataColumn dataColumn;
            
            // Add hidden (ID) column.
            dataColumn = dataTable.Columns.Add(IdPropertyName, typeof(long));

            // Add folder column.
            if (this.settings.showPreviousRevisions)
            {
                // The folder column exists only when showPreviousRevisions is set, which is also
                // the only case where refresh fills it.
                dataColumn = dataTable.Columns.Add(FolderColumnName, typeof(string));
            }

            int i = 0;
            while (i < this.settings.propDefs.Length)
            {
                PropDef propDef = this.settings.propDefs[i];
                string columnName = this.settings.propNames[i] ?? propDef.DispName;
                // Two properties that resolve to the same header make Dictionary.Add throw before
                // the column is added.
                this.displayedColumnsPropDefsMap.Add(columnName, propDef);                
                dataColumn = dataTable.Columns.Add(columnName, VaultServiceHelper.GetPropertyType(propDef));
                i++;
            }

            this.dataGridView.ReadOnly = true;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.MultiSelect = false;

            // Insert data into the result list view.
            this.dataGridView.DataSource = new DataView(dataTable);

            // Fills the grid before the form is shown. This needs DataSource to be set first,
            // because GetGridTable casts it to a DataView.
            refreshButton_Click(this.refreshButton, new EventArgs());
            this.Shown += new EventHandler(FileRevisionForm_Shown);
        }

        /// <summary>
        /// Hides the id column once the form is displayed. Refresh calls this again so the column
        /// stays hidden after each reload.
        /// </summary>
        private void FileRevisionForm_Shown(object sender, EventArgs e)
        {
            this.dataGridView.Columns[IdPropertyName].Visible = false;
        }

        #endregion
        
        #region methods
        
        private void refreshButton_Click(object sender, EventArgs e)
        {
            DataTable dataTable = GetGridTable();
            // Clearing first makes Refresh replace the rows instead of appending to them. The
            // columns and any row filter on the DataView are kept.
            dataTable.Rows.Clear();

            long[] entityIds = new long[0];
            List<Tuple<string, long, object>> extraValues = new List<Tuple<string, long, object>>();

            string defName = this.entityClassId;
            // Only "CUSTENT" and "FILE" run a search. Any other class id keeps the empty id array,
            // and the table ends up with no rows.
            if (defName == "CUSTENT")
            {
                // Get the custom entity ids.
                entityIds = VaultQueries.SearchCustomEntities(webServiceManager,
                                        this.settings.searchConditions, this.settings.searchSorts, 0)
                                        .Select(c => c.Id).ToArray();
            }
            else if (defName == "FILE")
            {                
                File[] files = VaultQueries.SearchFiles(webServiceManager,
                                                        this.settings.searchConditions, 
                                                        this.settings.searchSorts, 
                                                        this.settings.fileIds, 
                                                        this.settings.includeDeleted, 
                                                        this.settings.filterByFolder);
                entityIds = files.Select(f => f.Id).ToArray();

                // Narrowing is skipped when results are filtered by folder. Otherwise it applies
                // to both ShowFirst and ShowLast.
                if (!this.settings.filterByFolder && this.settings.PreviousRevDisplay != PreviousRevisionsDisplay.ShowAll)
                {
                    // Retrieve the earliest and the latest instances for grouping.
                    var earliestAndLatestInstancesMap = files.GroupBy(f => f.MasterId)
                                                          .Select(group => new
                                                          {
                                                              MasterId = group.First().MasterId,
                                                              Earliest = group.Min(f => f.CreateDate),
                                                              Latest = group.Max(f => f.CreateDate)
                                                          }).ToArray();

                    // Join on master id to display either the first or the last revision of each file.
                    entityIds = files.Join(earliestAndLatestInstancesMap,
                                           f => new { MasterId = f.MasterId, Date = f.CreateDate },
                                           g => new
                                           {
                                               MasterId = g.MasterId,
                                               Date = this.settings.PreviousRevDisplay == PreviousRevisionsDisplay.ShowFirst ? g.Earliest : g.Latest
                                           },
                                           (f, g) => f.Id)
                                     .ToArray();
                }

                if (this.settings.showPreviousRevisions)
                {
                    if (entityIds.Length != 0)
                    {
                        // Folders are requested for every found file, even when the id list above
                        // was narrowed.
                        Folder[] parentFolders = webServiceManager.DocumentService.GetFoldersByIds(files.Select(f => f.FolderId).ToArray());
                        for (int i = 0; i < files.Length; i++)
                        {
                            // Folder paths are staged as extra values keyed by column name and
                            // entity id. They are written into rows later, after property values.
                            extraValues.Add(Tuple.Create(FolderColumnName, files[i].Id, (object)parentFolders[i].FullName));
                        }
                    }
                }
            }

            // Retrieve property values and populate data view.
            PropInst[] propInsts = webServiceManager.PropertyService.GetProperties
            (
                this.entityClassId,
                entityIds,
                this.settings.propDefs.Select(p => p.Id).ToArray()
            );

            // Rows follow the order of entityIds, so search sort order or join order decides the
            // row order.
            foreach (long entityId in entityIds)
            {
                DataRow dataTableRow = dataTable.Rows.Add();
                dataTableRow[IdPropertyName] = entityId;

                foreach (KeyValuePair<string, PropDef> column in displayedColumnsPropDefsMap)
                {
                    // Each cell scans the full property result for the matching entity and
                    // definition. A missing or null value becomes DBNull, which the typed
                    // DataTable column accepts.
                    dataTableRow[column.Key] = propInsts.Where
                                               (
                                                   propIns => propIns.EntityId == entityId 
                                                              && propIns.PropDefId == column.Value.Id
                                               )
                                               .Select(k => k.Val ?? DBNull.Value)
                                               .DefaultIfEmpty(DBNull.Value)
                                               .FirstOrDefault();
                }

                // Staged values for ids not in the narrowed list never match a row, so they are
                // dropped.
                foreach (Tuple<string, long, object> extraValue in extraValues.Where(t => t.Item2 == entityId))
                {
                    dataTableRow[extraValue.Item1] = extraValue.Item3;
                }
            }

            FileRevisionForm_Shown(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the table behind the grid's DataView, so changes to it show in the grid.
        /// </summary>
        public DataTable GetGridTable()
        {
            return ((DataView)dataGridView.DataSource).Table;
        }

        /// <summary>
        /// Sets a DataView RowFilter expression. This hides rows without removing them from the
        /// table that GetGridTable returns.
        /// </summary>
        public void SetRowFilter(string rowFilter)
        {
            ((DataView)dataGridView.DataSource).RowFilter = rowFilter;
        }

        /// <summary>
        /// Disposes the designer component container only during explicit disposal, then lets the
        /// base Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the grid in a row that fills the space above a fixed 40-pixel button row. OK and
        /// Cancel carry DialogResult values and are also the Accept and Cancel buttons, so Enter
        /// and Escape close a modal form with that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.buttonPanel = new Panel();
            this.refreshButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.dataGridView = new DataGridView();
            this.tableLayoutPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.buttonPanel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.dataGridView, 0, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(3, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel.Size = new Size(778, 455);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.refreshButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = DockStyle.Fill;
            this.buttonPanel.Location = new Point(3, 418);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new Size(772, 34);
            this.buttonPanel.TabIndex = 1;
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.refreshButton.Location = new Point(3, 6);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new Size(120, 23);
            this.refreshButton.TabIndex = 0;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new EventHandler(this.refreshButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(613, 6);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(694, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Location = new Point(3, 3);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.Size = new Size(772, 409);
            this.dataGridView.TabIndex = 0;
            // 
            // FileRevisionForm
            // 
            this.CancelButton = this.cancelButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(784, 461);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "FileRevisionForm";
            this.Padding = new Padding(3);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FileRevisionForm";
            this.tableLayoutPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
