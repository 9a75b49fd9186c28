/*
 * Windows Forms dialog for editing outgoing mail server settings and the POP3, IMAP and OWA flags,
 * and for sending a test message. CreateWithSettings fills the controls from the program's stored
 * settings and then clears the dirty tracker. The tracker, made in the constructor, raises Dirty
 * and Changed, which enable and disable the save button. The test button sends using the current
 * control values, whether or not they have been saved.
 */
namespace App {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Talnelia._360Sync.Platform;
	sealed partial class EmailSettingsForm : Form
	{
		/// <summary>
		/// Made in the constructor after InitializeComponent, so the controls it is given already
		/// exist.
		/// </summary>
		FormDirtyTracker dirtyTracker;
		IContainer components=null;
		ToolStripContainer toolStripContainer;
		ToolStrip toolStrip;
		ToolStripButton saveButton;
		ToolStripSeparator toolStripSeparator;
		ToolStripButton testButton;
		TableLayoutPanel mainTable;
		GroupBox serverGroupBox;
		TableLayoutPanel serverTable;
		Label tlsLabel;
		Label portLabel;
		Label userLabel;        
		GroupBox settingsGroupBox;
		TableLayoutPanel settingsTable;
		Label mailTypeLabel;
		Panel mailTypePanel;
		Label serverLabel;
		Label tagLabel;
		Label serverTypeLabel;
		Panel serverOptionsPanel;
        TextBox userTextBox;
        TextBox hostTextBox;
        TextBox mailTypeTextBox;
        CheckBox pop3CheckBox;
        CheckBox imapCheckBox;
        CheckBox owaCheckBox;
        TextBox passwordTextBox;
        TextBox tagTextBox;
        NumericUpDown portUpDown;
        CheckBox testModeCheckBox;

		public EmailSettingsForm() {
			InitializeComponent();
			dirtyTracker = new FormDirtyTracker(this);
			dirtyTracker.Dirty += OnDirty;
			dirtyTracker.Changed += OnChanged;
		}
		void TestButtonClick(object sender, EventArgs e) {
			// A null or empty answer leaves the handler before any settings are built or mail is
			// sent.
			string recipient = ControlExtensions.PromptForInput("Send a test e-mail to this address:","Test Email Account","");
			if(string.IsNullOrEmpty(recipient)){
				return;
			}
			try {
				// The port control's value is a decimal capped at 65535, so Convert.ToInt32 always
				// fits it.
				var settings = new EmailSettings(hostTextBox.Text,Convert.ToInt32(portUpDown.Value),testModeCheckBox.Checked,tagTextBox.Text,userTextBox.Text,passwordTextBox.Text);
				string subject = EmbeddedStringReader.ReadString(43905);
				string body = EmbeddedStringReader.ReadString(43930);
				DateTime now = DateTime.Now;
				// The current local time is appended to the body, formatted with an embedded
				// format string.
				EmailSender.SendEmail(settings, recipient, subject, string.Concat(body, now.ToString(EmbeddedStringReader.ReadString(43947))), null, null, null, null, EmbeddedDataReader.ReadInt32(15248) != 0, EmbeddedDataReader.ReadInt32(15252) != 0);
	            MessageDialogs.ShowNotice(string.Concat("Test Email Sent to ",recipient),"Test Settings");
			} catch(Exception ex){
				MessageDialogs.ShowError(ex.Message, EmbeddedStringReader.ReadString(44073));
			}
		}

		internal static EmailSettingsForm CreateWithSettings() {
			var form = new EmailSettingsForm();
			var settings = Talnelia._360Sync.Platform.Program.CreateEmailSettings();
			form.hostTextBox.Text = settings.Server;
			form.portUpDown.Value = settings.Port;
            form.testModeCheckBox.Checked = settings.UseSSL;
			form.userTextBox.Text = settings.UserName;
			form.passwordTextBox.Text = settings.Password;
			form.tagTextBox.Text = settings.FromEmail;
			form.mailTypeTextBox.Text = Program.Settings.Email.MailType;
			form.owaCheckBox.Checked = Program.Settings.Email.UseOwa;
			form.imapCheckBox.Checked = Program.Settings.Email.UseImap;
			form.pop3CheckBox.Checked = Program.Settings.Email.UsePop3;
			// Runs after every field is filled, so the tracker's baseline is the loaded values.
			form.dirtyTracker.ClearDirty();                     
            return form;
		}

