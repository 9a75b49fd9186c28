/*
 * Keeps a page combo box in step with checked menu items, loads the chosen integration's settings
 * control into the content panel, and tracks unsaved edits through the refresh button's colour.
 * PopulateMenu adds or removes data source names from the combo box as menu items change.
 * HandleItemChecked reacts to a new selection: it asks before dropping red-flagged edits, then
 * builds the settings control and wires it up. UpdateButtonColor holds the shared dirty flag: edit
 * events turn the button red, and calls with a null sender reset it. OnRunClicked and
 * OnStatusUpdate save the session and program settings, then clear the flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    internal sealed partial class MainForm : Form
    {
        /// <summary>
        /// A null item triggers a full sweep that removes every listed name that matches an
        /// integration. A non-null item handles the toggle of that one item's requirement.
        /// </summary>
        private void PopulateMenu(ToolStripMenuItem dropDownItem)
        {
            List<string> enumerable = new List<string>();
            List<string> enumerable2 = new List<string>();
            IEnumerable<IConnectionSettings> enumerable3 = Talnelia._360Sync.Platform.Extension.PluginCache.GetIntegrations();
            // Both lists are replaced by the out arguments, so the empty lists created above are
            // never used.
            SplitRequirements(out enumerable2, out enumerable);
            if (dropDownItem == null)
            {
                List<string>.Enumerator enumerator = enumerable.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        NameFilter nameFilter = new NameFilter();
                        nameFilter.expectedName = enumerator.Current;
                        // Picks the first integration whose name matches the current entry;
                        // unmatched entries are skipped.
                        IConnectionSettings source2 = enumerable3.FirstOrDefault(nameFilter.MatchesName);
                        if (source2 != null)
                        {
                            PageComboBox.Items.Remove(source2.DataSourceName);
                        }
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
                // The Contains check keeps ApplicationTitle from being added twice when the sweep
                // runs again.
                if (enumerable2.FirstOrDefault(SelectorCache.Instance.IsFileNameMatch) != null
                    && !PageComboBox.Items.Contains(ApplicationTitle))
                {
                    PageComboBox.Items.Add(ApplicationTitle);
                }
            }
            else
            {
                ProfileFilter profileFilter = new ProfileFilter();
                string name = (string)PageComboBox.SelectedItem;
                // The item's Tag must hold an IntegrationExtensions.Requirements value, or the
                // cast throws; the plugin lookup ignores case.
                profileFilter.expectedText = IntegrationExtensions.RequirementDisplayString((IntegrationExtensions.Requirements)dropDownItem.Tag);
                IConnectionSettings plugin = enumerable3.FirstOrDefault(profileFilter.MatchesNameIgnoreCase);
                if (plugin != null)
                {
                    // Checking an item removes its data source from the combo box, and unchecking
                    // adds it back in the branch below.
                    if (dropDownItem.Checked)
                    {
                        // When the requirement list already matches the menu in size, the check is
                        // refused with a warning and reverted before any page is touched.
                        if (enumerable.Count == ListMenu.DropDownItems.Count)
                        {
                            MessageBox.Show(this, EmbeddedStringReader.ReadString(46724), EmbeddedStringReader.ReadString(46817), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            dropDownItem.Checked = false;
                            return;
                        }
                        object selectedPage;
                        // If the page being removed is the one on show and has red-flagged edits,
                        // the user must agree to drop them; declining unchecks the item. Accepting
                        // clears the flag, so the selection change that follows does not ask a
                        // second time.
                        if (string.Equals(name, plugin.DataSourceName))
                        {
                            if (RefreshButton.BackColor == Color.Red)
                            {
                                selectedPage = PageComboBox.Items[PageComboBox.SelectedIndex];
                                if (!MessageDialogs.ConfirmAbandonChanges(string.Format(EmbeddedStringReader.ReadString(46854), statusLabel.Text, selectedPage), EmbeddedStringReader.ReadString(26371)))
                                {
                                    dropDownItem.Checked = false;
                                    return;
                                }
                                UpdateButtonColor(null, EventArgs.Empty);
                            }
                        }
                        // ApplicationTitle is removed only while the default-name count stays
                        // within a stored limit; any other data source is always removed.
                        int defaultCount = enumerable2.Where(SelectorCache.Instance.IsDefaultName).Count();
                        if (string.Equals(plugin.DataSourceName, ApplicationTitle))
                        {
                            if (defaultCount <= EmbeddedDataReader.ReadInt32(16928))
                            {
                                PageComboBox.Items.Remove(plugin.DataSourceName);
                            }
                        }
                        else
                        {
                            PageComboBox.Items.Remove(plugin.DataSourceName);
                        }
                        // If the removed page was selected, the selection moves to a stored index
                        // and its stale control is cleared from the panel.
                        if (string.Equals(name, plugin.DataSourceName))
                        {
                            if (string.Equals(plugin.DataSourceName, ApplicationTitle))
                            {
                                if (defaultCount <= EmbeddedDataReader.ReadInt32(16932))
                                {
                                    PageComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32(16936);
                                    contentPanel.Controls.Clear();
                                }
                            }
                            else
                            {
                                PageComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32(16940);
                                contentPanel.Controls.Clear();
                            }
                        }
                    }
                    else if (!PageComboBox.Items.Contains(plugin.DataSourceName))
                    {
                        PageComboBox.Items.Add(plugin.DataSourceName);
                    }
                }
            }
            // After any change, a combo box holding a stored number of items has its selection
            // forced to a stored index unless index 0 is already selected.
            if (PageComboBox.Items.Count == EmbeddedDataReader.ReadInt32(16944))
            {
                if (PageComboBox.SelectedIndex != 0)
                {
                    PageComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32(16948);
                }
            }
        }

        /// <summary>
        /// Looks up items by name, with the search-children flag taken from stored data. It
        /// compares the first match's Checked state with a stored value; with no match it returns a
        /// stored default.
        /// </summary>
        internal bool ContainsMenuItem(string name)
        {
            ToolStripItem[] array = ListMenu.DropDownItems.Find(name, EmbeddedDataReader.ReadInt32(16952) != 0);
            if (array != null && array.Count() > EmbeddedDataReader.ReadInt32(16956))
            {
                return (((ToolStripMenuItem)array[EmbeddedDataReader.ReadInt32(16960)]).Checked ? 1 : 0) == EmbeddedDataReader.ReadInt32(16964);
            }
            return EmbeddedDataReader.ReadInt32(16968) != 0;
        }

        /// <summary>
        /// Shows the item's own tooltip text beside its owning strip for a stored duration.
        /// </summary>
        private void UpdateToolTip(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            HintToolTip.Show(toolStripMenuItem.ToolTipText, toolStripMenuItem.Owner, EmbeddedDataReader.ReadInt32(16972));
        }

        /// <summary>
        /// PageComboBox.Tag holds the previously selected index, which is used both to name the
        /// page in the prompt and to restore it.
        /// </summary>
        private void HandleItemChecked(object sender, EventArgs e)
        {
            if (RefreshButton.BackColor == Color.Red)
            {
                if (PageComboBox.Tag != null)
                {
                    if ((int)PageComboBox.Tag != EmbeddedDataReader.ReadInt32(16976))
                    {
                        int previousIndex = (int)PageComboBox.Tag;
                        object previousPage = PageComboBox.Items[previousIndex];
                        if (!MessageDialogs.ConfirmAbandonChanges(string.Format(EmbeddedStringReader.ReadString(46854), statusLabel.Text, previousPage), EmbeddedStringReader.ReadString(26371)))
                        {
                            // The Tag is set to a stored marker before the old index is restored,
                            // so a re-entrant call can tell the change apart through the check
                            // below.
                            PageComboBox.Tag = EmbeddedDataReader.ReadInt32(16980);
                            PageComboBox.SelectedIndex = previousIndex;
                            return;
                        }
                    }
                }
            }
            bool skip = PageComboBox.Tag == null
                ? EmbeddedDataReader.ReadInt32(16988) != 0
                : (int)PageComboBox.Tag == EmbeddedDataReader.ReadInt32(16984);
            // The Tag is updated before the early return, so the next call compares against this
            // selection.
            PageComboBox.Tag = PageComboBox.SelectedIndex;
            if (skip)
            {
                return;
            }
            contentPanel.Controls.Clear();
            if (!string.IsNullOrEmpty(PageComboBox.Text))
            {
                // First throws if no integration matches the combo text. The session must also be
                // a UserControl, or the cast below fails.
                Session = Talnelia._360Sync.Platform.Extension.PluginCache.GetIntegrations().First(MatchesComboSelection);
                Session.LoadConfiguration();
                UserControl contorl = (UserControl)Session;
                contentPanel.Controls.Add(contorl);
                contorl.Dock = DockStyle.Fill;
                // Every descendant, found recursively, gets its TextChanged wired to flag the page
                // as dirty. Only controls of exactly type CheckBox also get CheckedChanged,
                // because the type test is an equality check that subclasses fail.
                IEnumerator<Control> enumerator = ControlExtensions.GetDescendantControls(contorl, true).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        Control item = enumerator.Current;
                        item.TextChanged += UpdateButtonColor;
                        if (item.GetType() == typeof(CheckBox))
                        {
                            ((CheckBox)item).CheckedChanged += UpdateButtonColor;
                        }
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
            }
            // The handlers are attached after LoadConfiguration, and the reset here clears any red
            // left from the page before.
            UpdateButtonColor(null, EventArgs.Empty);
            UpdateControlState();
        }

        /// <summary>
        /// A null sender means a reset: the colour is taken from a freshly made ToolStripButton.
        /// Any other sender sets red, which the other methods test to detect unsaved edits.
        /// </summary>
        private void UpdateButtonColor(object sender, EventArgs e)
        {
            ToolStripButton button = RefreshButton;
            Color color;
            if (sender == null)
            {
                color = new ToolStripButton().BackColor;
            }
            else
            {
                color = Color.Red;
            }
            button.BackColor = color;
        }

        /// <summary>
        /// Runs only with a ready session whose configuration validates. TryInvoke then calls
        /// InitializeView, sending exceptions to the reporter and passing ShowPrimaryDialog along
        /// with two stored numbers.
        /// </summary>
        private void StartSyncAsync(object sender, EventArgs e)
        {
            if (!IsSessionReady || !Session.ValidateConfiguration())
            {
                return;
            }
            bool result;
            RetryHelper.TryInvoke<bool>(InitializeView, out result, SelectorCache.Instance.ReportException, ShowPrimaryDialog, EmbeddedDataReader.ReadInt32(17000), EmbeddedDataReader.ReadInt32(17004));
        }

        /// <summary>
        /// Saves the session first and the global settings second, then clears the dirty flag.
        /// </summary>
        private void OnRunClicked(object sender, EventArgs e)
        {
            if (!IsSessionReady)
            {
                return;
            }
            Session.SaveConfiguration();
            Talnelia._360Sync.Platform.Program.Settings.Save();
            UpdateButtonColor(null, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the formatted selection in the path box, or blanks it when there is none. Global
        /// settings are saved even when no session is ready.
        /// </summary>
        private void OnStatusUpdate(object sender, EventArgs e)
        {
            Tuple<string, string> selection = ReadSelection(EmbeddedDataReader.ReadInt32(17008) != 0);
            TextBox textBox = pathTextBox;
            string text;
            if (selection != null)
            {
                text = string.Format(EmbeddedStringReader.ReadString(46959), selection.Item1, selection.Item2);
            }
            else
            {
                text = "";
            }
            textBox.Text = text;
            if (IsSessionReady)
            {
                Session.SaveConfiguration();
            }
            Talnelia._360Sync.Platform.Program.Settings.Save();
            UpdateButtonColor(null, EventArgs.Empty);
        }

        private void ShowIntegrationDialog()
        {
            // The activation argument is read from a stored row of sourceTable under the
            // LookupKey05 column; the dialog opens owned by this form.
            Talnelia._360Sync.Platform.Program.TryActivateLicense((string)sourceTable.Rows[EmbeddedDataReader.ReadInt32(17012)][Messages.LookupKey05], EmbeddedDataReader.ReadInt32(17016) != 0, EmbeddedDataReader.ReadInt32(17020) != 0);
            IntegrationDialog.Create().Show(this);
        }
    }
}
