using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    internal sealed partial class MainForm : Form
    {
        // Lists the integrations the main window found (sourceTable: name, version, file, licence), closed by OK.
        private sealed class IntegrationDialog : Form
        {
            private readonly DataGridView integrationGrid;
            private readonly Button okButton;

            private IntegrationDialog(DataTable integrations)
            {
                this.integrationGrid = new DataGridView();
                this.okButton = new Button();
                ((System.ComponentModel.ISupportInitialize)this.integrationGrid).BeginInit();
                this.SuspendLayout();
                this.integrationGrid.AllowUserToAddRows = false;
                this.integrationGrid.AllowUserToDeleteRows = false;
                this.integrationGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.integrationGrid.AutoGenerateColumns = false;
                this.integrationGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                this.integrationGrid.Location = new Point(12, 12);
                this.integrationGrid.Name = "integrationGrid";
                this.integrationGrid.ReadOnly = true;
                this.integrationGrid.RowHeadersVisible = false;
                this.integrationGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.integrationGrid.Size = new Size(560, 300);
                this.integrationGrid.TabIndex = 1;
                this.AddColumn(Messages.LookupKey06, "Name");
                this.AddColumn(Messages.LookupKey07, "Version");
                this.AddColumn(Messages.LookupKey02, "File");
                this.AddColumn(Messages.LookupKey05, "Licence");
                this.AddColumn(Messages.LookupKey09, "Requires licensing");
                this.integrationGrid.DataSource = integrations;
                this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                this.okButton.DialogResult = DialogResult.OK;
                this.okButton.Location = new Point(497, 324);
                this.okButton.Name = "okButton";
                this.okButton.Size = new Size(75, 23);
                this.okButton.TabIndex = 0;
                this.okButton.Text = "OK";
                this.okButton.Click += (sender, e) => this.Close();
                this.AcceptButton = this.okButton;
                this.CancelButton = this.okButton;
                this.ClientSize = new Size(584, 359);
                this.Controls.Add(this.integrationGrid);
                this.Controls.Add(this.okButton);
                this.Icon = Brands.GetBrandIcon(Brands.Brand.Talnelia);
                this.MinimizeBox = false;
                this.MinimumSize = new Size(400, 250);
                this.Name = "IntegrationDialog";
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterParent;
                this.Text = "Integrations";
                ((System.ComponentModel.ISupportInitialize)this.integrationGrid).EndInit();
                this.ResumeLayout(false);
            }

            internal static IntegrationDialog Create()
            {
                return new IntegrationDialog(MainForm.sourceTable);
            }

            private void AddColumn(string dataPropertyName, string headerText)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = dataPropertyName;
                column.HeaderText = headerText;
                column.Name = dataPropertyName;
                column.ReadOnly = true;
                this.integrationGrid.Columns.Add(column);
            }
        }
    }
}
