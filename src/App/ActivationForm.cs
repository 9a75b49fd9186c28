/*
 * Lets the user enter a license key, activate or deactivate it through a LicenseManager, and
 * records each step as a prompt in the log. The host calls SetLicense first to supply the manager
 * and an optional product id list; activation and deactivation both dereference that manager.
 * Loading and the refresh button run CheckLicense, and activation and deactivation run through
 * RunSuspended in the same way. Activate hands VerifyProductId to RequestLicense as a callback and
 * matches any returned error text against known substrings to pick specific prompts.
 * SuccessfullyRegisteredAtLeastOne carries the outcome back to the host.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UserPrompt = App.PromptMessages.UserPrompt;

#endregion

namespace App
{
    internal sealed partial class ActivationForm : UserControl
    {
        public ActivationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Default product id list, built by IntArrayFactory with a length read from embedded data.
        /// An empty list turns off the product checks in VerifyProductId and Deactivate.
        /// </summary>
        private IEnumerable<int> requiredProductIds = IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(53412));

        private IEnumerable<int> RequiredProductIds { get { return requiredProductIds; } set { requiredProductIds = value; } }

        private LicenseManager licenseManager;

        /// <summary>
        /// Written by TryActivate, Activate and Deactivate from embedded flags, and exposed
        /// read-only so the host can read the outcome.
        /// </summary>
        private bool successfullyRegisteredAtLeastOne; // SuccessfullyRegisteredAtLeastOne

        public bool SuccessfullyRegisteredAtLeastOne { get { return successfullyRegisteredAtLeastOne; } private set { successfullyRegisteredAtLeastOne = value; } }

        /// <summary>
        /// When false, Deactivate also hides the license file for the product id and runs
        /// LicenseStorage's activation prompt.
        /// </summary>
        private bool keepLicenseFilesOnDeactivate; // KeepLicenseFilesOnDeactivate

        public bool KeepLicenseFilesOnDeactivate { get { return keepLicenseFilesOnDeactivate; } set { keepLicenseFilesOnDeactivate = value; } }

        private TextBox logTextBox;
        private Button registerButton;
        private Panel brandPanel;
        private TextBox licenseKeyTextBox;
        private Button submitButton;
        private Button refreshButton;
        private Label licenseKeyLabel;
        internal Button actionButton;

        /// <summary>
        /// Replaces RequiredProductIds only when productIds is non-null, so passing null keeps the
        /// current list. Each call adds another brand control, since the panel is not cleared.
        /// </summary>
        public void SetLicense(LicenseManager manager, IEnumerable<int> productIds = null)
        {
            licenseManager = manager;

            brandPanel.Controls.Add(Brands.CreateBrandControl(licenseManager.GetBranding()));

            RequiredProductIds = productIds ?? RequiredProductIds;
        }

        /// <summary>
        /// Handlers are added, not replaced; the form attaches no handler of its own to
        /// registerButton.
        /// </summary>
        public void AddRegisterHandler(EventHandler handler)
        {
            registerButton.Click += handler;
        }

        void ActivationForm_Load(object sender, EventArgs e) { RefreshLicense(); }

        void refreshButton_Click(object sender, EventArgs e) { RefreshLicense(); }

        /// <summary>
        /// Builds control/name pairs and lets ControlExtensions.ValidateControls check them. When
        /// submitButton is disabled, a formatted message naming the refresh button's text joins the
        /// mandatory list that is passed along.
        /// </summary>
        bool ValidateInput(bool showErrors)
        {
            List<string> mandatoryFieldNames = new List<string>();
            if(!submitButton.Enabled) mandatoryFieldNames.Add(string.Format(EmbeddedStringReader.ReadString(133602), refreshButton.Text));
            Tuple<Control, string>[] controls = ControlTupleArrayFactory.CreateControlTupleArray(EmbeddedDataReader.ReadInt32(52904));
            // The key box is placed at an index read from embedded data and labelled with
            // licenseKeyLabel's current text.
            controls[EmbeddedDataReader.ReadInt32(52908)] = Tuple.Create<Control, string>(licenseKeyTextBox, licenseKeyLabel.Text);
            return ControlExtensions.ValidateControls(controls, showErrors, mandatoryFieldNames, out _, EmbeddedDataReader.ReadInt32(52912) != 0);
        }

        /// <summary>
        /// Fills in the key, then runs the submit click handler directly, as if the user had
        /// clicked it.
        /// </summary>
        public void SetLicenseKeyText(string licenseKey)
        {
            actionButton.Visible = EmbeddedDataReader.ReadInt32(52916) != 0;
            licenseKeyTextBox.Text = licenseKey;
            submitButton_Click(submitButton, EventArgs.Empty);
        }

        /// <summary>
        /// A validation failure sets the flag and returns before the action handler runs.
        /// </summary>
        public void TryActivate()
        {
            submitButton.Visible = EmbeddedDataReader.ReadInt32(52920) != 0;
            if(!ValidateInput(EmbeddedDataReader.ReadInt32(52924) != 0))
            {
                SuccessfullyRegisteredAtLeastOne = EmbeddedDataReader.ReadInt32(52928) != 0;
                return;
            }
            // The key is read before the action handler runs, so the notice quotes the key as
            // submitted.
            string licenseKey = licenseKeyTextBox.Text;

            actionButton_Click(actionButton, EventArgs.Empty);

            // If the log contains the text of an embedded-selected prompt, the notice shows the
            // whole log followed by a formatted line naming the label and key.
            if(logTextBox.Text.Contains(PromptMessages.GetPromptMessage((UserPrompt)EmbeddedDataReader.ReadInt32(52932), licenseManager)))
            {
                MessageDialogs.ShowNotice(string.Concat(logTextBox.Text, string.Format(EmbeddedStringReader.ReadString(133665), licenseKeyLabel.Text, licenseKey)), EmbeddedStringReader.ReadString(133684));
            }
        }

        /// <summary>
        /// Writes the log text, not license data, to path. Any exception from the write is
        /// swallowed and the method returns silently.
        /// </summary>
        public void SaveLicenseFile(string path)
        {
            try
            {
                File.WriteAllText(path, logTextBox.Text);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Returns SecurityHelper's machine id, not a file system path.
        /// </summary>
        public static string GetLicenseFolder() { return SecurityHelper.GetMachineId(); }

        /// <summary>
        /// The assignment expression yields the same string, so callers get back what they passed.
        /// </summary>
        public string SetStatus(string status) { return licenseKeyLabel.Text = status; }

        void RefreshLicense()
        {
            ControlExtensions.RunSuspended(this, CheckLicense);
        }

        void RunActivation()
        {
            ControlExtensions.RunSuspended(this, Activate);
        }

        void RunDeactivation()
        {
            ControlExtensions.RunSuspended(this, Deactivate);
        }

        void InitializeComponent()
        {
            logTextBox = new TextBox();
            registerButton = new Button();
            brandPanel = new Panel();
            actionButton = new Button();
            licenseKeyTextBox = new TextBox();
            submitButton = new Button();
            refreshButton = new Button();
            licenseKeyLabel = new Label();
            SuspendLayout();
            // 
            // logTextBox
            // 
            logTextBox.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(52964);
            logTextBox.BackColor = SystemColors.Control;
            logTextBox.BorderStyle = (BorderStyle)EmbeddedDataReader.ReadInt32(52968);
            logTextBox.Font = new Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(52972), (FontStyle)EmbeddedDataReader.ReadInt32(52976), (GraphicsUnit)EmbeddedDataReader.ReadInt32(52980), (byte)EmbeddedDataReader.ReadInt32(52984));
            logTextBox.Location = new Point(EmbeddedDataReader.ReadInt32(52988), EmbeddedDataReader.ReadInt32(52992));
            logTextBox.Multiline = EmbeddedDataReader.ReadInt32(52996) != 0;
            logTextBox.Name = EmbeddedStringReader.ReadString(133725);
            logTextBox.ReadOnly = EmbeddedDataReader.ReadInt32(53000) != 0;
            logTextBox.ScrollBars = (ScrollBars)EmbeddedDataReader.ReadInt32(53004);
            logTextBox.Size = new Size(EmbeddedDataReader.ReadInt32(53008), EmbeddedDataReader.ReadInt32(53012));
            logTextBox.TabIndex = EmbeddedDataReader.ReadInt32(53016);
            logTextBox.TabStop = EmbeddedDataReader.ReadInt32(53020) != 0;
            // 
            // registerButton
            // 
            registerButton.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(53024);
            registerButton.Location = new Point(EmbeddedDataReader.ReadInt32(53028), EmbeddedDataReader.ReadInt32(53032));
            registerButton.Name = EmbeddedStringReader.ReadString(133752);
            registerButton.Size = new Size(EmbeddedDataReader.ReadInt32(53036), EmbeddedDataReader.ReadInt32(53040));
            registerButton.TabIndex = EmbeddedDataReader.ReadInt32(53044);
            registerButton.Text = EmbeddedStringReader.ReadString(133775);
            registerButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(53048) != 0;
            // 
            // brandPanel
            // 
            brandPanel.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(53052);
            brandPanel.Location = new Point(EmbeddedDataReader.ReadInt32(53056), EmbeddedDataReader.ReadInt32(53060));
            brandPanel.Margin = new Padding(EmbeddedDataReader.ReadInt32(53064));
            brandPanel.Name = EmbeddedStringReader.ReadString(63837);
            brandPanel.Size = new Size(EmbeddedDataReader.ReadInt32(53068), EmbeddedDataReader.ReadInt32(53072));
            brandPanel.TabIndex = EmbeddedDataReader.ReadInt32(53076);
            // 
            // actionButton
            // 
            actionButton.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(53080);
            actionButton.Enabled = EmbeddedDataReader.ReadInt32(53084) != 0;
            actionButton.Location = new Point(EmbeddedDataReader.ReadInt32(53088), EmbeddedDataReader.ReadInt32(53092));
            actionButton.Name = EmbeddedStringReader.ReadString(133786);
            actionButton.Size = new Size(EmbeddedDataReader.ReadInt32(53096), EmbeddedDataReader.ReadInt32(53100));
            actionButton.TabIndex = EmbeddedDataReader.ReadInt32(53104);
            actionButton.Text = EmbeddedStringReader.ReadString(133833);
            actionButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(53108) != 0;
            actionButton.Click += actionButton_Click;
            // 
            // licenseKeyTextBox
            // 
            licenseKeyTextBox.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(53112);
            licenseKeyTextBox.Font = new Font(EmbeddedStringReader.ReadString(133870), EmbeddedDataReader.ReadSingle(53116), (FontStyle)EmbeddedDataReader.ReadInt32(53120), (GraphicsUnit)EmbeddedDataReader.ReadInt32(53124), (byte)EmbeddedDataReader.ReadInt32(53128));
            licenseKeyTextBox.Location = new Point(EmbeddedDataReader.ReadInt32(53132), EmbeddedDataReader.ReadInt32(53136));
            licenseKeyTextBox.Name = EmbeddedStringReader.ReadString(133893);
            licenseKeyTextBox.Size = new Size(EmbeddedDataReader.ReadInt32(53140), EmbeddedDataReader.ReadInt32(53144));
            licenseKeyTextBox.TabIndex = EmbeddedDataReader.ReadInt32(53148);
            // 
            // submitButton
            // 
            submitButton.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(53152);
            submitButton.Enabled = EmbeddedDataReader.ReadInt32(53156) != 0;
            submitButton.Location = new Point(EmbeddedDataReader.ReadInt32(53160), EmbeddedDataReader.ReadInt32(53164));
            submitButton.Name = EmbeddedStringReader.ReadString(133928);
            submitButton.Size = new Size(EmbeddedDataReader.ReadInt32(53168), EmbeddedDataReader.ReadInt32(53172));
            submitButton.TabIndex = EmbeddedDataReader.ReadInt32(53176);
            submitButton.Text = EmbeddedStringReader.ReadString(133971);
            submitButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(53180) != 0;
            submitButton.Click += submitButton_Click;
            // 
            // refreshButton
            // 
            refreshButton.Location = new Point(EmbeddedDataReader.ReadInt32(53184), EmbeddedDataReader.ReadInt32(53188));
            refreshButton.Name = EmbeddedStringReader.ReadString(134004);
            refreshButton.Size = new Size(EmbeddedDataReader.ReadInt32(53192), EmbeddedDataReader.ReadInt32(53196));
            refreshButton.TabIndex = EmbeddedDataReader.ReadInt32(53200);
            refreshButton.Text = EmbeddedStringReader.ReadString(134031);
            refreshButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(53204) != 0;
            refreshButton.Click += refreshButton_Click;
            // 
            // licenseKeyLabel
            // 
            licenseKeyLabel.AutoSize = EmbeddedDataReader.ReadInt32(53208) != 0;
            licenseKeyLabel.Font = new Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(53212), (FontStyle)EmbeddedDataReader.ReadInt32(53216), (GraphicsUnit)EmbeddedDataReader.ReadInt32(53220), (byte)EmbeddedDataReader.ReadInt32(53224));
            licenseKeyLabel.Location = new Point(EmbeddedDataReader.ReadInt32(53228), EmbeddedDataReader.ReadInt32(53232));
            licenseKeyLabel.Margin = new Padding(EmbeddedDataReader.ReadInt32(53236), EmbeddedDataReader.ReadInt32(53240), EmbeddedDataReader.ReadInt32(53244), EmbeddedDataReader.ReadInt32(53248));
            licenseKeyLabel.Name = EmbeddedStringReader.ReadString(134068);
            licenseKeyLabel.Size = new Size(EmbeddedDataReader.ReadInt32(53252), EmbeddedDataReader.ReadInt32(53256));
            licenseKeyLabel.TabIndex = EmbeddedDataReader.ReadInt32(53260);
            licenseKeyLabel.Text = EmbeddedStringReader.ReadString(134099);
            // 
            // ActivationForm
            // 
            AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(53264);
            AutoSizeMode = (AutoSizeMode)EmbeddedDataReader.ReadInt32(53268);
            BackgroundImageLayout = (ImageLayout)EmbeddedDataReader.ReadInt32(53272);
            Controls.Add(actionButton);
            Controls.Add(licenseKeyTextBox);
            Controls.Add(submitButton);
            Controls.Add(refreshButton);
            Controls.Add(licenseKeyLabel);
            Controls.Add(brandPanel);
            Controls.Add(registerButton);
            Controls.Add(logTextBox);
            Margin = new Padding(EmbeddedDataReader.ReadInt32(53276));
            Name = EmbeddedStringReader.ReadString(134122);
            Size = new Size(EmbeddedDataReader.ReadInt32(53280), EmbeddedDataReader.ReadInt32(53284));
            Load += ActivationForm_Load;
            ResumeLayout(EmbeddedDataReader.ReadInt32(53288) != 0);
            PerformLayout();
        }

        /// <summary>
        /// Compares the key box with the encrypted form of the activation's key, ignoring case.
        /// </summary>
        bool MatchesActivation(SignedActivation signedActivation, Activation activation)
        {
            return StringExtensions.EqualsIgnoreCase(licenseKeyTextBox.Text, SecurityHelper.EncryptText(activation.LicenseKey));
        }

        /// <summary>
        /// If CheckSafely throws, the exception is logged and the buttons keep the states just set.
        /// </summary>
        void CheckLicense()
        {
            try
            {
                LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53292), null, CurrentName.Name);

                submitButton.Enabled = EmbeddedDataReader.ReadInt32(53296) != 0;
                actionButton.Enabled = EmbeddedDataReader.ReadInt32(53300) != 0;

                LicenseManager.CheckSafely(EmbeddedDataReader.ReadInt32(53304) != 0);
            }
            catch(Exception ex)
            {
                LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53308), ex, CurrentName.Name);
                return;
            }

            // When the list count equals an embedded number, the first id is stored as a string,
            // so a list starting with 7 gives ProductId "7". The key box then takes the manager's
            // key, or keeps its own text when that key is null.
            if(RequiredProductIds.Count() == EmbeddedDataReader.ReadInt32(53312))
            {
                try
                {
                    int productId = RequiredProductIds.First();
                    licenseManager.ProductId = productId.ToString();
                    licenseManager.SaveLicenseData();
                    licenseKeyTextBox.Text = licenseManager.LicenseKey ?? licenseKeyTextBox.Text;
                }
                catch (Exception)
                {
                    LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53316), null, CurrentName.Name);
                    return;
                }
            }

            LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53320), null, CurrentName.Name);
            submitButton.Enabled = EmbeddedDataReader.ReadInt32(53324) != 0;
            actionButton.Enabled = EmbeddedDataReader.ReadInt32(53328) != 0;
        }

        void Activate()
        {
            try
            {
                var filter = new NameFilter();
                LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53332), null, CurrentName.Name);

                // RequestLicense gets the trimmed key and the verify callback, and writes any
                // error text into filter.ProductName. A null or empty result counts as success.
                licenseManager.RequestLicense(licenseKeyTextBox.Text.Trim(), VerifyProductId, out filter.ProductName);
                if(!string.IsNullOrEmpty(filter.ProductName))
                {
                    LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53336), new Exception(filter.ProductName), CurrentName.Name);

                    // Every known substring found case-insensitively in the error text logs its
                    // own prompt, so one error can log several prompts or none.
                    Tuple<string, UserPrompt>[] knownMessages = UserPromptTupleArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(53340));
                    knownMessages[EmbeddedDataReader.ReadInt32(53344)] = Tuple.Create<string, UserPrompt>(EmbeddedStringReader.ReadString(134161), (UserPrompt)EmbeddedDataReader.ReadInt32(53348));
                    knownMessages[EmbeddedDataReader.ReadInt32(53352)] = Tuple.Create<string, UserPrompt>(EmbeddedStringReader.ReadString(134210), (UserPrompt)EmbeddedDataReader.ReadInt32(53356));
                    knownMessages[EmbeddedDataReader.ReadInt32(53360)] = Tuple.Create<string, UserPrompt>(EmbeddedStringReader.ReadString(134255), (UserPrompt)EmbeddedDataReader.ReadInt32(53364));
                    knownMessages[EmbeddedDataReader.ReadInt32(53368)] = Tuple.Create<string, UserPrompt>(EmbeddedStringReader.ReadString(134286), (UserPrompt)EmbeddedDataReader.ReadInt32(53372));
                    knownMessages.Where(filter.MatchesName).ToList().ForEach(ReportMatchedPrompt);
                }
                else
                {
                    LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53376), null, CurrentName.Name);
                    SuccessfullyRegisteredAtLeastOne = EmbeddedDataReader.ReadInt32(53380) != 0;
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Access errors are logged with the user and machine names instead of CurrentName.
                LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53384), ex, string.Format(EmbeddedStringReader.ReadString(134329), Environment.UserName, Environment.MachineName));
            }
            catch (Exception ex)
            {
                LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53388), ex, CurrentName.Name);
            }
        }

        /// <summary>
        /// With an empty list any product passes. Otherwise the license's ProductId must be in the
        /// list, or the exception aborts the request. Value throws when ProductId has no value.
        /// </summary>
        void VerifyProductId(LicenseInfo licenseInfo)
        {
            if(RequiredProductIds.Any())
            {
                if(!RequiredProductIds.Contains(licenseInfo.ProductId.Value))
                    throw new Exception(EmbeddedStringReader.ReadString(134356));
            }
        }

        void ReportMatchedPrompt(Tuple<string, UserPrompt> entry)
        {
            LogPrompt(entry.Item2, null, CurrentName.Name);
        }

        void Deactivate()
        {
            try
            {
                LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53392), null, CurrentName.Name);
                if (RequiredProductIds.Any())
                {
                    // A null ProductId falls back to an embedded string before int.Parse; a
                    // non-numeric id makes Parse throw, and the general catch logs it.
                    if(!RequiredProductIds.Contains(int.Parse(licenseManager.ProductId ?? EmbeddedStringReader.ReadString(1360))))
                        throw new Exception(EmbeddedStringReader.ReadString(134356));
                }

                // Captured before deactivation and quoted in the final log line.
                var licenseFilePath = licenseManager.ProductId;
                licenseManager.DeactivateMachine();

                if (!KeepLicenseFilesOnDeactivate)
                {
                    LicenseStorage.MarkFileHidden(licenseManager.ProductId);
                    LicenseStorage.RunActivationPrompt(licenseManager.ProductId);
                }
                // Runs whether or not the license files were kept.
                licenseManager.ValidateLicense();

                LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53396), null, string.Concat(EmbeddedStringReader.ReadString(134461), licenseFilePath));

                SuccessfullyRegisteredAtLeastOne = EmbeddedDataReader.ReadInt32(53400) != 0;
            }
            catch (UnauthorizedAccessException ex)
            {
                LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53404), ex, string.Format(EmbeddedStringReader.ReadString(134329), Environment.UserName, Environment.MachineName));
            }
            catch (Exception ex)
            {
                LogPrompt((UserPrompt)EmbeddedDataReader.ReadInt32(53408), ex, CurrentName.Name);
            }
        }

        /// <summary>
        /// Holds the error text from RequestLicense. MatchesName lowercases both sides, so "License
        /// EXPIRED" matches an entry of "expired".
        /// </summary>
        private sealed class NameFilter
        {
            public string ProductName;

            internal bool MatchesName(Tuple<string, UserPrompt> entry)
            {
                return ProductName.ToLower().Contains(entry.Item1.ToLower());
            }
        }
    }
}
