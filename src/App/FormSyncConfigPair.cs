/*
 * Lets the user choose a local and a remote integration by extension name from two drop-down
 * lists. The constructor fills the local list with enabled integrations and the remote list with
 * visible ones. Checks run only on close, through a FormClosing handler attached when the form
 * loads. A failed check cancels the close, so the dialog stays open.
 */
namespace App
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;

  using Talnelia._360Sync.WindowsSync;

  internal sealed class FormSyncConfigPair : Form
  {
    internal FormSyncConfigPair()
    {
      InitializeComponent();
      cboxLocalConfig.Items.Clear();
      cboxRemoteConfig.Items.Clear();
      // Enabled and visible are tested separately, so one integration may appear in both lists, in
      // one, or in neither.
      foreach (var integration in System.Linq.Enumerable.ToList(FileSync.GetIntegrations()).AsReadOnly())
      {
        if (integration.IsEnabled)
        {
          cboxLocalConfig.Items.Add(integration.ExtensionName);
        }
        if (integration.IsVisible)
        {
          cboxRemoteConfig.Items.Add(integration.ExtensionName);
        }
      }

      // With exactly one entry it is preselected; with zero or several entries, nothing is
      // selected.
      if (cboxLocalConfig.Items.Count == 1)
      {
        cboxLocalConfig.SelectedIndex = 0;
      }
      if (cboxRemoteConfig.Items.Count == 1)
      {
        cboxRemoteConfig.SelectedIndex = 0;
      }
    }

    private void FormSyncConfigPair_Load(object sender, EventArgs e)
    {
      FormClosing += new FormClosingEventHandler(FormSyncConfigPair_FormClosing);
    }

    private void FormSyncConfigPair_FormClosing(object sender, FormClosingEventArgs e)
    {
      // A Cancel or None result closes the form with no checks at all.
      if (DialogResult != DialogResult.OK)
      {
        return;
      }
      var messages = new List<string>();
      if (!string.IsNullOrEmpty(cboxLocalConfig.Text) && !string.IsNullOrEmpty(cboxRemoteConfig.Text))
      {
        // Choosing the same name on both sides is flagged only when that integration is not
        // connected.
        if (string.Equals(cboxLocalConfig.Text, cboxRemoteConfig.Text))
        {
          if (!FileSync.FindIntegration(cboxLocalConfig.Text).IsConnected)
          {
            messages.Add(string.Format(EmbeddedStringReader.ReadString(25990), cboxLocalConfig.Text, cboxRemoteConfig.Text));
          }
        }
      }

      var array = ControlTupleArrayFactory.CreateControlTupleArray(2);
      array[0] = System.Tuple.Create<Control, string>(cboxLocalConfig, groupBox1.Text);
      array[1] = System.Tuple.Create<Control, string>(cboxRemoteConfig, groupBox2.Text);

      // Each combo box is paired with its group box caption and checked along with the messages
      // gathered above; a false result sets Cancel.
      if (!ControlExtensions.ValidateControls(array, false, messages, out List<string> invalidControls, false))
      {
        e.Cancel = true;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      panel = new System.Windows.Forms.Panel();
      btnCancel = new System.Windows.Forms.Button();
      btnOk = new System.Windows.Forms.Button();
      groupBox1 = new System.Windows.Forms.GroupBox();
      cboxLocalConfig = new System.Windows.Forms.ComboBox();
      groupBox2 = new System.Windows.Forms.GroupBox();
      cboxRemoteConfig = new System.Windows.Forms.ComboBox();
      tableLayoutPanel.SuspendLayout();
      panel.SuspendLayout();
      groupBox1.SuspendLayout();
      groupBox2.SuspendLayout();
      SuspendLayout();
      // 
      // tableLayoutPanel
      // 
      tableLayoutPanel.ColumnCount = 1;
      tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
      tableLayoutPanel.Controls.Add(panel, 0, 0);
      tableLayoutPanel.Controls.Add(groupBox1, 0, 1);
      tableLayoutPanel.Controls.Add(groupBox2, 0, 2);
      tableLayoutPanel.Dock = DockStyle.Fill;
      tableLayoutPanel.Location = new System.Drawing.Point(9, 9);
      tableLayoutPanel.Name = EmbeddedStringReader.ReadString(25750);
      tableLayoutPanel.RowCount = 3;
      tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 73F));
      tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutPanel.Size = new System.Drawing.Size(429, 127);
      tableLayoutPanel.TabIndex = 0;
      tableLayoutPanel.SetColumnSpan(panel, 2);
      panel.Controls.Add(btnCancel);
      panel.Controls.Add(btnOk);
      panel.Dock = DockStyle.Bottom;
      panel.Location = new System.Drawing.Point(0, 93);
      panel.Name = EmbeddedStringReader.ReadString(25791);
      panel.Size = new System.Drawing.Size(429, 39);
      panel.TabIndex = 1;
      // 
      // btnCancel
      // 
      btnCancel.Anchor = AnchorStyles.Right;
      btnCancel.DialogResult = DialogResult.Cancel;
      btnCancel.Location = new System.Drawing.Point(206, 6);
      btnCancel.Name = EmbeddedStringReader.ReadString(26071);
      btnCancel.Size = new System.Drawing.Size(75, 29);
      btnCancel.TabIndex = 0;
      btnCancel.Text = EmbeddedStringReader.ReadString(25841);
      btnCancel.UseVisualStyleBackColor = false;
      // 
      // btnOk
      // 
      btnOk.Anchor = AnchorStyles.Left;
      btnOk.DialogResult = DialogResult.OK;
      btnOk.Location = new System.Drawing.Point(2, 6);
      btnOk.Name = EmbeddedStringReader.ReadString(25854);
      btnOk.Size = new System.Drawing.Size(79, 29);
      btnOk.TabIndex = 1;
      btnOk.Text = EmbeddedStringReader.ReadString(25873);
      btnOk.UseVisualStyleBackColor = false;
      // 
      // groupBox1
      // 
      groupBox1.Controls.Add(cboxLocalConfig);
      groupBox1.Dock = DockStyle.Top;
      groupBox1.Location = new System.Drawing.Point(3, 6);
      groupBox1.Name = EmbeddedStringReader.ReadString(25878);
      groupBox1.Padding = new System.Windows.Forms.Padding(3);
      groupBox1.Size = new System.Drawing.Size(423, 49);
      groupBox1.TabIndex = 0;
      groupBox1.TabStop = false;
      groupBox1.Text = EmbeddedStringReader.ReadString(6609);
      // 
      // cboxLocalConfig
      // 
      cboxLocalConfig.Dock = DockStyle.Top;
      cboxLocalConfig.DropDownStyle = ComboBoxStyle.DropDownList;
      cboxLocalConfig.FormattingEnabled = false;
      cboxLocalConfig.Location = new System.Drawing.Point(3, 33);
      cboxLocalConfig.Name = EmbeddedStringReader.ReadString(25907);
      cboxLocalConfig.Size = new System.Drawing.Size(417, 21);
      cboxLocalConfig.TabIndex = 0;
      // 
      // groupBox2
      // 
      groupBox2.Controls.Add(cboxRemoteConfig);
      groupBox2.Dock = DockStyle.Top;
      groupBox2.Location = new System.Drawing.Point(3, 57);
      groupBox2.Name = EmbeddedStringReader.ReadString(26096);
      groupBox2.Padding = new System.Windows.Forms.Padding(3);
      groupBox2.Size = new System.Drawing.Size(423, 49);
      groupBox2.TabIndex = 1;
      groupBox2.TabStop = false;
      groupBox2.Text = EmbeddedStringReader.ReadString(6622);
      // 
      // cboxRemoteConfig
      // 
      cboxRemoteConfig.Dock = DockStyle.Top;
      cboxRemoteConfig.DropDownStyle = ComboBoxStyle.DropDownList;
      cboxRemoteConfig.FormattingEnabled = false;
      cboxRemoteConfig.Location = new System.Drawing.Point(3, 33);
      cboxRemoteConfig.Name = EmbeddedStringReader.ReadString(26135);
      cboxRemoteConfig.Size = new System.Drawing.Size(417, 21);
      cboxRemoteConfig.TabIndex = 0;
      // 
      // FormSyncConfigPair
      //
      AcceptButton = btnOk;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(429, 175);
      Controls.Add(tableLayoutPanel);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      Name = EmbeddedStringReader.ReadString(26174);
      Padding = new System.Windows.Forms.Padding(0);
      StartPosition = FormStartPosition.CenterParent;
      Text = EmbeddedStringReader.ReadString(26174);
      Load += new System.EventHandler(FormSyncConfigPair_Load);
      tableLayoutPanel.ResumeLayout(false);
      panel.ResumeLayout(false);
      groupBox1.ResumeLayout(false);
      groupBox2.ResumeLayout(false);
      ResumeLayout(false);
    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.Panel panel;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.GroupBox groupBox1;
    /// <summary>
    /// Internal, so other code in the assembly can read the chosen name.
    /// </summary>
    internal System.Windows.Forms.ComboBox cboxLocalConfig;
    private System.Windows.Forms.GroupBox groupBox2;
    internal System.Windows.Forms.ComboBox cboxRemoteConfig;
  }
}
