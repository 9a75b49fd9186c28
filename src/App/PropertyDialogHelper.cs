/*
 * Builds property-editing dialogs on top of a PropertyEditor and wires their controls to it.
 * CreateDialog builds the editor and the dialog, and BindDialog then maps each caption/label/input
 * row to a property definition. BindDialog also highlights selected rows, adds context menus for
 * date and numeric fields, and hooks the form's Shown and FormClosing events. ApplyDateValue and
 * ApplyNumericValue are called by those menus and by the Shown handler, and both mark controls
 * dirty through the editor's DirtyTracker. FillLifeCycleCombo and OnComboSelectionChanged run a
 * lifecycle-state combo box, refilling it on each editor Loaded event and reverting its selection
 * when a state change is declined, refused or throws.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Autodesk.Connectivity.WebServices;
    using Autodesk.Connectivity.WebServicesTools;
    using Vault = Autodesk.DataManagement.Client.Framework.Vault;

    internal static class PropertyDialogHelper
    {
        /// <summary>
        /// Casts the control's form to IPanelView, so every control passed here must already sit on
        /// a form that implements IPanelView, or the cast throws.
        /// </summary>
        private static Func<Control, IPanelView> GetOwnerView = control => (IPanelView)control.FindForm();

        /// <summary>
        /// Remembers the Loaded handler subscribed for each combo box, so a later
        /// FillLifeCycleCombo call can unsubscribe it; the weak keys let an entry go once its combo
        /// box is collected.
        /// </summary>
        private static readonly ConditionalWeakTable<ComboBox, PropertyEditor.LoadedHandler> LoadedHandlers = new ConditionalWeakTable<ComboBox, PropertyEditor.LoadedHandler>();

        public static TDialog CreateDialog<TDialog>(Vault.Currency.Connections.Connection conn, long entityId, long stateId, long parentStateId, long revision = 0L, WebServiceManager serMgr = null)
        where TDialog : IPanelView, new()
        {
            try
            {
                var editor = new PropertyEditor(conn, entityId, new PropertyEditor.StateRecord { StateId = stateId, ParentStateId = parentStateId, Revision = revision }, serMgr);

                var result = new TDialog();
                // Binding runs before ApplyEdit, so the dialog's owner and control mappings
                // already exist when the editor is handed the dialog.
                BindDialog(result, editor);
                editor.ApplyEdit(result);
                return result;
            }
            catch (Exception ex)
            {
                // Any failure while building the editor or dialog is reported and yields
                // default(TDialog), which is null for class dialogs, so callers must check the
                // result.
                string log = ErrorReporter.ReportException(ex, null, null, EmbeddedDataReader.ReadInt32(70816) != 0);
                return default(TDialog);
            }
        }

        public static void BindDialog(IPanelView dialog, PropertyEditor editor)
        {
            // Owner is set first because every later step reaches the binder, the property info
            // and the dirty tracker through dialog.Owner.
            dialog.Owner = editor;
            dialog.HighlightColor = BrookHolder.GetColor();
            IEnumerable<LabelInputBinding> children = dialog.GetChildren();
            PropertyFormBinder binder = dialog.Owner.PropertyBinder;
            // Every row goes to BindMappings as a (caption, label control, input control) tuple,
            // together with the editor's property definitions.
            binder.BindMappings(children.Select(child => new Tuple<string, Control, Control>(child.Caption, child.LabelControl, child.InputControl)).ToArray(), dialog.Owner.PropertyInfo);

            // Keeps only rows whose IsFeatureEnabled, taken as 0 or 1, equals an embedded value.
            foreach (LabelInputBinding row in children.Where(child => (child.IsFeatureEnabled ? 1 : 0) == EmbeddedDataReader.ReadInt32(80364)))
            {
                // A row is matched to its definition by exact, case-sensitive comparison of its
                // caption with DispName, and rows with no match are skipped.
                PropDefInfo propDefInfo = ((IEnumerable<PropDefInfo>)dialog.Owner.PropertyInfo).FirstOrDefault(info => string.Equals(info.PropDef.DispName, row.Caption));
                if (propDefInfo != null)
                {
                    dialog.Owner.PropertyBinder.BindControl(propDefInfo, row.LabelControl, row.InputControl, EmbeddedDataReader.ReadInt32(70820) != 0, EmbeddedDataReader.ReadInt32(70824) != 0);
                }
            }

            var comboBoxes = new List<ComboBox>();
            // Read-only rows are picked by an embedded flag, and other rows only when their label
            // control is the dialog's HostControl. The highlight colour given here is what
            // ValidateRequiredProperties later uses to find required controls.
            foreach (LabelInputBinding row in children.Where(child => child.IsReadOnly ? EmbeddedDataReader.ReadInt32(80348) != 0 : child.LabelControl == dialog.HostControl))
            {
                row.LabelControl.BackColor = dialog.HighlightColor;
                // The check is for the exact type, so subclasses of ComboBox are not collected for
                // restyling.
                if (row.LabelControl.GetType() == typeof(ComboBox))
                {
                    comboBoxes.Add((ComboBox)row.LabelControl);
                }
            }

            // True when the editor's current value for the control's property equals
            // ServiceHolder018.Payload, which is also passed as the fallback. Rows that pass have
            // their value applied once the form is shown.
            Func<Control, bool> controlFilter = control =>
                dialog.Owner.GetCurrentPropertyValue(dialog.Owner.PropertyBinder.GetPropDef(control).DispName, ServiceHolder018.Payload) == ServiceHolder018.Payload;

            var rows = new List<LabelInputBinding>();
            foreach (LabelInputBinding row in children.Where(child => child.LabelControl.GetType() == typeof(DateTimePicker)))
            {
                var datePicker = (DateTimePicker)row.LabelControl;
                Control boundControl = row.InputControl;
                // The format is captured at bind time, so whenever the value changes the handler
                // below undoes the format switch that ApplyDateValue makes.
                DateTimePickerFormat currentDateFormat = datePicker.Format;
                string dateText = datePicker.CustomFormat;
                datePicker.ValueChanged += (sender, e) =>
                {
                    datePicker.Format = currentDateFormat;
                    datePicker.CustomFormat = dateText;
                };
                if (boundControl != null)
                {
                    // The array length and the slot index both come from embedded data, and only
                    // that one slot gets a menu item.
                    MenuItem[] menuItems = new MenuItem[EmbeddedDataReader.ReadInt32(70828)];
                    menuItems[EmbeddedDataReader.ReadInt32(70832)] = new MenuItem(EmbeddedStringReader.ReadString(265893), (sender, e) => ApplyDateValue(dialog.Owner, datePicker, boundControl.Text));
                    boundControl.ContextMenu = new ContextMenu(menuItems);
                }
                if (controlFilter(datePicker))
                {
                    rows.Add(row);
                }
                // The conversion only runs while controlFilter is false, and Value is assigned
                // only when the converted time differs, because assigning Value raises
                // ValueChanged and re-enters this handler.
                if (row.IsHidden)
                {
                    datePicker.ValueChanged += (sender, e) =>
                    {
                        if (!controlFilter(datePicker))
                        {
                            DateTime localTime = VaultServiceHelper.ToLocalVaultTime(datePicker.Value);
                            if (localTime != datePicker.Value)
                            {
                                datePicker.Value = localTime;
                            }
                        }
                    };
                }
            }

            foreach (LabelInputBinding row in children.Where(child => child.LabelControl.GetType() == typeof(NumericUpDown)))
            {
                var numericBox = (NumericUpDown)row.LabelControl;
                Control boundControl = row.InputControl;
                if (boundControl != null)
                {
                    MenuItem[] menuItems = new MenuItem[EmbeddedDataReader.ReadInt32(70836)];
                    menuItems[EmbeddedDataReader.ReadInt32(70840)] = new MenuItem(EmbeddedStringReader.ReadString(265926), (sender, e) => ApplyNumericValue(dialog.Owner, numericBox, boundControl.Text));
                    boundControl.ContextMenu = new ContextMenu(menuItems);
                }
                if (controlFilter(numericBox))
                {
                    rows.Add(row);
                }
            }

            // The dialog must be a Form, or this cast throws.
            var form = (Form)dialog;
            form.StartPosition = (FormStartPosition)EmbeddedDataReader.ReadInt32(70844);
            // Runs once the form is displayed. For an existing entity, ClearAll also discards the
            // dirty marks that the ApplyDateValue and ApplyNumericValue calls below have just
            // added.
            form.Shown += (sender, e) =>
            {
                foreach (LabelInputBinding row in rows)
                {
                    if (row.LabelControl.GetType() == typeof(DateTimePicker))
                    {
                        ApplyDateValue(dialog.Owner, (DateTimePicker)row.LabelControl, row.InputControl.Text);
                    }
                    else if (row.LabelControl.GetType() == typeof(NumericUpDown))
                    {
                        ApplyNumericValue(dialog.Owner, (NumericUpDown)row.LabelControl, row.InputControl.Text);
                    }
                }
                foreach (ComboBox comboBox in comboBoxes)
                {
                    // Only combo boxes whose DropDownStyle matches an embedded value get the
                    // embedded FlatStyle.
                    if ((int)comboBox.DropDownStyle == EmbeddedDataReader.ReadInt32(80352))
                    {
                        comboBox.FlatStyle = (FlatStyle)EmbeddedDataReader.ReadInt32(80356);
                    }
                }
                if (!dialog.Owner.IsNewEntity)
                {
                    dialog.Owner.DirtyTracker.ClearAll();
                }
            };
            form.FormClosing += (sender, e) =>
            {
                // Closing is cancelled when IsDirty, taken as 0 or 1, equals an embedded value.
                e.Cancel = (dialog.Owner.DirtyTracker.IsDirty() ? 1 : 0) == EmbeddedDataReader.ReadInt32(80360);
            };
            dialog.Refresh();
        }

        /// <summary>
        ///   Common method to set up combo box with lifecycle states
        ///   </summary>
        public static void FillLifeCycleCombo(ComboBox comboBox, LfCycDef[] lfCycDefs, long[] lfCycDefIds)
        {
            // The editor is reached through the combo box's form, so the combo must already be
            // placed on an IPanelView form.
            PropertyEditor editor = GetOwnerView(comboBox).Owner;
            editor.DirtyTracker.ClearDirty(comboBox);
            editor.PropertyBinder.UnbindControl(editor.PropertyBinder.GetPropDef(comboBox), null, DispatchHolder.Value);
            // Enabled when IsNewEntity, taken as 0 or 1, equals an embedded value.
            comboBox.Enabled = (editor.IsNewEntity ? 1 : 0) == EmbeddedDataReader.ReadInt32(70848);

            // Each Loaded event reruns this method with the same arrays, so the combo is refilled
            // after the editor reloads.
            PropertyEditor.LoadedHandler onLoaded = loadedEditor => FillLifeCycleCombo(comboBox, lfCycDefs, lfCycDefIds);
            // Detaching first keeps repeated calls from stacking selection handlers; removing a
            // handler that was never added does nothing.
            comboBox.SelectedIndexChanged -= OnComboSelectionChanged;
            PropertyEditor.LoadedHandler previousOnLoaded;
            // The previous Loaded handler must be dropped from the table before Add, because
            // ConditionalWeakTable.Add throws when the key is already present.
            if (LoadedHandlers.TryGetValue(comboBox, out previousOnLoaded))
            {
                editor.Loaded -= previousOnLoaded;
                LoadedHandlers.Remove(comboBox);
            }

            // New entities, and entities without lifecycle data, are left unfilled and with no
            // handlers attached.
            if (!editor.IsNewEntity && editor.CustomObject.LfCyc != null)
            {
                LifeCycleComboPopulator.PopulateStateCombo(editor.CustomObject.LfCyc.LfCycStateId, lfCycDefs, lfCycDefIds, comboBox);
                comboBox.SelectedIndexChanged += OnComboSelectionChanged;
                editor.Loaded += onLoaded;
                LoadedHandlers.Add(comboBox, onLoaded);
            }
        }

        public static bool ValidateRequiredProperties(IPanelView dialog)
        {
            // Required controls are those whose found control has the highlight colour set in
            // BindDialog; FindControl is called with different embedded flags to get the value
            // control and the label.
            List<Tuple<Control, string>> requiredControls = dialog.Owner.PropertyBinder.GetPropDefs()
                .Where(propDef => dialog.Owner.PropertyBinder.FindControl(propDef.DispName, EmbeddedDataReader.ReadInt32(80368) != 0).BackColor == dialog.HighlightColor)
                .Select(propDef =>
                {
                    Control control = dialog.Owner.PropertyBinder.FindControl(propDef.DispName, EmbeddedDataReader.ReadInt32(80372) != 0);
                    Control label = dialog.Owner.PropertyBinder.FindControl(propDef.DispName, EmbeddedDataReader.ReadInt32(80376) != 0);
                    // A missing label is replaced by a fresh Label only so that reading Text does
                    // not throw.
                    if (label == null)
                    {
                        label = new Label();
                    }
                    return Tuple.Create(control, label.Text);
                })
                .ToList();

            if (dialog.HostControl != null)
            {
                if (!requiredControls.Any(item => item.Item1 == dialog.HostControl))
                {
                    // The host control is added at an embedded position, with an embedded caption,
                    // unless it is already listed.
                    requiredControls.Insert(EmbeddedDataReader.ReadInt32(70852), Tuple.Create(dialog.HostControl, EmbeddedStringReader.ReadString(265963)));
                }
            }

            List<string> messages = new List<string>();
            bool result = FormControls.ValidateControls(requiredControls.ToArray(), ref messages, EmbeddedDataReader.ReadInt32(70856) != 0);
            // When the count exceeds an embedded threshold, the first listed control gets focus,
            // whichever control failed validation.
            if (requiredControls.Count > EmbeddedDataReader.ReadInt32(70860))
            {
                requiredControls.First().Item1.Focus();
            }
            return result;
        }

        public static void ApplyDateValue(PropertyEditor editor, DateTimePicker datePicker, string caption)
        {
            // An enabled picker switches to an embedded format and is marked dirty, while a
            // disabled one only shows a notice built from the caption, which is the bound input's
            // text.
            if (datePicker.Enabled)
            {
                datePicker.Format = (DateTimePickerFormat)EmbeddedDataReader.ReadInt32(70864);
                datePicker.CustomFormat = EmbeddedStringReader.ReadString(3633);
                editor.DirtyTracker.DirtyControls.Add(datePicker);
                return;
            }
            MessageDialogs2.ShowNotice(caption + EmbeddedStringReader.ReadString(265976), EmbeddedStringReader.ReadString(15433));
        }

        public static void ApplyNumericValue(PropertyEditor editor, NumericUpDown numericBox, string caption)
        {
            if (numericBox.Enabled)
            {
                // Clearing Text marks the box as changed without choosing a number.
                numericBox.Text = "";
                editor.DirtyTracker.DirtyControls.Add(numericBox);
                return;
            }
            MessageDialogs2.ShowNotice(caption + EmbeddedStringReader.ReadString(265976), EmbeddedStringReader.ReadString(15433));
        }

        public static void OnComboSelectionChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            PropertyEditor editor = GetOwnerView(comboBox).Owner;
            // SelectedValue must be a boxed long for this unboxing to succeed.
            long stateId = (long)comboBox.SelectedValue;
            Action resetComboBoxValue = () => comboBox.SelectedValue = editor.CustomObject.LfCyc.LfCycStateId;

            // Resetting SelectedValue raises this event again, and this early return ends that
            // second pass because the selection then equals the current state.
            if (stateId == editor.CustomObject.LfCyc.LfCycStateId)
            {
                return;
            }

            // Pending edits must be saved before the state changes; declining the prompt puts the
            // old state back.
            if (editor.DirtyTracker.HasChanges)
            {
                if (!MessageDialogs2.Confirm(EmbeddedStringReader.ReadString(266039), EmbeddedStringReader.ReadString(14778)))
                {
                    resetComboBoxValue();
                    return;
                }
                editor.Save();
            }

            try
            {
                // On success a notice is shown, and on refusal a warning is shown and the
                // selection reverts.
                if (editor.TryChangeState(stateId, CurrentName.Name))
                {
                    MessageDialogs2.ShowNotice(EmbeddedStringReader.ReadString(266221), EmbeddedStringReader.ReadString(15433));
                }
                else
                {
                    MessageDialogs2.ShowWarning(EmbeddedStringReader.ReadString(266290), EmbeddedStringReader.ReadString(1152));
                    resetComboBoxValue();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the save or the state change is reported, and the combo
                // reverts to the stored state.
                string log = ErrorReporter.ReportException(ex, null, null, EmbeddedDataReader.ReadInt32(70868) != 0);
                resetComboBoxValue();
            }
        }
    }
}
