/*
 * Tracks whether the user has changed anything on a WinForms form. The constructor walks the
 * form's control tree and subscribes change events chosen by control type. The first change seen
 * on a control adds it to a list and raises Dirty. IsDirty is true when that list is non-empty or
 * the force flag is set, and ClearDirty empties both and raises Changed. ShouldPromptSave uses
 * IsDirty to decide whether to ask before closing, and ScanControls marks controls from their
 * current values rather than from events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Класс для отслеживания модификации объектов пользовательского интерфейса
    /// </summary>
    sealed class FormDirtyTracker
    {
        /// <summary>
        /// Обработчик событий
        /// </summary>
        public delegate void DirtyHandler(object sender, EventArgs e);

        private Form form;
        private bool force_dirty_flag = false;
        /// <summary>
        /// Holds each control at most once, in the order its first change was detected;
        /// TrackControl replaces it with a new list instead of clearing it.
        /// </summary>
        private List<Control> dirty_objects = new List<Control>();

        /// <summary>
        /// Событие для объекта определившего модификацию пользователем
        /// </summary>
        public event DirtyHandler Dirty;

        /// <summary>
        /// Событие сброса флага наличия модификации
        /// </summary>
        public event DirtyHandler Changed;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FormDirtyTracker(Form form)
        {
            this.form = form;

            // Hooks the whole form tree, so every supported descendant reports changes from
            // construction on.
            TrackControl(Form);
        }

        /// <summary>
        /// Получить форму
        /// </summary>
        public Form Form
        {
            get { return form; }
            private set { form = value; }
        }

        /// <summary>
        /// Получить объекты определившие модификацию пользователем
        /// </summary>
        public IEnumerable<Control> TrackedControls
        {
            // Returns the live list, not a snapshot; after TrackControl swaps in a new list, a
            // reference obtained earlier still points at the old one.
            get { return dirty_objects; }
        }

        /// <summary>
        /// Установить необходимость принудительного определения наличия модификации. Используется принудительное определение модификации формы.
        /// </summary>
        public Boolean ForceDirtyFlag
        {
            get { return force_dirty_flag; }
            set { force_dirty_flag = value; }
        }

        /// <summary>
        /// Проверить наличие объектов определивших модификацию пользователем
        /// </summary>
        public Boolean IsDirty
        {
            // The force flag wins: with ForceDirtyFlag true this is true even when no control was
            // recorded.
            get { return !ForceDirtyFlag ? dirty_objects.Any() : true; }
        }

        /// <summary>
        /// Обработчик события изменения не зависимо от типа объекта
        /// </summary>
        public void OnControlChanged(Object sender, EventArgs e)
        {
            // Every hooked event passes the control itself as sender, including DataGridView row
            // and cell events, so the cast holds for subscriptions made here.
            var control = (Control)sender;

            // Keeps Dirty to one raise per control until ClearDirty; typing three characters into
            // one TextBox fires TextChanged three times but adds and reports the control once.
            if (!dirty_objects.Contains(control))
            {
                dirty_objects.Add(control);

                if (Dirty != null)
                {
                    Dirty(sender, e);
                }
            }
        }

        /// <summary>
        /// Альтернативный обработчик события изменения не зависимо от типа объекта
        /// </summary>
        public void OnCheckChanged(Object sender, EventArgs e)
        {
            // Its (object, EventArgs) signature lets it be wrapped both as EventHandler and as
            // ItemCheckEventHandler, since ItemCheckEventArgs derives from EventArgs.
            OnControlChanged(sender, e);
        }

        /// <summary>
        /// Выполнить процедуру подготовки объекта к обработке событий
        /// </summary>
        public void TrackControl(Control control)
        {
            // Unlike HookControl, this forgets all previously recorded controls before
            // subscribing; hooking a control twice makes its handlers run twice, though the
            // Contains check keeps the list unique.
            dirty_objects = new List<Control>();
            PrepareForProcess(control, true);
        }

        /// <summary>
        /// Подписать объект на обработку событий изменения
        /// </summary>
        public void HookControl(Control control)
        {
            PrepareForProcess(control, true);
        }

        /// <summary>
        /// Отписать объект от обработки событий изменения
        /// </summary>
        public void UnhookControl(Control control)
        {
            // Removing with a newly created delegate works because delegates compare equal by
            // target object and method.
            PrepareForProcess(control, false);
        }

        /// <summary>
        /// Определить, можно ли продолжить при наличии несохраненных изменений
        /// </summary>
        public Boolean ShouldPromptSave()
        {
            // When the form's DialogResult equals the value from EmbeddedDataReader, no check is
            // made and closing proceeds; otherwise a clean form also proceeds and a dirty one
            // returns the user's answer from the confirmation dialog.
            if ((int)Form.DialogResult != EmbeddedDataReader.ReadInt32(36712))
            {
                if (IsDirty)
                    return MessageDialogs.ConfirmAbandonChanges(EmbeddedStringReader.ReadString(26219), EmbeddedStringReader.ReadString(26371));
            }
            return true;
        }

        /// <summary>
        /// Обработчик события сброса флага наличия модификаци
        /// </summary>
        public void ClearDirty()
        {
            // Flag and list are reset before Changed is raised, so handlers already see IsDirty as
            // false.
            ForceDirtyFlag = false;

            dirty_objects.Clear();

            if (Changed != null)
                Changed(Form, EventArgs.Empty);
        }

        /// <summary>
        /// Выполнить принудительную проверку модификации формы
        /// </summary>
        /// <param name="sender">Объект с которого необходимо начать проверку</param>
        public void ScanControls(Control sender = null)
        {
            // With no argument the scan starts at the form and recurses through its children.
            if (sender == null)
                sender = Form;

            CheckBox cb;
            if ((cb = sender as CheckBox) != null)
            {
                // A CheckBox counts as changed only when checked; an unchecked one is treated as
                // untouched.
                if (cb.Checked)
                    OnCheckChanged(cb, new EventArgs());
            }
            else
            {
                CheckedListBox clb;
                if ((clb = sender as CheckedListBox) != null)
                {
                    // A CheckedListBox counts as changed when at least one item is checked.
                    if (clb.CheckedItems.Count > 0)
                        OnCheckChanged(clb, new EventArgs());
                }
                else
                    if (sender as TextBox != null ||
                        sender as ComboBox != null ||
                        sender as DateTimePicker != null)
                    {
                        // TextBox, ComboBox and DateTimePicker count as changed when their Text is
                        // non-empty; any other control is not judged itself, only its children are
                        // scanned.
                        if (!String.IsNullOrEmpty(sender.Text))
                            OnControlChanged(sender, new EventArgs());
                    }
                    else
                    foreach (Control child_sender in sender.Controls)
                        ScanControls(child_sender);
            }
        }

        /// <summary>
        /// Type order decides handling: DataGridView, CheckBox, CheckedListBox and NumericUpDown
        /// are hooked as units without visiting their children; other containers only recurse, and
        /// childless controls get TextChanged. The same walk with enable false removes exactly what
        /// enable true added.
        /// </summary>
        private void PrepareForProcess(Control control, Boolean enable)
        {
            if (control != null)
            {
                DataGridView dg;
                if ((dg = control as DataGridView) != null)
                {
                    if (enable)
                    {
                        // Grid changes are detected by committed cell edits and by rows being
                        // added or removed.
                        dg.CellEndEdit += new DataGridViewCellEventHandler(OnControlChanged);
                        dg.RowsAdded += new DataGridViewRowsAddedEventHandler(OnControlChanged);
                        dg.RowsRemoved += new DataGridViewRowsRemovedEventHandler(OnControlChanged);
                    }
                    else
                    {
                        dg.CellEndEdit -= new DataGridViewCellEventHandler(OnControlChanged);
                        dg.RowsAdded -= new DataGridViewRowsAddedEventHandler(OnControlChanged);
                        dg.RowsRemoved -= new DataGridViewRowsRemovedEventHandler(OnControlChanged);
                    }
                }
                else
                {
                    CheckBox cb;
                    if ((cb = control as CheckBox) != null)
                    {
                        if (enable)
                            cb.CheckedChanged += new EventHandler(OnCheckChanged);
                        else
                            cb.CheckedChanged -= new EventHandler(OnCheckChanged);
                    }
                    else
                    {
                        CheckedListBox clb;
                        if ((clb = control as CheckedListBox) != null)
                        {
                            // ItemCheck is raised before the item's new state is applied; the
                            // tracker only records that a check was toggled.
                            if (enable)
                                clb.ItemCheck += new ItemCheckEventHandler(OnCheckChanged);
                            else
                                clb.ItemCheck -= new ItemCheckEventHandler(OnCheckChanged);
                        }
                        else
                        {
                            NumericUpDown nud;
                            if ((nud = control as NumericUpDown) != null)
                            {
                                if (enable)
                                    nud.ValueChanged += new EventHandler(OnControlChanged);
                                else
                                    nud.ValueChanged -= new EventHandler(OnControlChanged);
                            }
                            else
                                if (control.Controls.Count == 0)
                                {
                                    // Only childless controls get TextChanged, so a Panel or
                                    // GroupBox retitled by code is ignored, while any leaf, even a
                                    // Label set by code, is marked dirty.
                                    if (enable)
                                        control.TextChanged += new EventHandler(OnControlChanged);
                                    else
                                        control.TextChanged -= new EventHandler(OnControlChanged);
                                }
                                else
                                foreach (Control child_control in control.Controls)
                                    PrepareForProcess(child_control, enable);
                        }
                    }
                }
            }
        }
    }
}
