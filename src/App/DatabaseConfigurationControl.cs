/*
 * Lets the user edit the stored SharePointConnection settings: site URL, user name, password and
 * folder. LoadConfiguration copies the stored values into the text boxes and SaveConfiguration
 * copies them back. ValidateConfiguration and TestConnection both work on the text as currently
 * entered, so they can run before anything is saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.DataSources;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    sealed partial class DatabaseConfigurationControl : ConfigurationControlBase, IConnectionSettings
    {
        public DatabaseConfigurationControl()
        {
            InitializeComponent();
        }

        public string DataSourceName { get { return EmbeddedStringReader.ReadString(18325); } }

        /// <summary>
        /// The test button is enabled only while the main form has a menu item for the SharePoint
        /// requirement's display string.
        /// </summary>
        public override bool EnableTestConnectionButton =>
            Program.MainForm.ContainsMenuItem(IntegrationExtensions.Requirements.SharePoint.RequirementDisplayString());

        /// <summary>
        /// Fills the text boxes from the stored connection settings.
        /// </summary>
        public void LoadConfiguration()
        {
            textBoxUserName.Text = Program.Settings.SharePointConnection.UserName;
            // The stored password goes through BuildConnectionString with a first flag of false
            // here and true in SaveConfiguration, so the box shows that call's output rather than
            // the raw stored value.
            textBoxPassword.Text = Program.BuildConnectionString(Program.Settings.SharePointConnection.Password, false, false);
            textBoxSiteUrl.Text = Program.Settings.SharePointConnection.ServerUrl;
            textBoxFolder.Text = Program.Settings.SharePointConnection.WebLookupQuery;
        }

        /// <summary>
        /// Writes the text box values back to the stored connection settings.
        /// </summary>
        public void SaveConfiguration()
        {
            Program.Settings.SharePointConnection.UserName = textBoxUserName.Text;
            Program.Settings.SharePointConnection.Password = Program.BuildConnectionString(textBoxPassword.Text, true, false);
            Program.Settings.SharePointConnection.ServerUrl = textBoxSiteUrl.Text;
            Program.Settings.SharePointConnection.WebLookupQuery = textBoxFolder.Text;
        }

        /// <summary>
        /// Checks that every field of this control has been filled in.
        /// </summary>
        /// <returns></returns>
        public bool ValidateConfiguration()
        {
            // Each text box is paired with its label's text, in the same site URL, user, password,
            // folder order as the tab indices 1, 3, 5 and 7.
            var fields = new[] {
                Tuple.Create<Control, string>(textBoxSiteUrl, labelSiteUrl.Text),
                Tuple.Create<Control, string>(textBoxUserName, labelUserName.Text),
                Tuple.Create<Control, string>(textBoxPassword, labelPassword.Text),
                Tuple.Create<Control, string>(textBoxFolder, labelFolder.Text)
                };

            // Only the boolean result is returned; the error list is discarded.
            List<string> errors;
            return ControlExtensions.ValidateControls(fields, true, null, out errors, false);
        }

        /// <summary>
        /// Tries to connect with the entered values and reports a failure to the user.
        /// </summary>
        public void TestConnection()
        {
            try
            {
                // The raw password text is passed here, without the BuildConnectionString call
                // that SaveConfiguration uses.
                bool result = SharePointClient.TryConnect(textBoxSiteUrl.Text, textBoxUserName.Text, textBoxPassword.Text, false);
                if (!result)
                    MessageDialogs.ShowError(EmbeddedStringReader.ReadString(41985), EmbeddedStringReader.ReadString(14260));
            }
            catch
            {
                // An exception gives the same message as a false result, and success shows
                // nothing.
                MessageDialogs.ShowError(EmbeddedStringReader.ReadString(41985), EmbeddedStringReader.ReadString(14260));
            }
        }
    }
}