		protected override void Dispose(bool disposing) {
			if( disposing && null!=components) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		void InitializeComponent() {
			this.toolStripContainer = new ToolStripContainer();
			this.mainTable = new TableLayoutPanel();
			this.serverGroupBox = new GroupBox();
			this.serverTable = new TableLayoutPanel();
			this.userTextBox = new TextBox();
			this.tlsLabel = new Label();
			this.portLabel = new Label();
			this.userLabel = new Label();
			this.hostTextBox = new TextBox();
			this.serverLabel = new Label();
			this.tagLabel = new Label();
			this.serverTypeLabel = new Label();
			this.passwordTextBox = new TextBox();
			this.tagTextBox = new TextBox();
			this.serverOptionsPanel = new Panel();
			this.testModeCheckBox = new CheckBox();
			this.portUpDown = new NumericUpDown();
			this.settingsGroupBox = new GroupBox();
			this.settingsTable = new TableLayoutPanel();
			this.mailTypeLabel = new Label();
			this.mailTypeTextBox = new TextBox();
			this.mailTypePanel = new Panel();
			this.pop3CheckBox = new CheckBox();
			this.imapCheckBox = new CheckBox();
			this.owaCheckBox = new CheckBox();
			this.toolStrip = new ToolStrip();
			this.saveButton = new ToolStripButton();
			this.toolStripSeparator = new ToolStripSeparator();
			this.testButton = new ToolStripButton();
			toolStripContainer.ContentPanel.SuspendLayout();
			toolStripContainer.TopToolStripPanel.SuspendLayout();
			toolStripContainer.SuspendLayout();
			mainTable.SuspendLayout();
			serverGroupBox.SuspendLayout();
			serverTable.SuspendLayout();
			serverOptionsPanel.SuspendLayout();
			((ISupportInitialize) (portUpDown)).BeginInit();
			settingsGroupBox.SuspendLayout();
			settingsTable.SuspendLayout();
			mailTypePanel.SuspendLayout();
			toolStrip.SuspendLayout();
			SuspendLayout();
			//
			// toolStripContainer.ContentPanel
			//
			toolStripContainer.ContentPanel.Controls.Add(mainTable);
			toolStripContainer.ContentPanel.Padding = new Padding(10);
			toolStripContainer.ContentPanel.Size = new System.Drawing.Size(651, 401);
			//
			// toolStripContainer
			//
			toolStripContainer.Dock = (DockStyle) EmbeddedDataReader.ReadInt32(15280);
			toolStripContainer.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(15284), EmbeddedDataReader.ReadInt32(15288));
			toolStripContainer.Name = EmbeddedStringReader.ReadString(44108);
			toolStripContainer.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(15292), EmbeddedDataReader.ReadInt32(15296));
			toolStripContainer.TabIndex = EmbeddedDataReader.ReadInt32(15300);
			toolStripContainer.Text = EmbeddedStringReader.ReadString(26977);
			//
			// toolStripContainer.TopToolStripPanel
			//
			toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
			// 
			// mainTable
			// 
			mainTable.ColumnCount = 2;
			mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			mainTable.Controls.Add(serverGroupBox, 0, 0);
			mainTable.Controls.Add(settingsGroupBox, 0, 1);
			mainTable.Dock = DockStyle.Fill;
			mainTable.Location = new System.Drawing.Point(10, 10);
			mainTable.Name = EmbeddedStringReader.ReadString(25750);
			mainTable.RowCount = 2;
			mainTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			mainTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			mainTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(15364), EmbeddedDataReader.ReadSingle(15368)));
			mainTable.Size = new System.Drawing.Size(631, 381);
			mainTable.TabIndex = EmbeddedDataReader.ReadInt32(15380);
			// 
			// serverGroupBox
			// 
			serverGroupBox.Controls.Add(serverTable);
			serverGroupBox.Dock = DockStyle.Fill;
			serverGroupBox.Location = new System.Drawing.Point(3, 3);
			serverGroupBox.Name = EmbeddedStringReader.ReadString(44153);
			serverGroupBox.Padding = new Padding(3);
			serverGroupBox.Size = new System.Drawing.Size(625, 62);
			serverGroupBox.TabIndex = EmbeddedDataReader.ReadInt32(15408);
			serverGroupBox.TabStop = false;
			serverGroupBox.Text = "Email Server";
			// 
			// serverTable
			// 
			serverTable.ColumnCount = 2;
			serverTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
			serverTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
			serverTable.Controls.Add(this.userTextBox, 1, 3);
			serverTable.Controls.Add(tlsLabel, 0, 2);
			serverTable.Controls.Add(portLabel, 0, 1);
			serverTable.Controls.Add(userLabel, 0, 3);
			serverTable.Controls.Add(this.hostTextBox, 1, 0);
			serverTable.Controls.Add(serverLabel, 0, 0);
			serverTable.Controls.Add(tagLabel, 0, 5);
			serverTable.Controls.Add(serverTypeLabel, 0, 4);
			serverTable.Controls.Add(this.passwordTextBox, 1, 4);
			serverTable.Controls.Add(this.tagTextBox, 1, 5);
			serverTable.Controls.Add(serverOptionsPanel, 1, 1);
			serverTable.SetRowSpan(serverOptionsPanel, 2);
			serverTable.Dock = DockStyle.Fill;
			serverTable.Location = new System.Drawing.Point(153, 71);
			serverTable.Name = EmbeddedStringReader.ReadString(44213);
			serverTable.RowCount = EmbeddedDataReader.ReadInt32(15536);
			serverTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(15540), EmbeddedDataReader.ReadSingle(15544)));
			serverTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(15548), EmbeddedDataReader.ReadSingle(15552)));
			serverTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(15556), EmbeddedDataReader.ReadSingle(15560)));
			serverTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(15564), EmbeddedDataReader.ReadSingle(15568)));
			serverTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(15572), EmbeddedDataReader.ReadSingle(15576)));
			serverTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(15580), EmbeddedDataReader.ReadSingle(15584)));
			serverTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(15588), EmbeddedDataReader.ReadSingle(15592)));
			serverTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(15596), EmbeddedDataReader.ReadSingle(15600)));
			serverTable.Size = new System.Drawing.Size(475, 148);
			serverTable.TabIndex = EmbeddedDataReader.ReadInt32(15612);
			// 
			// userTextBox
			// 
			userTextBox.Dock = DockStyle.Fill;
			userTextBox.Location = new System.Drawing.Point(170, 98);
			userTextBox.Name = EmbeddedStringReader.ReadString(44262);
			userTextBox.Size = new System.Drawing.Size(1, 20);
			userTextBox.TabIndex = EmbeddedDataReader.ReadInt32(15636);
			// 
			// tlsLabel
			// 
			tlsLabel.Anchor = AnchorStyles.Right;
			tlsLabel.AutoSize = true;
			tlsLabel.Location = new System.Drawing.Point(41, 104);
			tlsLabel.Name = EmbeddedStringReader.ReadString(42671);
			tlsLabel.Size = new System.Drawing.Size(123, 17);
			tlsLabel.TabIndex = EmbeddedDataReader.ReadInt32(15664);
			tlsLabel.Text = "Use TLS on port 587";
			// 
			// portLabel
			// 
			portLabel.Anchor = AnchorStyles.Right;
			portLabel.AutoSize = true;
			portLabel.Location = new System.Drawing.Point(90, 78);
			portLabel.Name = EmbeddedStringReader.ReadString(44285);
			portLabel.Size = new System.Drawing.Size(74, 17);
			portLabel.TabIndex = EmbeddedDataReader.ReadInt32(15692);
			portLabel.Text = "SMTP Port";
			// 
			// userLabel
			// 
			userLabel.Anchor = AnchorStyles.Right;
			userLabel.AutoSize = true;
			userLabel.Location = new System.Drawing.Point(93, 52);
			userLabel.Name = EmbeddedStringReader.ReadString(44325);
			userLabel.Size = new System.Drawing.Size(71, 17);
			userLabel.TabIndex = EmbeddedDataReader.ReadInt32(15720);
			userLabel.Text = "SMTP User";
			// 
			// hostTextBox
			// 
			hostTextBox.Dock = DockStyle.Fill;
			hostTextBox.Location = new System.Drawing.Point(170, 72);
			hostTextBox.Name = EmbeddedStringReader.ReadString(42728);
			hostTextBox.Size = new System.Drawing.Size(1, 20);
			hostTextBox.TabIndex = EmbeddedDataReader.ReadInt32(15744);
			// 
			// serverLabel
			// 
			serverLabel.Anchor = AnchorStyles.Right;
			serverLabel.AutoSize = true;
			serverLabel.Location = new System.Drawing.Point(42, 26);
			serverLabel.Name = EmbeddedStringReader.ReadString(37478);
			serverLabel.Size = new System.Drawing.Size(122, 17);
			serverLabel.TabIndex = EmbeddedDataReader.ReadInt32(15772);
			serverLabel.Text = "SMTP Server Address";
			// 
			// tagLabel
			// 
			tagLabel.Anchor = AnchorStyles.Right;
			tagLabel.AutoSize = true;
			tagLabel.Location = new System.Drawing.Point(103, 0);
			tagLabel.Name = EmbeddedStringReader.ReadString(44353);
			tagLabel.Size = new System.Drawing.Size(61, 17);
			tagLabel.TabIndex = EmbeddedDataReader.ReadInt32(15800);
			tagLabel.Text = "User Tag";
			// 
			// serverTypeLabel
			// 
			serverTypeLabel.Anchor = AnchorStyles.Right;
			serverTypeLabel.AutoSize = true;
			serverTypeLabel.Location = new System.Drawing.Point(134, 0);
			serverTypeLabel.Name = EmbeddedStringReader.ReadString(37602);
			serverTypeLabel.Size = new System.Drawing.Size(30, 17);
			serverTypeLabel.TabIndex = EmbeddedDataReader.ReadInt32(15828);
			serverTypeLabel.Text = "SMTP Password";
			// 
			// passwordTextBox
			// 
			passwordTextBox.Dock = DockStyle.Fill;
			passwordTextBox.Location = new System.Drawing.Point(170, 46);
			passwordTextBox.Name = EmbeddedStringReader.ReadString(37540);
			passwordTextBox.PasswordChar = '*';
			passwordTextBox.Size = new System.Drawing.Size(1, 20);
			passwordTextBox.TabIndex = EmbeddedDataReader.ReadInt32(15852);
			// 
			// tagTextBox
			// 
			tagTextBox.Dock = DockStyle.Fill;
			tagTextBox.Location = new System.Drawing.Point(170, 20);
			tagTextBox.Name = EmbeddedStringReader.ReadString(37571);
			tagTextBox.Size = new System.Drawing.Size(1, 20);
			tagTextBox.TabIndex = EmbeddedDataReader.ReadInt32(15876);
			tagTextBox.ReadOnly = EmbeddedDataReader.ReadInt32(15880) != 0;
			// 
			// serverOptionsPanel
			// 
			serverOptionsPanel.Controls.Add(testModeCheckBox);
			serverOptionsPanel.Controls.Add(portUpDown);
			serverOptionsPanel.Dock = DockStyle.Fill;
			serverOptionsPanel.Location = new System.Drawing.Point(244, 1);
			serverOptionsPanel.Margin = new Padding(0);
			serverOptionsPanel.Name = EmbeddedStringReader.ReadString(44467);
			serverOptionsPanel.Size = new System.Drawing.Size(230, 52);
			serverOptionsPanel.TabIndex = EmbeddedDataReader.ReadInt32(15908);
			// 
			// testModeCheckBox
			// 
			testModeCheckBox.Anchor = AnchorStyles.Left;
			testModeCheckBox.AutoSize = true;
			testModeCheckBox.Location = new System.Drawing.Point(3, 30);
			testModeCheckBox.Name = EmbeddedStringReader.ReadString(44498);
			testModeCheckBox.Size = new System.Drawing.Size(118, 17);
			testModeCheckBox.TabIndex = EmbeddedDataReader.ReadInt32(15936);
			testModeCheckBox.Text = "Test Mode (No email)";
			testModeCheckBox.UseVisualStyleBackColor = true;
			// 
			// portUpDown
			// 
			portUpDown.Anchor = AnchorStyles.Left;
			portUpDown.Location = new System.Drawing.Point(3, 3);
			portUpDown.Maximum = new decimal(new int[] {
																				  65535,
																				  0,
																				  0,
																				  0});
			portUpDown.Name = EmbeddedStringReader.ReadString(44542);
			portUpDown.Size = new System.Drawing.Size(110, 22);
			portUpDown.TabIndex = EmbeddedDataReader.ReadInt32(15976);
			portUpDown.Value = new decimal(new int[] {
																				587,
																				0,
																				0,
																				0});
			// 
			// settingsGroupBox
			// 
			settingsGroupBox.Controls.Add(settingsTable);
			settingsGroupBox.Dock = DockStyle.Fill;
			settingsGroupBox.Location = new System.Drawing.Point(3, 71);
			settingsGroupBox.Name = EmbeddedStringReader.ReadString(44577);
			settingsGroupBox.Padding = new Padding(3);
			settingsGroupBox.Size = new System.Drawing.Size(625, 307);
			settingsGroupBox.TabIndex = EmbeddedDataReader.ReadInt32(16016);
			settingsGroupBox.TabStop = false;
			settingsGroupBox.Text = "Email Settings";
			// 
			// settingsTable
			// 
			settingsTable.ColumnCount = 2;
			settingsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
			settingsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
			settingsTable.Controls.Add(mailTypeLabel, 0, 0);
			settingsTable.Controls.Add(this.mailTypeTextBox, 1, 0);
			settingsTable.Controls.Add(mailTypePanel, 1, 1);
			settingsTable.Dock = DockStyle.Fill;
			settingsTable.Location = new System.Drawing.Point(3, 23);
			settingsTable.Name = EmbeddedStringReader.ReadString(44673);
			settingsTable.RowCount = EmbeddedDataReader.ReadInt32(16080);
			settingsTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(16084), EmbeddedDataReader.ReadSingle(16088)));
			settingsTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(16092), EmbeddedDataReader.ReadSingle(16096)));
			settingsTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(16100), EmbeddedDataReader.ReadSingle(16104)));
			settingsTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(16108), EmbeddedDataReader.ReadSingle(16112)));
			settingsTable.RowStyles.Add(new RowStyle((SizeType) EmbeddedDataReader.ReadInt32(16116), EmbeddedDataReader.ReadSingle(16120)));
			settingsTable.Size = new System.Drawing.Size(619, 281);
			settingsTable.TabIndex = EmbeddedDataReader.ReadInt32(16132);
			// 
			// mailTypeLabel
			// 
			mailTypeLabel.Anchor = AnchorStyles.Right;
			mailTypeLabel.AutoSize = true;
			mailTypeLabel.Location = new System.Drawing.Point(134, 78);
			mailTypeLabel.Name = EmbeddedStringReader.ReadString(44728);
			mailTypeLabel.Size = new System.Drawing.Size(30, 17);
			mailTypeLabel.TabIndex = EmbeddedDataReader.ReadInt32(16160);
			mailTypeLabel.Text = "Type";
			// 
			// mailTypeTextBox
			// 
			mailTypeTextBox.Dock = DockStyle.Fill;
			mailTypeTextBox.Location = new System.Drawing.Point(170, 72);
			mailTypeTextBox.Name = EmbeddedStringReader.ReadString(44788);
			mailTypeTextBox.Size = new System.Drawing.Size(1, 20);
			mailTypeTextBox.TabIndex = EmbeddedDataReader.ReadInt32(16184);
			// 
			// mailTypePanel
			// 
			mailTypePanel.Controls.Add(pop3CheckBox);
			mailTypePanel.Controls.Add(imapCheckBox);
			mailTypePanel.Controls.Add(owaCheckBox);
			mailTypePanel.Dock = DockStyle.Fill;
			mailTypePanel.Location = new System.Drawing.Point(244, 1);
			mailTypePanel.Name = EmbeddedStringReader.ReadString(44829);
			mailTypePanel.Size = new System.Drawing.Size(230, 24);
			mailTypePanel.TabIndex = EmbeddedDataReader.ReadInt32(16208);
			// 
			// pop3CheckBox
			// 
			pop3CheckBox.AutoSize = true;
			pop3CheckBox.Location = new System.Drawing.Point(3, 3);
			pop3CheckBox.Name = EmbeddedStringReader.ReadString(44878);
			pop3CheckBox.Size = new System.Drawing.Size(42, 17);
			pop3CheckBox.TabIndex = EmbeddedDataReader.ReadInt32(16232);
			pop3CheckBox.Text = "POP3";
			pop3CheckBox.UseVisualStyleBackColor = true;
			// 
			// imapCheckBox
			// 
			imapCheckBox.AutoSize = true;
			imapCheckBox.Location = new System.Drawing.Point(70, 3);
			imapCheckBox.Name = EmbeddedStringReader.ReadString(44990);
			imapCheckBox.Size = new System.Drawing.Size(47, 17);
			imapCheckBox.TabIndex = EmbeddedDataReader.ReadInt32(16260);
			imapCheckBox.Text = "IMAP";
			imapCheckBox.UseVisualStyleBackColor = true;
			// 
			// owaCheckBox
			// 
			owaCheckBox.AutoSize = true;
			owaCheckBox.Location = new System.Drawing.Point(140, 3);
			owaCheckBox.Name = EmbeddedStringReader.ReadString(45066);
			owaCheckBox.Size = new System.Drawing.Size(96, 17);
			owaCheckBox.TabIndex = EmbeddedDataReader.ReadInt32(16288);
			owaCheckBox.Text = "Exchange OWA";
			owaCheckBox.UseVisualStyleBackColor = true;
			// 
			// toolStrip
			// 
			toolStrip.Dock = DockStyle.None;
			toolStrip.Items.AddRange(new ToolStripItem[] {
																					 saveButton,
																					 toolStripSeparator,
																					 testButton});
			toolStrip.Location = new System.Drawing.Point(3, 0);
			toolStrip.Name = EmbeddedStringReader.ReadString(27288);
			toolStrip.Size = new System.Drawing.Size(138, 39);
			toolStrip.Stretch = EmbeddedDataReader.ReadInt32(16332) != 0;
			toolStrip.TabIndex = EmbeddedDataReader.ReadInt32(16336);
			// 
			// saveButton
			// 
			saveButton.Image = Talnelia._360Sync.WindowsSync.Properties.Resources.Save;
			saveButton.ImageTransparentColor = Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (0)))), ((int) (((byte) (255)))));
			saveButton.Name = EmbeddedStringReader.ReadString(27307);
			saveButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(16340), EmbeddedDataReader.ReadInt32(16344));
			saveButton.Text = "Save Email Settings";
			saveButton.Click += new EventHandler(SaveButtonClick);
			// 
			// toolStripSeparator
			// 
			toolStripSeparator.Name = EmbeddedStringReader.ReadString(27355);
			toolStripSeparator.Size = new System.Drawing.Size(6, 6);
			// 
			// testButton
			// 
			testButton.Image = Talnelia._360Sync.WindowsSync.Properties.Resources.Edit;
			testButton.ImageTransparentColor = Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (0)))), ((int) (((byte) (255)))));
			testButton.Name = EmbeddedStringReader.ReadString(45150);
			testButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(16356), EmbeddedDataReader.ReadInt32(16360));
			testButton.Text = "Test Email Account";
			testButton.Click += new EventHandler(TestButtonClick);
			// 
			// EmailSettingsForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(651, 401);
			Controls.Add(toolStripContainer);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = EmbeddedStringReader.ReadString(45214);
			StartPosition = FormStartPosition.CenterParent;
			Text = "Email Settings";
			toolStripContainer.ContentPanel.ResumeLayout(false);
			toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			toolStripContainer.TopToolStripPanel.PerformLayout();
			toolStripContainer.ResumeLayout(false);
			toolStripContainer.PerformLayout();
			mainTable.ResumeLayout(false);
			serverGroupBox.ResumeLayout(false);
			serverTable.ResumeLayout(false);
			serverTable.PerformLayout();
			serverOptionsPanel.ResumeLayout(false);
			serverOptionsPanel.PerformLayout();
			((ISupportInitialize) (portUpDown)).EndInit();
			settingsGroupBox.ResumeLayout(false);
			settingsTable.ResumeLayout(false);
			settingsTable.PerformLayout();
			mailTypePanel.ResumeLayout(false);
			mailTypePanel.PerformLayout();
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			ResumeLayout(false);
		}
		/// <summary>
		/// Dirty from the tracker enables saving.
		/// </summary>
		void OnDirty(object sender,EventArgs e) {
			saveButton.Enabled = true;
		}
		/// <summary>
		/// Changed from the tracker disables saving again.
		/// </summary>
		void OnChanged(object sender,EventArgs e) {
			saveButton.Enabled = false;
		}
		
	}
}
