/*
 * A dialog that pairs a source and a destination connection and gathers a target text for them.
 * The constructor stores both names, fills sourceTextBox from a formatted string and docks each
 * connection that is a Control into one half of splitContainer. OK and Apply both call
 * ValidateInputs first. OK then trims the target text and sets DialogResult, while Apply passes
 * the dialog and ExistingRow to the owner's FillRow, shows a notice and resets for the next entry.
 * The owner must be a FileSyncForm, because GetOwnerForm casts Owner to that type.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    internal sealed partial class MappingDialog : Form
    {
        private string sourceName;
        private string destinationName;
        internal IProjectConnection sourceItem;
        internal IProjectConnection destinationItem;
        private DataRow existingRow;
        private IContainer components;
        private TableLayoutPanel mainLayoutPanel;
        private Panel buttonPanel;
        private Button cancelButton;
        private Button okButton;
        private TableLayoutPanel contentLayoutPanel;
        private GroupBox mappingGroupBox;
        private Label descriptionLabel;
        internal CheckBox overwriteCheckBox;
        internal TextBox targetTextBox;
        private SplitContainer splitContainer;
        internal TextBox sourceTextBox;
        private Button applyButton;
        private Label noticeLabel;
        public MappingDialog(string sourceName, string destinationName, IProjectConnection source, IProjectConnection destination)
        {
            // Must run first, because every later line reads controls that this call creates.
            this.InitializeComponent();
            this.SourceName = sourceName;
            this.DestinationName = destinationName;
            this.sourceTextBox.Text = string.Format(EmbeddedStringReader.ReadString(3845), this.SourceName, this.DestinationName);
            // The notice is shown only when both connections have the same runtime type. A null
            // destination is compared against ValueHolder100.TargetType instead, and a null source
            // yields a null type, which never equals a non-null type.
            this.noticeLabel.Visible = source?.GetType() == (destination != null ? destination.GetType() : ValueHolder100.TargetType);
            // Only a connection whose runtime type matches the helper's type handle is cast and
            // has its panels switched, each side with its own stored flag.
            if (source?.GetType() == Type.GetTypeFromHandle(TypeHandleHelper022.GetTypeHandle02()))
            {
                FourthCapturedTypeCaster.Cast(source).SetPanelsEnabled((EmbeddedDataReader.ReadInt32(11612) != 0));
            }
            if (destination?.GetType() == Type.GetTypeFromHandle(TypeHandleHelper022.GetTypeHandle02()))
            {
                FourthCapturedTypeCaster.Cast(destination).SetPanelsEnabled((EmbeddedDataReader.ReadInt32(11616) != 0));
            }
            this.sourceItem = source;
            // The connection is kept in the field even when it is not embedded. In that case
            // nothing is added to the panel.
            if (IsEmbeddable(this.SourceName, sourceItem))
            {
                ((Control)sourceItem).Dock = (DockStyle)EmbeddedDataReader.ReadInt32(11620);
                this.splitContainer.Panel1.Controls.Add((Control)sourceItem);
            }
            this.destinationItem = destination;
            if (IsEmbeddable(this.DestinationName, destinationItem))
            {
                ((Control)destinationItem).Dock = (DockStyle)EmbeddedDataReader.ReadInt32(11624);
                this.splitContainer.Panel2.Controls.Add((Control)destinationItem);
            }
        }

        /// <summary>
        /// Returns false for a null or empty name, and also for a null item, since a null reference
        /// fails the is test.
        /// </summary>
        private static bool IsEmbeddable(string name, IProjectConnection item)
        {
            return !string.IsNullOrEmpty(name) && item is Control;
        }

        internal string SourceName { get => this.sourceName;private set => this.sourceName = value; }
        internal string DestinationName { get => this.destinationName; private set => this.destinationName = value; }
        /// <summary>
        /// Holds the row that Apply passes to FillRow. Whether it is null picks which of the two
        /// strings is formatted into the Apply notice.
        /// </summary>
        internal DataRow ExistingRow { get => this.existingRow; set => this.existingRow = value; }
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (!ValidateInputs((EmbeddedDataReader.ReadInt32(10988) != 0), (EmbeddedDataReader.ReadInt32(10992) != 0)))
                return;
            // Trimming comes after validation, so ValidateInputs sees the untrimmed text.
            this.targetTextBox.Text = this.targetTextBox.Text.Trim();
            this.DialogResult = ((DialogResult)EmbeddedDataReader.ReadInt32(10996));
        }
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            if (!ValidateInputs((EmbeddedDataReader.ReadInt32(11000) != 0), (EmbeddedDataReader.ReadInt32(11004) != 0)))
                return;
            this.targetTextBox.Text = this.targetTextBox.Text.Trim();
            // FillRow receives the dialog itself, whose internal text box and check box fields are
            // visible within the assembly.
            GetOwnerForm().FillRow(this, this.ExistingRow);
            MessageDialogs.ShowNotice(string.Format(EmbeddedStringReader.ReadString(28202), (this.ExistingRow == null ? EmbeddedStringReader.ReadString(28256) : EmbeddedStringReader.ReadString(28245))), EmbeddedStringReader.ReadString(15433));
            this.targetTextBox.Text = "";
            // The row is replaced with ServiceHolder112.Row, so the next Apply no longer targets
            // the row just filled.
            this.ExistingRow = ServiceHolder112.Row;
        }
        private FileSyncForm GetOwnerForm()
        {
            // Throws InvalidCastException if the dialog was shown with any other kind of owner.
            return (FileSyncForm)this.Owner;
        }
        internal bool ValidateInputs(bool showMessages, bool connectionsOnly = false)
        {
            var errors = new List<string>();
            var connections = new IProjectConnection[EmbeddedDataReader.ReadInt32(11008)];
            connections[EmbeddedDataReader.ReadInt32(11012)] = sourceItem;
            connections[EmbeddedDataReader.ReadInt32(11016)] = destinationItem;
            for (int index = EmbeddedDataReader.ReadInt32(11020); index < connections.Length; index += EmbeddedDataReader.ReadInt32(11024))
            {
                var connection = connections[index];
                // A missing connection adds a message instead of throwing, so every slot is
                // reported.
                if (connection == null)
                    errors.Add(EmbeddedStringReader.ReadString(28271));
                else if (!connectionsOnly)
                {
                    string message;
                    // Credential checks are skipped in connections-only mode. A failed check adds
                    // the message it returns.
                    if (!connection.TryGetCredential(out message))
                        errors.Add(message);
                }
            }
            if (connectionsOnly)
            {
                // In connections-only mode, the errors are joined and shown here, and the method
                // returns before any control or reference check.
                if (errors.Any<string>())
                {
                    MessageDialogs.ShowError(string.Join(EmbeddedStringReader.ReadString(14807), errors), EmbeddedStringReader.ReadString(14260));
                    return (EmbeddedDataReader.ReadInt32(11028) != 0);
                }
                return (EmbeddedDataReader.ReadInt32(11032) != 0);
            }
            var controls = new Tuple<Control, string>[EmbeddedDataReader.ReadInt32(11036)];
            controls[EmbeddedDataReader.ReadInt32(11040)] = Tuple.Create<Control, string>(this.targetTextBox, this.mappingGroupBox.Text);
            // The connection and credential errors already collected are passed into
            // ValidateControls. They are reported together with the target text box result, which
            // is labelled with the group box caption.
            if (ControlExtensions.ValidateControls(controls, showMessages, errors, out List<string> invalidControls, (EmbeddedDataReader.ReadInt32(11044) != 0)))
            {
                // Reference checks run for the source, then for the destination. The destination
                // is checked only if the source passes.
                if (sourceItem.ValidateReferences(this, GetOwnerForm()))
                    return destinationItem.ValidateReferences(this, GetOwnerForm());
            }
            return (EmbeddedDataReader.ReadInt32(11048) != 0);
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The embedded connection controls are
            // children of the split container panels, so they are disposed through base.Dispose
            // with the other child controls.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended on every container before any property is set and resumed afterwards
        /// in nesting order. BeginInit and EndInit bracket the split container settings, so its
        /// splitter distance is applied after its size.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainLayoutPanel = new TableLayoutPanel();
            this.buttonPanel = new Panel();
            this.applyButton = new Button();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.contentLayoutPanel = new TableLayoutPanel();
            this.mappingGroupBox = new GroupBox();
            this.sourceTextBox = new TextBox();
            this.descriptionLabel = new Label();
            this.overwriteCheckBox = new CheckBox();
            this.targetTextBox = new TextBox();
            this.splitContainer = new SplitContainer();
            this.noticeLabel = new Label();
            this.mainLayoutPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.contentLayoutPanel.SuspendLayout();
            this.mappingGroupBox.SuspendLayout();
            ((ISupportInitialize)this.splitContainer).BeginInit();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            this.mainLayoutPanel.ColumnCount = EmbeddedDataReader.ReadInt32(11052);
            this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)EmbeddedDataReader.ReadInt32(11056), EmbeddedDataReader.ReadSingle(11060)));
            this.mainLayoutPanel.Controls.Add(this.buttonPanel, EmbeddedDataReader.ReadInt32(11064), EmbeddedDataReader.ReadInt32(11068));
            this.mainLayoutPanel.Controls.Add(this.contentLayoutPanel, EmbeddedDataReader.ReadInt32(11072), EmbeddedDataReader.ReadInt32(11076));
            this.mainLayoutPanel.Dock = (DockStyle)(EmbeddedDataReader.ReadInt32(11080));
            this.mainLayoutPanel.Location = new Point((EmbeddedDataReader.ReadInt32(11084)), (EmbeddedDataReader.ReadInt32(11088)));
            this.mainLayoutPanel.Name = (EmbeddedStringReader.ReadString(25750));
            this.mainLayoutPanel.RowCount = EmbeddedDataReader.ReadInt32(11092);
            this.mainLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(11096), EmbeddedDataReader.ReadSingle(11100)));
            this.mainLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(11104), EmbeddedDataReader.ReadSingle(11108)));
            this.mainLayoutPanel.Size = new Size((EmbeddedDataReader.ReadInt32(11112)), (EmbeddedDataReader.ReadInt32(11116)));
            this.mainLayoutPanel.TabIndex = (EmbeddedDataReader.ReadInt32(11120));
            this.buttonPanel.Controls.Add(this.noticeLabel);
            this.buttonPanel.Controls.Add(this.applyButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Dock = (DockStyle)(EmbeddedDataReader.ReadInt32(11124));
            this.buttonPanel.Location = new Point((EmbeddedDataReader.ReadInt32(11128)), (EmbeddedDataReader.ReadInt32(11132)));
            this.buttonPanel.Name = (EmbeddedStringReader.ReadString(25791));
            this.buttonPanel.Size = new Size((EmbeddedDataReader.ReadInt32(11136)), (EmbeddedDataReader.ReadInt32(11140)));
            this.buttonPanel.TabIndex = (EmbeddedDataReader.ReadInt32(11144));
            this.applyButton.Anchor = ((AnchorStyles)(EmbeddedDataReader.ReadInt32(11148)));
            this.applyButton.Location = new Point((EmbeddedDataReader.ReadInt32(11152)), (EmbeddedDataReader.ReadInt32(11156)));
            this.applyButton.Name = (EmbeddedStringReader.ReadString(32147));
            this.applyButton.Size = new Size((EmbeddedDataReader.ReadInt32(11160)), (EmbeddedDataReader.ReadInt32(11164)));
            this.applyButton.TabIndex = (EmbeddedDataReader.ReadInt32(11168));
            this.applyButton.Text = EmbeddedStringReader.ReadString(28377);
            this.applyButton.UseVisualStyleBackColor = (EmbeddedDataReader.ReadInt32(11172) != 0);
            this.applyButton.Click += new EventHandler(this.ApplyButton_Click);
            this.cancelButton.Anchor = ((AnchorStyles)(EmbeddedDataReader.ReadInt32(11176)));
            this.cancelButton.DialogResult = ((DialogResult)(EmbeddedDataReader.ReadInt32(11180)));
            this.cancelButton.Location = new Point((EmbeddedDataReader.ReadInt32(11184)), (EmbeddedDataReader.ReadInt32(11188)));
            this.cancelButton.Name = (EmbeddedStringReader.ReadString(25814));
            this.cancelButton.Size = new Size((EmbeddedDataReader.ReadInt32(11192)), (EmbeddedDataReader.ReadInt32(11196)));
            this.cancelButton.TabIndex = (EmbeddedDataReader.ReadInt32(11200));
            this.cancelButton.Text = EmbeddedStringReader.ReadString(25841);
            this.cancelButton.UseVisualStyleBackColor = (EmbeddedDataReader.ReadInt32(11204) != 0);
            this.okButton.Anchor = ((AnchorStyles)(EmbeddedDataReader.ReadInt32(11208)));
            this.okButton.Location = new Point((EmbeddedDataReader.ReadInt32(11212)), (EmbeddedDataReader.ReadInt32(11216)));
            this.okButton.Name = (EmbeddedStringReader.ReadString(25854));
            this.okButton.Size = new Size((EmbeddedDataReader.ReadInt32(11220)), (EmbeddedDataReader.ReadInt32(11224)));
            this.okButton.TabIndex = (EmbeddedDataReader.ReadInt32(11228));
            this.okButton.Text = EmbeddedStringReader.ReadString(25873);
            this.okButton.UseVisualStyleBackColor = (EmbeddedDataReader.ReadInt32(11232) != 0);
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            this.contentLayoutPanel.ColumnCount = EmbeddedDataReader.ReadInt32(11236);
            this.contentLayoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)EmbeddedDataReader.ReadInt32(11240), EmbeddedDataReader.ReadSingle(11244)));
            this.contentLayoutPanel.Controls.Add(this.mappingGroupBox, EmbeddedDataReader.ReadInt32(11248), EmbeddedDataReader.ReadInt32(11252));
            this.contentLayoutPanel.Controls.Add(this.splitContainer, EmbeddedDataReader.ReadInt32(11256), EmbeddedDataReader.ReadInt32(11260));
            this.contentLayoutPanel.Dock = (DockStyle)(EmbeddedDataReader.ReadInt32(11264));
            this.contentLayoutPanel.Location = new Point((EmbeddedDataReader.ReadInt32(11268)), (EmbeddedDataReader.ReadInt32(11272)));
            this.contentLayoutPanel.Name = (EmbeddedStringReader.ReadString(28470));
            this.contentLayoutPanel.RowCount = EmbeddedDataReader.ReadInt32(11276);
            this.contentLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(11280), EmbeddedDataReader.ReadSingle(11284)));
            this.contentLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(11288), EmbeddedDataReader.ReadSingle(11292)));
            this.contentLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(11296), EmbeddedDataReader.ReadSingle(11300)));
            this.contentLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(11304), EmbeddedDataReader.ReadSingle(11308)));
            this.contentLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(11312), EmbeddedDataReader.ReadSingle(11316)));
            this.contentLayoutPanel.Size = new Size((EmbeddedDataReader.ReadInt32(11320)), (EmbeddedDataReader.ReadInt32(11324)));
            this.contentLayoutPanel.TabIndex = (EmbeddedDataReader.ReadInt32(11328));
            this.mappingGroupBox.Controls.Add(this.sourceTextBox);
            this.mappingGroupBox.Controls.Add(this.descriptionLabel);
            this.mappingGroupBox.Controls.Add(this.overwriteCheckBox);
            this.mappingGroupBox.Controls.Add(this.targetTextBox);
            this.mappingGroupBox.Dock = (DockStyle)(EmbeddedDataReader.ReadInt32(11332));
            this.mappingGroupBox.Location = new Point((EmbeddedDataReader.ReadInt32(11336)), (EmbeddedDataReader.ReadInt32(11340)));
            this.mappingGroupBox.Name = (EmbeddedStringReader.ReadString(28517));
            this.mappingGroupBox.Padding = new Padding((EmbeddedDataReader.ReadInt32(11344)));
            this.mappingGroupBox.Size = new Size((EmbeddedDataReader.ReadInt32(11348)), (EmbeddedDataReader.ReadInt32(11352)));
            this.mappingGroupBox.TabIndex = (EmbeddedDataReader.ReadInt32(11356));
            this.mappingGroupBox.TabStop = (EmbeddedDataReader.ReadInt32(11360) != 0);
            this.mappingGroupBox.Text = EmbeddedStringReader.ReadString(32180);
            this.sourceTextBox.Location = new Point((EmbeddedDataReader.ReadInt32(11364)), (EmbeddedDataReader.ReadInt32(11368)));
            this.sourceTextBox.Name = (EmbeddedStringReader.ReadString(32205));
            this.sourceTextBox.ReadOnly = (EmbeddedDataReader.ReadInt32(11372) != 0);
            this.sourceTextBox.Size = new Size((EmbeddedDataReader.ReadInt32(11376)), (EmbeddedDataReader.ReadInt32(11380)));
            this.sourceTextBox.TabIndex = (EmbeddedDataReader.ReadInt32(11384));
            this.descriptionLabel.AutoSize = (EmbeddedDataReader.ReadInt32(11388) != 0);
            this.descriptionLabel.Location = new Point((EmbeddedDataReader.ReadInt32(11392)), (EmbeddedDataReader.ReadInt32(11396)));
            this.descriptionLabel.Name = (EmbeddedStringReader.ReadString(32238));
            this.descriptionLabel.Size = new Size((EmbeddedDataReader.ReadInt32(11400)), (EmbeddedDataReader.ReadInt32(11404)));
            this.descriptionLabel.TabIndex = (EmbeddedDataReader.ReadInt32(11408));
            this.descriptionLabel.Text = EmbeddedStringReader.ReadString(32267);
            this.overwriteCheckBox.AutoSize = (EmbeddedDataReader.ReadInt32(11412) != 0);
            this.overwriteCheckBox.Checked = (EmbeddedDataReader.ReadInt32(11416) != 0);
            this.overwriteCheckBox.CheckState = ((CheckState)(EmbeddedDataReader.ReadInt32(11420)));
            this.overwriteCheckBox.Location = new Point((EmbeddedDataReader.ReadInt32(11424)), (EmbeddedDataReader.ReadInt32(11428)));
            this.overwriteCheckBox.Name = (EmbeddedStringReader.ReadString(32286));
            this.overwriteCheckBox.Size = new Size((EmbeddedDataReader.ReadInt32(11432)), (EmbeddedDataReader.ReadInt32(11436)));
            this.overwriteCheckBox.TabIndex = (EmbeddedDataReader.ReadInt32(11440));
            this.overwriteCheckBox.Text = EmbeddedStringReader.ReadString(26404);
            this.overwriteCheckBox.UseVisualStyleBackColor = (EmbeddedDataReader.ReadInt32(11444) != 0);
            this.targetTextBox.Dock = (DockStyle)(EmbeddedDataReader.ReadInt32(11448));
            this.targetTextBox.Location = new Point((EmbeddedDataReader.ReadInt32(11452)), (EmbeddedDataReader.ReadInt32(11456)));
            this.targetTextBox.Name = (EmbeddedStringReader.ReadString(32317));
            this.targetTextBox.Size = new Size((EmbeddedDataReader.ReadInt32(11460)), (EmbeddedDataReader.ReadInt32(11464)));
            this.targetTextBox.TabIndex = (EmbeddedDataReader.ReadInt32(11468));
            this.splitContainer.Dock = (DockStyle)(EmbeddedDataReader.ReadInt32(11472));
            this.splitContainer.Location = new Point((EmbeddedDataReader.ReadInt32(11476)), (EmbeddedDataReader.ReadInt32(11480)));
            this.splitContainer.Name = (EmbeddedStringReader.ReadString(32340));
            this.splitContainer.Orientation = (Orientation)(EmbeddedDataReader.ReadInt32(11484));
            this.splitContainer.Size = new Size((EmbeddedDataReader.ReadInt32(11488)), (EmbeddedDataReader.ReadInt32(11492)));
            this.splitContainer.SplitterDistance = (EmbeddedDataReader.ReadInt32(11496));
            this.splitContainer.SplitterWidth = (EmbeddedDataReader.ReadInt32(11500));
            this.splitContainer.TabIndex = (EmbeddedDataReader.ReadInt32(11504));
            this.noticeLabel.Dock = (DockStyle)(EmbeddedDataReader.ReadInt32(11508));
            this.noticeLabel.Font = new Font((EmbeddedStringReader.ReadString(688)), (EmbeddedDataReader.ReadSingle(11512)), ((FontStyle)(EmbeddedDataReader.ReadInt32(11516))), ((GraphicsUnit)(EmbeddedDataReader.ReadInt32(11520))), ((byte)(EmbeddedDataReader.ReadInt32(11524))));
            this.noticeLabel.Location = new Point((EmbeddedDataReader.ReadInt32(11528)), (EmbeddedDataReader.ReadInt32(11532)));
            this.noticeLabel.Name = (EmbeddedStringReader.ReadString(32383));
            this.noticeLabel.Size = new Size((EmbeddedDataReader.ReadInt32(11536)), (EmbeddedDataReader.ReadInt32(11540)));
            this.noticeLabel.TabIndex = (EmbeddedDataReader.ReadInt32(11544));
            this.noticeLabel.Text = EmbeddedStringReader.ReadString(32432);
            this.AutoScaleDimensions = new SizeF(EmbeddedDataReader.ReadSingle(11548), EmbeddedDataReader.ReadSingle(11552));
            this.AutoScaleMode = (AutoScaleMode)(EmbeddedDataReader.ReadInt32(11556));
            this.ClientSize = new Size((EmbeddedDataReader.ReadInt32(11560)), (EmbeddedDataReader.ReadInt32(11564)));
            this.Controls.Add(this.mainLayoutPanel);
            this.FormBorderStyle = ((FormBorderStyle)(EmbeddedDataReader.ReadInt32(11568)));
            this.MinimumSize = new Size((EmbeddedDataReader.ReadInt32(11572)), (EmbeddedDataReader.ReadInt32(11576)));
            this.Name = (EmbeddedStringReader.ReadString(32686));
            this.Padding = new Padding((EmbeddedDataReader.ReadInt32(11580)));
            this.StartPosition = ((FormStartPosition)(EmbeddedDataReader.ReadInt32(11584)));
            this.Text = EmbeddedStringReader.ReadString(32686);
            this.mainLayoutPanel.ResumeLayout((EmbeddedDataReader.ReadInt32(11588) != 0));
            this.buttonPanel.ResumeLayout((EmbeddedDataReader.ReadInt32(11592) != 0));
            this.contentLayoutPanel.ResumeLayout((EmbeddedDataReader.ReadInt32(11596) != 0));
            this.mappingGroupBox.ResumeLayout((EmbeddedDataReader.ReadInt32(11600) != 0));
            this.mappingGroupBox.PerformLayout();
            ((ISupportInitialize)this.splitContainer).EndInit();
            this.splitContainer.ResumeLayout((EmbeddedDataReader.ReadInt32(11604) != 0));
            this.ResumeLayout((EmbeddedDataReader.ReadInt32(11608) != 0));
        }
    }
}
