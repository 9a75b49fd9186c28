/*
 * Fills the main window when the form loads, and reads back which requirement menu entries are
 * checked. The load handler sets the icon, title and layout, then loads integration rows into
 * sourceTable. It builds the integration from values in those rows and populates the requirements
 * drop-down, the page combo box and the result grid. Each requirement menu item keeps its
 * Requirements value in Tag and raises ToggleRequirement when toggled. SplitRequirements later
 * reads those same tags to sort the items into checked and unchecked names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Requirements = Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements;

namespace App {
    internal sealed partial class MainForm : Form {
        private void OnFormLoad(object sender, EventArgs e) {
            // If icon extraction fails, the error is swallowed and the form keeps its existing
            // icon.
            try {
                Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            }
            catch {
            }

            // The top padding tracks MenuHandler.Height, and the other three sides come from
            // embedded values.
            ToolbarContainer.Padding = new Padding(EmbeddedDataReader.ReadInt32(16808),
                MenuHandler.Height, EmbeddedDataReader.ReadInt32(16812),
                EmbeddedDataReader.ReadInt32(16816));
            var a = FileVersionInfo.GetVersionInfo(typeof(Program).Assembly.Location);
            Text = a.ProductName;
            ListMenu.Text = ConfigFileName;
            // TitleLabel.Text is used as a format string with statusLabel.Text as its argument, so
            // running this a second time would find the placeholder already replaced.
            TitleLabel.Text = string.Format(TitleLabel.Text, statusLabel.Text);
            // A load failure only shows an error dialog and loading goes on, so the sourceTable
            // row lookups below still run even if no rows were loaded.
            try {
                LoadIntegrations();
            }
            catch (Exception ex) {
                MessageDialogs.ShowError(string.Concat(EmbeddedStringReader.ReadString(46585),
                    ex.Message), EmbeddedStringReader.ReadString(14260));
            }

            // The `as string` casts give null for DBNull or non-string cells, so CreateIntegration
            // can receive null arguments.
            integration = Program.CreateIntegration(
                sourceTable.Rows[EmbeddedDataReader.ReadInt32(16820)][Messages.LookupKey03] as string,
                sourceTable.Rows[EmbeddedDataReader.ReadInt32(16824)][Messages.LookupKey01] as string,
                EmbeddedDataReader.ReadInt32(16828) != 0);
            ToolbarTextBox.Text = sourceTable.Rows[EmbeddedDataReader.ReadInt32(16832)][Messages.LookupKey07] as string;
            // Checked is set from Program.Settings before CheckedChanged is subscribed, so this
            // initial setup does not call ToggleRequirement.
            var requirements = ServiceLocator.ResolveAll<Requirements>()
                .Where(SelectorCache.Instance.IsPlatformRequirementMet);
            foreach (var pair in requirements
                         .Select(SelectorCache.Instance.CreateRequirementPair)
                         .Where(SelectorCache.Instance.PairHasSyncFlag)
                         .OrderBy(SelectorCache.Instance.GetPairValue)) {
                var item = ListMenu.DropDownItems.Add(pair.Display) as ToolStripMenuItem;
                item.Name = pair.Display;
                item.Tag = pair.Value;
                item.CheckOnClick = EmbeddedDataReader.ReadInt32(16836) != 0;
                item.Checked = Program.Settings.HasRequirement(pair.Value);
                item.CheckedChanged += ToggleRequirement;
            }

            // When SlotHolder090.Get() is true, the title gets a suffix and a second group of
            // items is appended after the first group.
            if (SlotHolder090.Get()) {
                Text = string.Concat(Text, EmbeddedStringReader.ReadString(46658));
                // The three index-based adjustments apply only when the menu holds exactly the
                // expected number of items at this point.
                if (ListMenu.DropDownItems.Count == EmbeddedDataReader.ReadInt32(16840)) {
                    (ListMenu.DropDownItems[EmbeddedDataReader.ReadInt32(16844)] as ToolStripMenuItem).Click += ToggleRequirement;
                    (ListMenu.DropDownItems[EmbeddedDataReader.ReadInt32(16848)] as ToolStripMenuItem).CheckOnClick =
                        EmbeddedDataReader.ReadInt32(16852) != 0;
                    (ListMenu.DropDownItems[EmbeddedDataReader.ReadInt32(16856)] as ToolStripMenuItem).Checked =
                        EmbeddedDataReader.ReadInt32(16860) != 0;
                }

                // These items carry the same Tag and ToggleRequirement wiring as the first group,
                // so SplitRequirements counts them too, and UpdateToolTip runs on hover.
                foreach (var pair in ServiceLocator.ResolveAll<Requirements>()
                             .Where(SelectorCache.Instance.IsPlatformRequirement)
                             .Select(SelectorCache.Instance.CreateSafeRequirementPair)
                             .Where(SelectorCache.Instance.PairHasValidKey)
                             .OrderBy(SelectorCache.Instance.GetPairLabel)) {
                    var item = ListMenu.DropDownItems.Add(pair.Display) as ToolStripMenuItem;
                    item.Name = pair.Display;
                    item.AutoToolTip = EmbeddedDataReader.ReadInt32(16864) != 0;
                    item.CheckOnClick = EmbeddedDataReader.ReadInt32(16868) != 0;
                    item.Enabled = EmbeddedDataReader.ReadInt32(16872) != 0;
                    item.Checked = EmbeddedDataReader.ReadInt32(16876) != 0;
                    item.Tag = pair.Value;
                    item.ToolTipText = EmbeddedStringReader.ReadString(46669);
                    item.MouseEnter += UpdateToolTip;
                    item.CheckedChanged += ToggleRequirement;
                }
            }

            // The combo box is cleared before AddRange, and its change handler is attached only
            // after the items are filled.
            PageComboBox.Items.Clear();
            PageComboBox.Enabled = EmbeddedDataReader.ReadInt32(16880) != 0;
            var ks = PageComboBox.Items;
            object[] l = PluginCache.GetIntegrations()
                .Select(SelectorCache.Instance.GetItemName).ToArray();
            ks.AddRange(l);
            PageComboBox.SelectedIndexChanged += HandleItemChecked;
            PopulateMenu(MenuItems.Root);
            RefreshResults();
            ResultGrid.AutoGenerateColumns = EmbeddedDataReader.ReadInt32(16884) != 0;
            ResultGrid.SelectionChanged += OnStatusUpdate;
            // The grid binds through a BindingSource whose Sort string is built from the
            // LookupKey10 column of ResultTable.
            var l2 = new BindingSource();
            l2.DataSource = ResultTable;
            l2.Sort = string.Format(EmbeddedStringReader.ReadString(26722),
                ResultTable.Columns[Messages.LookupKey10]);
            var l3 = l2;
            ResultGrid.DataSource = l3;
            // These columns are addressed by index, so the indices depend on the columns the grid
            // holds after binding.
            ResultGrid.Columns[EmbeddedDataReader.ReadInt32(16888)].AutoSizeMode =
                (DataGridViewAutoSizeColumnMode)EmbeddedDataReader.ReadInt32(16892);
            ResultGrid.Columns[EmbeddedDataReader.ReadInt32(16896)].ReadOnly = IsReadOnlyMode;
            ResultGrid.Columns[EmbeddedDataReader.ReadInt32(16900)].AutoSizeMode =
                (DataGridViewAutoSizeColumnMode)EmbeddedDataReader.ReadInt32(16904);
            ResultGrid.AllowUserToAddRows = EmbeddedDataReader.ReadInt32(16908) != 0;
        }

        /// <summary>
        /// Every ToolStripMenuItem in ListMenu is assumed to hold a Requirements value in Tag, and
        /// entries of any other type are skipped. Both lists are always created, even when the menu
        /// is empty. Each name comes from ToString on the tag.
        /// </summary>
        private void SplitRequirements(out List<string> disabled, out List<string> enabled) {
            enabled = new List<string>();
            disabled = new List<string>();
            foreach (object entry in ListMenu.DropDownItems) {
                var b = entry as ToolStripMenuItem;
                if (b != null) {
                    var c = (Requirements)b.Tag;
                    if (!b.Checked) {
                        disabled.Add(c.ToString());
                    }
                    else {
                        enabled.Add(c.ToString());
                    }
                }
            }
        }
    }
}
