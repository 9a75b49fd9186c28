/*
 * Hosts a source item picker in a dialog, seeds it from an optional existing data row and keeps a
 * settings dictionary that describes the chosen item, project and folder. The constructor fills
 * the dictionary with defaults, and the checkbox handler updates the enabled entry as it changes.
 * Both the OK and Force buttons run ValidateItems and then CollectSettings, which reads the item
 * again and fills in folder and project values from its client. OK ends the dialog with a result
 * code. Force keeps the dialog open, applies the mapping against the current row, clears the path
 * box and takes a new row.
 */
using Autodesk.Connectivity.WebServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Talnelia._360Sync.WindowsSync;
using Talnelia._360Sync.WindowsSync.Configuration;

namespace App
{
    internal sealed partial class PublishSettingsForm : Form
    {
        private string sourceName;
        private string destinationName;
        /// <summary>
        /// The source connection passed to the constructor. Every method reads it, and it is cast
        /// to ItemPickerControl unconditionally, so any other implementation throws
        /// InvalidCastException.
        /// </summary>
        internal IProjectConnection Item;
        internal IProjectConnection ParentItem;
        /// <summary>
        /// Created in the constructor with nine keys, which later assignments overwrite in place.
        /// </summary>
        internal Dictionary<string, object> settings;
        internal PublishSettingsForm current;
        /// <summary>
        /// Backing field for _existingRow. Null means there is no row to edit; Force replaces it
        /// after each apply.
        /// </summary>
        private DataRow existingRowValue;

        internal string SourceName { get => sourceName; set => sourceName = value; }
        internal string DestinationName { get => destinationName; private set => destinationName = value; }
        internal DataRow _existingRow { get => existingRowValue; set => existingRowValue = value; }

        public PublishSettingsForm(
            string flatFileName,
            IProjectConnection srcBom,
            DataRow existingRow = null,
            string customerName = "",
            IProjectConnection destBom = null)
        {
            // InitializeComponent must run first, because panel1 and enabledCheckBox are used
            // below.
            InitializeComponent();
            SingletonHolder1237.Set(this, flatFileName);
            current = this;
            Item = srcBom;
            _existingRow = existingRow;
            ItemPickerControl smDoc = (ItemPickerControl)Item;
            string selection;
            if (_existingRow == null)
            {
                selection = "";
            }
            else
            {
                // A column value that is not a string, such as DBNull, becomes "" through the as
                // cast and the ?? fallback.
                selection = _existingRow[EmbeddedStringReader.ReadString(1594)] as string ?? "";
            }
            PickerValueSetter.Set(smDoc, selection);
            var ignoreProperties = Talnelia._360Sync.WindowsSync.FileSync.GetIntegrations().ToList();
            // The item is docked into panel1 only when the form state name is non-empty and the
            // item is also a Control.
            if (ShouldEmbedItem(FormStateReader.Get(this), Item))
            {
                var controlDoc = (Control)Item;
                controlDoc.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(9768);
                panel1.Controls.Add(controlDoc);
            }

            current.enabledCheckBox.CheckedChanged += new EventHandler(EnabledCheckBox_CheckedChanged);
            // Initial values: most entries start as "", the enabled entry copies the checkbox's
            // designer state, and the project entry comes from the item.
            settings = new Dictionary<string, object>
            {
                { EmbeddedStringReader.ReadString(26210), "" },
                { EmbeddedStringReader.ReadString(26404), current.enabledCheckBox.Checked },
                { EmbeddedStringReader.ReadString(6609), FormStateReader.Get(this) },
                { EmbeddedStringReader.ReadString(26483), DefaultHolder812.Get(Item) },
                { EmbeddedStringReader.ReadString(26419), "" },
                { EmbeddedStringReader.ReadString(26452), "" },
                { EmbeddedStringReader.ReadString(26529), "" },
                { EmbeddedStringReader.ReadString(1594), "" },
                { EmbeddedStringReader.ReadString(26508), "" }
            };
        }

        /// <summary>
        /// For example, an empty name returns false even when item is a Control.
        /// </summary>
        private static bool ShouldEmbedItem(string name, IProjectConnection item)
        {
            return !string.IsNullOrEmpty(name) && item is Control;
        }

        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var chk = sender as CheckBox;
            // This handler is wired only to enabledCheckBox, so the as cast yields that checkbox
            // here.
            settings[EmbeddedStringReader.ReadString(26404)] = chk.Checked;
        }

