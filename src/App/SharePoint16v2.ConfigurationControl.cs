/*
 * Edits the user name and password held in Program.Settings.AsiteConnection through two text
 * boxes. LoadConfiguration fills the boxes from settings and SaveConfiguration writes them back,
 * each passing the password through Program.BuildConnectionString. TestConnection logs in with the
 * current box values, even unsaved ones, and reports the outcome in a dialog;
 * ValidateConfiguration checks the user name box.
 */
using System;
using System.Collections.Generic;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.DataSources;
using Resources = Talnelia._360Sync.WindowsSync.Properties.Resources;

namespace App
{
    sealed partial class SourceConfigurationControl : ConfigurationControlBase, IConnectionSettings
    {
        #region public methods

        public SourceConfigurationControl()
        {
            // Creates the text boxes and labels, so the box fields are null until this has run.
            InitializeComponent();
        }

        public String DataSourceName
        {
            get
            {
                return Resources.GetValue("Engine.NoSharePointSettings.Plural");
            }
        }

        public override bool EnableTestConnectionButton => true;

        public void LoadConfiguration()
        {
            //
            // This method will display the stored data source information...
            // 
            m_UserNameBox.Text = Program.Settings.AsiteConnection.Username;
            // Load passes false as the first flag and save passes true, so these two calls must
            // stay paired or the stored password will not round-trip.
            m_PasswordBox.Text = Program.BuildConnectionString(Program.Settings.AsiteConnection.Password, false, false);
        }

        public void SaveConfiguration()
        {
            //
            // This method will persist changes from the configuration control
            // 
            Program.Settings.AsiteConnection.Username = m_UserNameBox.Text;
            Program.Settings.AsiteConnection.Password = Program.BuildConnectionString(m_PasswordBox.Text, true, false);
        }

        public void TestConnection()
        {
            AsiteSession2 _Session = new AsiteSession2();
            AsiteSession2.Credentials2 _Credentials = new AsiteSession2.Credentials2();
            {
                _Credentials.Username = m_UserNameBox.Text;
                _Credentials.Password = m_PasswordBox.Text;
            }
            _Session.LoginCredentials = _Credentials;

            try
            {
                // Three outcomes: a false result with HasError set gives a notice, a false result
                // without it gives an error, and a true result gives the success notice.
                if (!_Session.Login())
                {
                    if (_Session.AsiteConnectionError.HasError)
                    {
                        MessageDialogs.ShowNotice(Resources.GetValue("Engine.SharePointConnectionNoticeMessage"), Resources.GetValue("Engine.NoSharePointMessage"));
                        return;
                    }
                    MessageDialogs.ShowError(Resources.GetValue("Engine.NoSharePointConnectionMessage"), Resources.GetValue("Engine.SharePointMessage"));
                    return;
                }
                MessageDialogs.ShowNotice(String.Format(Resources.GetValue("Engine.SharePointConnectionTestedSuccessfulMessage"), DataSourceName), Resources.GetValue("Engine.NoSharePointMessage"));
            }
            catch (Exception _Exception)
            {
                // The exception itself is formatted into the message, so the user sees its text.
                MessageDialogs.ShowError(String.Format(Resources.GetValue("Engine.SharePointConnectionTestFailedMessage"), _Exception), Resources.GetValue("Engine.SharePointMessage"));
            }
        }

        public bool ValidateConfiguration()
        {
            var Controls = new Tuple<System.Windows.Forms.Control, string>[1];
            // Only the user name box is checked; an empty password passes validation.
            Controls[0] = Tuple.Create<System.Windows.Forms.Control, string>(m_UserNameBox, m_UserNameBox.Text);
            List<string> _Errors;
            // The error list is discarded; callers get only the combined result.
            return ControlExtensions.ValidateControls(Controls, true, null, out _Errors, false);
        }

        #endregion
    }
}
