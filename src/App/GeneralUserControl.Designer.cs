using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
    sealed partial class ConfigurationPanel : System.Windows.Forms.UserControl
    {
        LicenseManager optionFromSettings;

        private System.Windows.Forms.Button btnAddToVault;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSelectedJob;
        private System.Windows.Forms.TextBox txtVaultName;
        private System.Windows.Forms.TextBox txtVaultUser;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox openC360Path;
        private System.Windows.Forms.Button btn_viewC360;
        private System.Windows.Forms.Button btn_beta;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtPathToStore;
        private System.Windows.Forms.Panel openC360;
        private System.Windows.Forms.TextBox txtSelectedFolder;
        private System.Windows.Forms.CheckBox chkUploadOriginalDesign;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        public ConfigurationPanel()
        {
            InitializeComponent();
        }

        public void ApplyProfile(LicenseManager notifiableSettings)
        {
            optionFromSettings = notifiableSettings;
            label1.Text = optionFromSettings.ProductDescription;
            openC360.Controls.Add(Brands.CreateBrandControl(optionFromSettings.GetBranding()));

            UpdateOptions();

        }

        public void AttachCancelHandler(EventHandler onClickHandler)
        {
            btn_beta.Click += onClickHandler;
        }

        private void btnAddToVault_Click(object sender, EventArgs e)
        {
            List<string> warnings = new List<string>();

            if (!System.Text.RegularExpressions.Regex.IsMatch(txtVaultUser.Text, EmbeddedStringReader.ReadString(134480)))
            {
                warnings.Add(string.Concat(label7.Text, EmbeddedStringReader.ReadString(135010)));
            }

            var validationOptions = new Tuple<Control, string>[EmbeddedDataReader.ReadInt32(53416)];

            validationOptions[EmbeddedDataReader.ReadInt32(53420)] = Tuple.Create((Control)txtSelectedJob, label5.Text);
            validationOptions[EmbeddedDataReader.ReadInt32(53424)] = Tuple.Create((Control)txtVaultName, label6.Text);
            validationOptions[EmbeddedDataReader.ReadInt32(53428)] = Tuple.Create((Control)txtVaultUser, label7.Text);
            validationOptions[EmbeddedDataReader.ReadInt32(53432)] = Tuple.Create((Control)openC360Path, label10.Text);


            if (!ControlExtensions.ValidateControls(validationOptions, EmbeddedDataReader.ReadInt32(53436) != 0, warnings, out List<string> cachedFoundItems, EmbeddedDataReader.ReadInt32(53440) != 0))
            {
                return;
            }

            saveSettings();
        }

        private void btn_viewC360_Click(object sender, EventArgs e)
        {
            runLicenseCheck();
        }

        private void runLicenseCheck()
        {
            ControlExtensions.RunSuspended(this, checkLicense);
        }

        private void saveSettings()
        {
            if (optionFromSettings.MachineActivationData == null)
            {
                Prompt((PromptMessages.UserPrompt)EmbeddedDataReader.ReadInt32(53444), null, CurrentName.Name);
                return;
            }

            bool isSaveAndQuit = EmbeddedDataReader.ReadInt32(53448) != 0;
            ControlExtensions.RunSuspended(this, () =>
            {
                try
                {
                    Prompt((PromptMessages.UserPrompt)EmbeddedDataReader.ReadInt32(79744), null, CurrentName.Name);
                    optionFromSettings.ActivateLicense(txtSelectedJob.Text, txtVaultName.Text, txtVaultUser.Text, openC360Path.Text, chkUploadOriginalDesign.Checked);
                    isSaveAndQuit = EmbeddedDataReader.ReadInt32(79748) != 0;
                }
                catch (System.IO.IOException)
                {
                    Prompt((PromptMessages.UserPrompt)EmbeddedDataReader.ReadInt32(79752), null, CurrentName.Name);
                }
                catch (System.Exception ex)
                {
                    Prompt((PromptMessages.UserPrompt)EmbeddedDataReader.ReadInt32(79756), ex, CurrentName.Name);
                }
            });

            if (!isSaveAndQuit)
            {
                return;
            }

            optionFromSettings.ValidateLicense();
            if ((int)optionFromSettings.CurrentLicenseStatus == EmbeddedDataReader.ReadInt32(53452))
            {
                Prompt((PromptMessages.UserPrompt)EmbeddedDataReader.ReadInt32(53456), null, CurrentName.Name);
                return;
            }

            UpdateOptions();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnAddToVault = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSelectedJob = new System.Windows.Forms.TextBox();
            this.txtVaultName = new System.Windows.Forms.TextBox();
            this.txtVaultUser = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkUploadOriginalDesign = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.openC360Path = new System.Windows.Forms.TextBox();
            this.btn_viewC360 = new System.Windows.Forms.Button();
            this.btn_beta = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPathToStore = new System.Windows.Forms.TextBox();
            this.openC360 = new System.Windows.Forms.Panel();
            this.txtSelectedFolder = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddToVault
            // 
            this.btnAddToVault.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(53580);
            this.btnAddToVault.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53584), EmbeddedDataReader.ReadInt32(53588));
            this.btnAddToVault.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(53592));
            this.btnAddToVault.Name = EmbeddedStringReader.ReadString(135039);
            this.btnAddToVault.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53596), EmbeddedDataReader.ReadInt32(53600));
            this.btnAddToVault.TabIndex = EmbeddedDataReader.ReadInt32(53604);
            this.btnAddToVault.Text = EmbeddedStringReader.ReadString(135082);
            this.btnAddToVault.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(53608) != 0;
            this.btnAddToVault.Click += new System.EventHandler(this.btnAddToVault_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = EmbeddedDataReader.ReadInt32(53612) != 0;
            this.label1.Font = new System.Drawing.Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(53616), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(53620), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(53624), (byte)EmbeddedDataReader.ReadInt32(53628));
            this.label1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53632), EmbeddedDataReader.ReadInt32(53636));
            this.label1.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(53640), EmbeddedDataReader.ReadInt32(53644), EmbeddedDataReader.ReadInt32(53648), EmbeddedDataReader.ReadInt32(53652));
            this.label1.Name = EmbeddedStringReader.ReadString(135115);
            this.label1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53656), EmbeddedDataReader.ReadInt32(53660));
            this.label1.TabIndex = EmbeddedDataReader.ReadInt32(53664);
            this.label1.Text = EmbeddedStringReader.ReadString(135162);
            // 
            // txtSelectedJob
            // 
            this.txtSelectedJob.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(53668);
            this.txtSelectedJob.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53672), EmbeddedDataReader.ReadInt32(53676));
            this.txtSelectedJob.Name = EmbeddedStringReader.ReadString(135201);
            this.txtSelectedJob.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53680), EmbeddedDataReader.ReadInt32(53684));
            this.txtSelectedJob.TabIndex = EmbeddedDataReader.ReadInt32(53688);
            // 
            // txtVaultName
            // 
            this.txtVaultName.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(53692);
            this.txtVaultName.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53696), EmbeddedDataReader.ReadInt32(53700));
            this.txtVaultName.Name = EmbeddedStringReader.ReadString(135234);
            this.txtVaultName.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53704), EmbeddedDataReader.ReadInt32(53708));
            this.txtVaultName.TabIndex = EmbeddedDataReader.ReadInt32(53712);
            // 
            // txtVaultUser
            // 
            this.txtVaultUser.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(53716);
            this.txtVaultUser.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53720), EmbeddedDataReader.ReadInt32(53724));
            this.txtVaultUser.Name = EmbeddedStringReader.ReadString(40778);
            this.txtVaultUser.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53728), EmbeddedDataReader.ReadInt32(53732));
            this.txtVaultUser.TabIndex = EmbeddedDataReader.ReadInt32(53736);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(53740);
            this.groupBox2.Controls.Add(this.chkUploadOriginalDesign);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtSelectedJob);
            this.groupBox2.Controls.Add(this.openC360Path);
            this.groupBox2.Controls.Add(this.txtVaultUser);
            this.groupBox2.Controls.Add(this.txtVaultName);
            this.groupBox2.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53744), EmbeddedDataReader.ReadInt32(53748));
            this.groupBox2.Name = EmbeddedStringReader.ReadString(135265);
            this.groupBox2.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53752), EmbeddedDataReader.ReadInt32(53756));
            this.groupBox2.TabIndex = EmbeddedDataReader.ReadInt32(53760);
            this.groupBox2.TabStop = EmbeddedDataReader.ReadInt32(53764) != 0;
            this.groupBox2.Text = EmbeddedStringReader.ReadString(135298);
            // 
            // chkUploadOriginalDesign
            // 
            this.chkUploadOriginalDesign.AutoSize = EmbeddedDataReader.ReadInt32(53768) != 0;
            this.chkUploadOriginalDesign.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53772), EmbeddedDataReader.ReadInt32(53776));
            this.chkUploadOriginalDesign.Name = EmbeddedStringReader.ReadString(135329);
            this.chkUploadOriginalDesign.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53780), EmbeddedDataReader.ReadInt32(53784));
            this.chkUploadOriginalDesign.TabIndex = EmbeddedDataReader.ReadInt32(53788);
            this.chkUploadOriginalDesign.Text = EmbeddedStringReader.ReadString(135378);
            this.toolTip1.SetToolTip(this.chkUploadOriginalDesign, EmbeddedStringReader.ReadString(135467));
            this.chkUploadOriginalDesign.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(53792) != 0;
            // 
            // label10
            // 
            this.label10.AutoSize = EmbeddedDataReader.ReadInt32(53796) != 0;
            this.label10.Font = new System.Drawing.Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(53800), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(53804), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(53808), (byte)EmbeddedDataReader.ReadInt32(53812));
            this.label10.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53816), EmbeddedDataReader.ReadInt32(53820));
            this.label10.Name = EmbeddedStringReader.ReadString(135825);
            this.label10.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53824), EmbeddedDataReader.ReadInt32(53828));
            this.label10.TabIndex = EmbeddedDataReader.ReadInt32(53832);
            this.label10.Text = EmbeddedStringReader.ReadString(105302);
            // 
            // label7
            // 
            this.label7.AutoSize = EmbeddedDataReader.ReadInt32(53836) != 0;
            this.label7.Font = new System.Drawing.Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(53840), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(53844), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(53848), (byte)EmbeddedDataReader.ReadInt32(53852));
            this.label7.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53856), EmbeddedDataReader.ReadInt32(53860));
            this.label7.Name = EmbeddedStringReader.ReadString(40746);
            this.label7.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53864), EmbeddedDataReader.ReadInt32(53868));
            this.label7.TabIndex = EmbeddedDataReader.ReadInt32(53872);
            this.label7.Text = EmbeddedStringReader.ReadString(40767);
            // 
            // label6
            // 
            this.label6.AutoSize = EmbeddedDataReader.ReadInt32(53876) != 0;
            this.label6.Font = new System.Drawing.Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(53880), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(53884), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(53888), (byte)EmbeddedDataReader.ReadInt32(53892));
            this.label6.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53896), EmbeddedDataReader.ReadInt32(53900));
            this.label6.Name = EmbeddedStringReader.ReadString(135846);
            this.label6.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53904), EmbeddedDataReader.ReadInt32(53908));
            this.label6.TabIndex = EmbeddedDataReader.ReadInt32(53912);
            this.label6.Text = EmbeddedStringReader.ReadString(135873);
            // 
            // label5
            // 
            this.label5.AutoSize = EmbeddedDataReader.ReadInt32(53916) != 0;
            this.label5.Font = new System.Drawing.Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(53920), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(53924), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(53928), (byte)EmbeddedDataReader.ReadInt32(53932));
            this.label5.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53936), EmbeddedDataReader.ReadInt32(53940));
            this.label5.Name = EmbeddedStringReader.ReadString(135892);
            this.label5.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53944), EmbeddedDataReader.ReadInt32(53948));
            this.label5.TabIndex = EmbeddedDataReader.ReadInt32(53952);
            this.label5.Text = EmbeddedStringReader.ReadString(135921);
            // 
            // openC360Path
            // 
            this.openC360Path.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(53956);
            this.openC360Path.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53960), EmbeddedDataReader.ReadInt32(53964));
            this.openC360Path.Name = EmbeddedStringReader.ReadString(135942);
            this.openC360Path.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53968), EmbeddedDataReader.ReadInt32(53972));
            this.openC360Path.TabIndex = EmbeddedDataReader.ReadInt32(53976);
            // 
            // btn_viewC360
            // 
            this.btn_viewC360.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(53980), EmbeddedDataReader.ReadInt32(53984));
            this.btn_viewC360.Name = EmbeddedStringReader.ReadString(134004);
            this.btn_viewC360.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(53988), EmbeddedDataReader.ReadInt32(53992));
            this.btn_viewC360.TabIndex = EmbeddedDataReader.ReadInt32(53996);
            this.btn_viewC360.Text = EmbeddedStringReader.ReadString(134031);
            this.btn_viewC360.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(54000) != 0;
            this.btn_viewC360.Click += new System.EventHandler(this.btn_viewC360_Click);
            // 
            // btn_beta
            // 
            this.btn_beta.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(54004);
            this.btn_beta.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(54008), EmbeddedDataReader.ReadInt32(54012));
            this.btn_beta.Name = EmbeddedStringReader.ReadString(133752);
            this.btn_beta.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(54016), EmbeddedDataReader.ReadInt32(54020));
            this.btn_beta.TabIndex = EmbeddedDataReader.ReadInt32(54024);
            this.btn_beta.Text = EmbeddedStringReader.ReadString(133775);
            this.btn_beta.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(54028) != 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(54032);
            this.groupBox1.Controls.Add(this.txtPathToStore);
            this.groupBox1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(54036), EmbeddedDataReader.ReadInt32(54040));
            this.groupBox1.Name = EmbeddedStringReader.ReadString(135967);
            this.groupBox1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(54044), EmbeddedDataReader.ReadInt32(54048));
            this.groupBox1.TabIndex = EmbeddedDataReader.ReadInt32(54052);
            this.groupBox1.TabStop = EmbeddedDataReader.ReadInt32(54056) != 0;
            this.groupBox1.Text = EmbeddedStringReader.ReadString(136008);
            // 
            // txtPathToStore
            // 
            this.txtPathToStore.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(54060);
            this.txtPathToStore.Font = new System.Drawing.Font(EmbeddedStringReader.ReadString(133870), EmbeddedDataReader.ReadSingle(54064), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(54068), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(54072), (byte)EmbeddedDataReader.ReadInt32(54076));
            this.txtPathToStore.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(54080), EmbeddedDataReader.ReadInt32(54084));
            this.txtPathToStore.Multiline = true;
            this.txtPathToStore.Name = EmbeddedStringReader.ReadString(136035);
            this.txtPathToStore.ReadOnly = EmbeddedDataReader.ReadInt32(54088) != 0;
            this.txtPathToStore.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPathToStore.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(54092), EmbeddedDataReader.ReadInt32(54096));
            this.txtPathToStore.TabIndex = EmbeddedDataReader.ReadInt32(54100);
            // 
            // openC360
            // 
            this.openC360.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(54104);
            this.openC360.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(54108), EmbeddedDataReader.ReadInt32(54112));
            this.openC360.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(54116));
            this.openC360.Name = EmbeddedStringReader.ReadString(63837);
            this.openC360.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(54120), EmbeddedDataReader.ReadInt32(54124));
            this.openC360.TabIndex = EmbeddedDataReader.ReadInt32(54128);
            // 
            // txtSelectedFolder
            // 
            this.txtSelectedFolder.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(54132);
            this.txtSelectedFolder.BackColor = System.Drawing.SystemColors.Control;
            this.txtSelectedFolder.BorderStyle = (System.Windows.Forms.BorderStyle)EmbeddedDataReader.ReadInt32(54136);
            this.txtSelectedFolder.Font = new System.Drawing.Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(54140), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(54144), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(54148), (byte)EmbeddedDataReader.ReadInt32(54152));
            this.txtSelectedFolder.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(54156), EmbeddedDataReader.ReadInt32(54160));
            this.txtSelectedFolder.Multiline = EmbeddedDataReader.ReadInt32(54164) != 0;
            this.txtSelectedFolder.Name = EmbeddedStringReader.ReadString(133725);
            this.txtSelectedFolder.ReadOnly = EmbeddedDataReader.ReadInt32(54168) != 0;
            this.txtSelectedFolder.ScrollBars = (System.Windows.Forms.ScrollBars)EmbeddedDataReader.ReadInt32(54172);
            this.txtSelectedFolder.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(54176), EmbeddedDataReader.ReadInt32(54180));
            this.txtSelectedFolder.TabIndex = EmbeddedDataReader.ReadInt32(54184);
            this.txtSelectedFolder.WordWrap = EmbeddedDataReader.ReadInt32(54188) != 0;
            // 
            // ConfigurationPanel
            // 
            this.AutoSize = EmbeddedDataReader.ReadInt32(54192) != 0;
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(54196);
            this.AutoSizeMode = (System.Windows.Forms.AutoSizeMode)EmbeddedDataReader.ReadInt32(54200);
            this.Controls.Add(this.txtSelectedFolder);
            this.Controls.Add(this.openC360);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_beta);
            this.Controls.Add(this.btn_viewC360);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnAddToVault);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(54204));
            this.Name = EmbeddedStringReader.ReadString(136074);
            this.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(54208), EmbeddedDataReader.ReadInt32(54212));
            this.groupBox2.ResumeLayout(EmbeddedDataReader.ReadInt32(54216) != 0);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(EmbeddedDataReader.ReadInt32(54220) != 0);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(54224) != 0);
            this.PerformLayout();
        }

        private void checkLicense()
        {
            try
            {
                Prompt((PromptMessages.UserPrompt)EmbeddedDataReader.ReadInt32(54228), null, CurrentName.Name);
                LicenseManager.CheckSafely(EmbeddedDataReader.ReadInt32(54232) != 0);
                Prompt((PromptMessages.UserPrompt)EmbeddedDataReader.ReadInt32(54236), null, CurrentName.Name);
            }
            catch (System.Exception ex)
            {
                Prompt((PromptMessages.UserPrompt)EmbeddedDataReader.ReadInt32(54240), ex, CurrentName.Name);
            }
        }

        internal static string SanitizeInput(string pathValue)
        {
            return !StringExtensions.EqualsIgnoreCase(pathValue, "(None)") ? pathValue : "";
        }
    }
}
