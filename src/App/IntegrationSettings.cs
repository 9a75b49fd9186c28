/*
 * Shows a dialog whose drop-down lists the names of enabled sync integrations, filtered by two
 * type checks against settings requirements, and preselects the entry when exactly one remains. Go
 * closes the dialog with DialogResult.OK, and a closing handler attached once the form is shown
 * then validates the drop-down. If validation fails, the close is cancelled. Callers read
 * targetComboBox after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;

namespace App
{
    internal sealed class SyncSelectionForm : Form
    {
        internal SyncSelectionForm()
        {
            InitializeComponent();

            targetComboBox.Items.Clear();
            IList<IIntegrationExtension> integrations = Enumerable.ToList(FileSync.GetIntegrations());
            bool hasDPD = Program.Settings.HasRequirement(IntegrationExtensions.Requirements.Bim360TeamDocs);
            bool hasAlpisCore = Program.Settings.HasRequirement(IntegrationExtensions.Requirements.Bim360HQ);
            Type dpdType = Type.GetTypeFromHandle(ModelTypeHandle.GetTypeHandle());
            Type alpisCoreType = Type.GetTypeFromHandle(EleventhTypeHandleProvider.GetTypeHandle());
            foreach (IIntegrationExtension integration in integrations)
            {
                if (!integration.IsEnabled)
                    continue;
                // An integration is listed only when its type equals one of the two looked-up
                // types and the matching requirement flag is false.
                if ((integration.GetType() != dpdType || hasDPD) && (integration.GetType() != alpisCoreType || hasAlpisCore))
                    continue;
                targetComboBox.Items.Add(integration.ExtensionName);
            }
            // With a single candidate, selecting it spares the user a choice; with none or
            // several, nothing is selected.
            if (targetComboBox.Items.Count == 1)
                targetComboBox.SelectedIndex = 0;
        }

        private void On_Shown(object sender, EventArgs e) => FormClosing += new FormClosingEventHandler(On_FormClosing);

        private void On_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is validated, so Cancel or the window's close box always closes.
            if (DialogResult != DialogResult.OK)
                return;
            var controlStringValueTuple = new Tuple<Control, string>[1];
            controlStringValueTuple[0] = Tuple.Create<Control, string>(targetComboBox, groupBox1.Text);
            List<string> errors;
            // Cancelling the close keeps the dialog open, for example when no integration was
            // chosen.
            if (!ControlExtensions.ValidateControls(controlStringValueTuple, true, null, out errors, true))
                e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            btnCancel = new Button();
            btnGo = new Button();
            groupBox1 = new GroupBox();
            targetComboBox = new ComboBox();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,  50f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,  50f));
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Controls.Add( groupBox1, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.None;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent,  89.43218f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,  35f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent,  10.56782f));
            tableLayoutPanel1.Size = new Size(462, 137);
            tableLayoutPanel1.TabIndex = 6;
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnGo);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 102);
            panel1.Name = "btnCancel";
            tableLayoutPanel1.SetColumnSpan(panel1, 2);
            panel1.Size = new Size(462, 35);
            panel1.TabIndex = 8;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(378, 5);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 25);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnGo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnGo.DialogResult = DialogResult.OK;
            btnGo.Location = new Point(281, 5);
            btnGo.Name = "btnGo";
            btnGo.Size = new Size(75, 25);
            btnGo.TabIndex = 0;
            btnGo.Text = "&Go";
            btnGo.UseVisualStyleBackColor = true;
            groupBox1.Controls.Add(targetComboBox);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "gbIntegrationButtons";
            groupBox1.Padding = new Padding(10);
            groupBox1.Size = new Size(456, 96);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = true;
            groupBox1.Text = "Integration";
            targetComboBox.Dock = DockStyle.Fill;
            targetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            targetComboBox.FormattingEnabled = true;
            targetComboBox.Location = new Point(10, 23);
            targetComboBox.Name = "cbMap";
            targetComboBox.Size = new Size(436, 21);
            targetComboBox.TabIndex = 113;
            AcceptButton = btnGo;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(462, 137);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "SyncSelectionForm";
            Padding = new Padding(0);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Map Selection";
            Shown += new EventHandler(On_Shown);
            tableLayoutPanel1.ResumeLayout( false);
            panel1.ResumeLayout( false);
            groupBox1.ResumeLayout( false);
            ResumeLayout( false);
        }

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Button btnCancel;
        private Button btnGo;
        private GroupBox groupBox1;
        /// <summary>
        /// Internal so the caller can read the chosen integration name.
        /// </summary>
        internal ComboBox targetComboBox;
    }
}