        /// <summary>
        /// Unlike OK, this path leaves the dialog open so that several entries can be applied in
        /// one session.
        /// </summary>
        private void btnForce_Click(object sender, EventArgs e)
        {
            if (!ValidateItems(EmbeddedDataReader.ReadInt32(9232) != 0, EmbeddedDataReader.ReadInt32(9236) != 0))
                return;
            CollectSettings();
            GetPublishModelConfig().ApplyMapping(this, _existingRow);
            // The notice text is chosen from _existingRow before it is replaced, so it reflects
            // whether this apply had a row to start from.
            MessageDialogs.ShowNotice(
               InstanceHolder11.Combine(EmbeddedStringReader.ReadString(28202),
                   _existingRow == null ? EmbeddedStringReader.ReadString(28256) : EmbeddedStringReader.ReadString(28245)),
               EmbeddedStringReader.ReadString(15433));
            pathTextBox.Text = "";
            // Later Force clicks apply against this new row instead of the one given to the
            // constructor.
            _existingRow = ServiceHolder112.Row;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateItems(EmbeddedDataReader.ReadInt32(9240) != 0, EmbeddedDataReader.ReadInt32(9244) != 0)) return;
            CollectSettings();
            // Setting DialogResult on a modal form closes it.
            DialogResult = (DialogResult)EmbeddedDataReader.ReadInt32(9248);
        }

        /// <summary>
        /// Checks the item's credential and, if that passes, validates a value read from the item.
        /// A missing item adds a fixed error message.
        /// </summary>
        internal bool ValidateItems(bool showAlert, bool writeToProcessMsg = false)
        {
            var errors = new List<string>();
            var fieldsToValidate = new IProjectConnection[EmbeddedDataReader.ReadInt32(9252)];
            fieldsToValidate[EmbeddedDataReader.ReadInt32(9256)] = Item;
            for (int i = EmbeddedDataReader.ReadInt32(9260); i < fieldsToValidate.Length; i += EmbeddedDataReader.ReadInt32(9264))
            {
                var field = fieldsToValidate[i];
                if (field == null)
                {
                    errors.Add(EmbeddedStringReader.ReadString(28271));
                    continue;
                }
                // When writeToProcessMsg is true, the credential check is skipped, so only
                // null-item errors can be collected.
                if (!writeToProcessMsg)
                {
                    if (!field.TryGetCredential(out string fieldValidation))
                        errors.Add(fieldValidation);
                }
            }
            if (writeToProcessMsg)
            {
                // In this mode errors are shown whatever showAlert is.
                if (errors.Any())
                {
                    MessageDialogs.ShowError(string.Join(EmbeddedStringReader.ReadString(14807), errors), EmbeddedStringReader.ReadString(14260));
                    return EmbeddedDataReader.ReadInt32(9268) != 0;
                }
                return EmbeddedDataReader.ReadInt32(9272) != 0;
            }
            if (errors.Any())
            {
                if (showAlert)
                    MessageDialogs.ShowError(string.Join(EmbeddedStringReader.ReadString(14807), errors), EmbeddedStringReader.ReadString(14260));
                return false;
            }
            if (!StringValidator.Check(DrumHolder.Get(Item)))
            {
                return EmbeddedDataReader.ReadInt32(9276) != 0;
            }
            return EmbeddedDataReader.ReadInt32(9280) != 0;
        }

        private PublishModelConfig GetPublishModelConfig()
        {
            // Throws InvalidCastException if the held instance is not a PublishModelConfig.
            return (PublishModelConfig)InstanceHolder045.Get(this);
        }

        /// <summary>
        /// Assignment order matters: two entries stored first are then read back as the arguments
        /// for the folder lookup and the item lookup.
        /// </summary>
        private void CollectSettings()
        {
            settings[EmbeddedStringReader.ReadString(26210)] = pathTextBox.Text;
            settings[EmbeddedStringReader.ReadString(6609)] = FormStateReader.Get(this);
            settings[EmbeddedStringReader.ReadString(26419)] = InstanceHolder0724.Get(Item);
            settings[EmbeddedStringReader.ReadString(26404)] = enabledCheckBox.Checked;
            settings[EmbeddedStringReader.ReadString(1594)] = DualSlotHolder081.Get((ItemPickerControl)Item);
            ForgeProjectClient client = ((ItemPickerControl)Item).Source;
            FileEntry folder = client.GetFolderByName(
                (string)settings[EmbeddedStringReader.ReadString(26419)],
                (string)settings[EmbeddedStringReader.ReadString(1594)]);
            string folderValue = FolderValueReader.Get(folder);
            string folderLabel = FaintAnchor.Get(folder);
            // First throws InvalidOperationException when no hub matches the item's project, and
            // in that case the last four entries are left unchanged.
            string projectKey = Slot7.Get(System.Linq.Enumerable.First(System.Linq.Enumerable.Where(client.GetProjects(), new Func<Hub, bool>(MatchesItemProject))));
            string itemValue = SharedHolder472.Get(client.FindItem(projectKey, (string)settings[EmbeddedStringReader.ReadString(26419)]));
            settings[EmbeddedStringReader.ReadString(26452)] = folderLabel;
            settings[EmbeddedStringReader.ReadString(26483)] = projectKey;
            settings[EmbeddedStringReader.ReadString(26529)] = itemValue;
            settings[EmbeddedStringReader.ReadString(26508)] = folderValue;
        }

        /// <summary>
        /// A hub matches when its Slot7 value equals the item's project value under
        /// StringMatcher.Equals2.
        /// </summary>
        private bool MatchesItemProject(Hub x)
        {
            return StringMatcher.Equals2(
                        Slot7.Get(x),
                        DefaultHolder812.Get(Item));
        }
    }
}
