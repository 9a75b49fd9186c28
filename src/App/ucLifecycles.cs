/*
 * A Vault-connected panel for picking a Vault folder and, when it is the source side of a mapping,
 * a set of lifecycle states. At construction it always fetches folders, file categories and
 * lifecycle definitions, because both cache fields start null, and lists every "definition -
 * state" pair as an unchecked item. AdditionalData saves and restores the checkbox and selection
 * state as a Base64 string. The Load handler needs the control to sit inside a MappingDialog so it
 * can tell source from destination and show the matching controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace App
{
    internal sealed partial class LifecycleStatePanel : UserControl, IProjectConnection
    {
        private Connection mVaultConnection;
        private Autodesk.Connectivity.WebServices.Folder[] mFolders;
        private string[] mCats;

        /// <summary>
        /// Keys are "definition name - state name"; each maps to the definition Id and the state
        /// display name.
        /// </summary>
        private Dictionary<string, Tuple<long, string>> mLifecycles;

        IIntegrationExtension mEndPoint;

        public IIntegrationExtension EndPoint
        {
            get { return mEndPoint; }
            set { mEndPoint = value; }
        }

        public LifecycleStatePanel(Connection connection)
        {
            InitializeComponent();

            mVaultConnection = connection;

            // Both fields are still null here, so this load always runs before the list is filled.
            if (mCats == null || mLifecycles == null)
                lbMissingExists_Click(this.lbMissingExists, EventArgs.Empty);

            this.clbFileTypes.Items.Clear();

            foreach (var item in mLifecycles)
            {
                this.clbFileTypes.Items.Add(item.Key, false);
            }
        }


        public string ProjectId
        {
            // Formed as server + "/" + vault; assignments are ignored.
            get { return mVaultConnection.Server + "/" + mVaultConnection.Vault; }
            set { }
        }

        public string FolderId
        {
            get
            {
                return this.folderIdBox.Text;
            }
            set
            {
                this.folderIdBox.Text = value;
            }
        }

        public string AdditionalData
        {
            get
            {
                // The state list is Base64-encoded once on its own, so the "|" and "~" inside it
                // cannot clash with the outer "~" separators.
                string settings = string.Join("~", new string[] { IsLifecycleChecked.ToString(), StringExtensions.ToBase64(string.Join("|", SelectedStates)) });
                string advanced = string.Join("~", new string[] { ShowAdvanced.ToString() });

                // Each group is encoded again, giving two Base64 parts joined by "~".
                return string.Join("~", new string[] { settings, advanced }.Select(x => StringExtensions.ToBase64(x)));
            }
            set
            {
                // Appending "~" before each Split makes every array at least two long, so indexes
                // 0 and 1 exist even when a part is absent; "A~B" becomes ["A","B",""].
                var temp = (value + "~").Split('~').Select(x => (StringExtensions.FromBase64(x) + "~").Split('~')).ToArray();
                var settings = temp[0];
                var advanced = temp[1];

                IsLifecycleChecked = string.Equals(settings[0], bool.TrueString, StringComparison.OrdinalIgnoreCase);
                SelectedStates = StringExtensions.FromBase64(settings[1]).Split('|');
                ShowAdvanced = string.Equals(advanced[0], bool.TrueString, StringComparison.OrdinalIgnoreCase);
            }
        }

        public string GetProjectName()
        {
            return this.ProjectId;
        }

        public string GetFolderName()
        {
            return this.FolderId;
        }

        public bool ValidateReferences(MappingDialog dialog, FileSyncForm form)
        {
            // Only the destination side asks; cancelling the confirmation returns false.
            if (Equals(this, dialog.destinationItem))
            {
                if (ShowAdvanced)
                {
                    return MessageDialogs.Confirm(string.Format("Descendant folders will be included for {0}. Do you want to continue?", form.SaveItem.Text), "Confirm");
                }
            }

            return true;
        }


        public bool TryGetCredential(out string value)
        {
            var data = new Tuple<Control, string>[] { Tuple.Create<Control, string>(folderIdBox, label7.Text) };

            List<string> errors;
            // On failure, the messages are joined with commas into the out value.
            var retval = ControlExtensions.ValidateControls(data, false, null, out errors, false);

            value = string.Join(",", errors);

            return retval;
        }


        private bool IsSource
        {
            get
            {
                System.Windows.Forms.Control old = this;
                // Walks up the Parent chain until the exact type MappingDialog; the control must
                // be hosted inside one, or this loop reaches a null parent.
                for (; typeof(MappingDialog) != old.GetType(); old = old.Parent) { }

                return Equals(this, ((MappingDialog)old).sourceItem);
            }
        }

        public bool IsLifecycleChecked
        {
            get
            {
                return this.cbUpdateExisting.Checked;
            }
            private set
            {
                this.cbUpdateExisting.Checked = value;
            }
        }

        public string[] SelectedStates
        {
            get
            {
                return this.clbFileTypes.CheckedItems.Cast<string>().Select(x => x).ToArray();
            }
            private set
            {
                // Items are matched by ordinal, case-sensitive text, and every item not named is
                // unchecked.
                for (int i = 0; i < this.clbFileTypes.Items.Count; i++)
                {
                    this.clbFileTypes.SetItemChecked(i, value.Any(y => string.Equals(y, (string)this.clbFileTypes.Items[i], StringComparison.Ordinal)));
                }

                // Runs after the checks are applied, so IsMissing sees the new selection: a name
                // with no matching list item stays unchecked and is reported. Given ["A -
                // Released","Old - X"] with only the first in the list, the result is ["Old - X"].
                this.MissingLifecycleStates = value.Where(x => !string.IsNullOrEmpty(x)).Where(IsMissing).ToArray<string>();
            }
        }

        public bool ShowAdvanced
        {
            get
            {
                return this.cbDecendanted.Checked;
            }

            set
            {
                this.cbDecendanted.Checked = value;
            }
        }

        internal Tuple<long, string>[] StateTuples
        {
            get
            {
                // Looks up each checked item in mLifecycles, so the item text must still be a key
                // there.
                return this.SelectedStates.Select(y => mLifecycles[y]).ToArray();
            }
        }

        internal Tuple<long, string, string>[] StateDetails
        {
            get
            {
                return mLifecycles.Select(x => Tuple.Create(x.Value.Item1, x.Value.Item2, x.Key)).ToArray();
            }
        }

        internal string[] MissingLifecycleStates { get; private set; } = System.Array.Empty<string>();

        private void LifecycleStatePanel_Load(object sender, EventArgs e)
        {
            // Source shows the update checkbox and the state list; destination shows only the
            // descendant-folder panel.
            this.cbUpdateExisting.Visible = IsSource;
            this.groupBox1.Visible = IsSource;
            this.panTree.Visible = !IsSource;

            if (IsSource)
                this.groupBox1.Dock = DockStyle.Top;
            else
                this.panTree.Dock = DockStyle.Bottom;

            // Reports states that could not be restored by an earlier AdditionalData assignment.
            ShowWarning(this.groupBox1.Text, this.MissingLifecycleStates);
        }

        private void SfindFolderBrowse_Click(object sender, EventArgs e)
        {
            using (var client = new FolderBrowserForm5(mVaultConnection.WebServiceManager, mFolders))
            {
                // The browser's folder array is cached so later browses can reuse it.
                this.mFolders = client.FolderArray;
                client.statusLabel.Text = string.Format("Select the folder for {0}", this.gbDirectorySettings.Text);
                client.SelectedFolderName = this.FolderId;

                // The folder text changes only when the dialog returns OK.
                if (client.ShowDialog(this) == DialogResult.OK)
                {
                    this.FolderId = client.SelectedFolderName;
                }
            }
        }

        private void lbMissingExists_Click(object sender, EventArgs e)
        {
            this.mFolders = FolderListHolder2.Folders;

            var webServices = mVaultConnection.WebServiceManager;

            // A null reply is treated as no categories.
            var cats = webServices.CategoryService.GetCategoriesByEntityClassId("FILE", true) ?? System.Array.Empty<Autodesk.Connectivity.WebServices.Cat>();

            this.mCats = cats.Select(x => x.Name).OrderBy(x => x).ToArray();

            // Every state of every definition becomes one entry, sorted by key; two entries with
            // the same key would make ToDictionary throw.
            mLifecycles = (webServices.LifeCycleService.GetAllLifeCycleDefinitions() ?? System.Array.Empty<Autodesk.Connectivity.WebServices.LfCycDef>()).SelectMany(x => x.StateArray.Select(y => new { Key = x.DispName + " - " + y.DispName, x.Id, y.DispName })).OrderBy(x => x.Key).ToDictionary(x => x.Key, x => Tuple.Create(x.Id, x.DispName));
        }

        internal static void ShowWarning(string caption, string[] states)
        {
            // Nothing is shown for an empty array.
            if (states.Any())
            {
                MessageDialogs.ShowWarning(string.Format("{0}: the following lifecycle states could not be found:\n{1}", caption, string.Join(",", states)), "Missing Lifecycle States");
            }
        }

        private bool IsMissing(string state)
        {
            return !this.SelectedStates.Any(x => string.Equals(x, state, StringComparison.Ordinal));
        }
    }
}
