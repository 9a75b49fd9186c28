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
            private readonly Button activateButton;
            private readonly Button registerButton;

            private IntegrationDialog(DataTable integrations)
            {
                this.integrationGrid = new DataGridView();
                this.okButton = new Button();
                this.activateButton = new Button();
                this.registerButton = new Button();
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
                // The licence dialogs act on the licence client Program.TryActivateLicense set (ShowIntegrationDialog checks it first).
                this.activateButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.activateButton.Enabled = Talnelia._360Sync.Platform.Program.LicenseClient != null;
                this.activateButton.Location = new Point(12, 324);
                this.activateButton.Name = "activateButton";
                this.activateButton.Size = new Size(100, 23);
                this.activateButton.TabIndex = 2;
                this.activateButton.Text = "Activate...";
                this.activateButton.Click += this.ActivateButtonClick;
                this.registerButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.registerButton.Enabled = Talnelia._360Sync.Platform.Program.LicenseClient != null;
                this.registerButton.Location = new Point(118, 324);
                this.registerButton.Name = "registerButton";
                this.registerButton.Size = new Size(100, 23);
                this.registerButton.TabIndex = 3;
                this.registerButton.Text = "Register...";
                this.registerButton.Click += this.RegisterButtonClick;
                this.AcceptButton = this.okButton;
                this.CancelButton = this.okButton;
                this.ClientSize = new Size(584, 359);
                this.Controls.Add(this.integrationGrid);
                this.Controls.Add(this.okButton);
                this.Controls.Add(this.activateButton);
                this.Controls.Add(this.registerButton);
                this.Icon = Brands.GetBrandIcon(Brands.Brand.Talnelia);
                this.MinimizeBox = false;
                this.MinimumSize = new Size(400, 250);
                this.Name = "IntegrationDialog";
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterParent;
                this.Text = "Integrations and Licences";
                ((System.ComponentModel.ISupportInitialize)this.integrationGrid).EndInit();
                this.ResumeLayout(false);
            }

            internal static IntegrationDialog Create()
            {
                return new IntegrationDialog(MainForm.sourceTable);
            }

            // Opens the licence activation dialog (ReportDialog hosting ActivationForm).
            private void ActivateButtonClick(object sender, EventArgs e)
            {
                using (ReportDialog dialog = new ReportDialog(Talnelia._360Sync.Platform.Program.LicenseClient))
                {
                    dialog.ShowDialog(this);
                }
            }

            // Opens the licence registration dialog (PreviewDialog hosting ConfigurationPanel).
            private void RegisterButtonClick(object sender, EventArgs e)
            {
                Talnelia._360Sync.Platform.Program.LicenseClient.ShowRegistrationForm(this);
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
