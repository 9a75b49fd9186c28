/*
 * Provides a window for editing the file-deletion settings and a static routine that does the
 * deletion. The enabled check box and day count are filled from a settings object, written back to
 * Program.Settings and saved on save, and a FormDirtyTracker watches the controls so that the save
 * button and form closing react to unsaved edits. DeleteOldLogs searches a folder and collects
 * each file whose date passes a check against a cutoff computed from a day count. It deletes those
 * files unless previewOnly is set and returns their names joined into one string, which the
 * show-old-logs button writes to a file and opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Talnelia._360Sync.Platform;
using Talnelia.Util.Logging;
using App;

namespace App
{
    internal sealed class LogFileDeletionForm : Form
    {
        /// <summary>
        /// Created in the constructor after the controls hold their starting values; its Dirty and
        /// Changed events drive OnDirty and OnChanged.
        /// </summary>
        private FormDirtyTracker dirtyTracker;
        /// <summary>
        /// Disposed by Dispose only when non-null.
        /// </summary>
        private IContainer components;
        private ToolStripContainer toolStripContainer;
        private GroupBox groupBox;
        private Label labelDays;
        private ToolStrip toolStrip;
        private ToolStripButton saveButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton showOldLogsButton;
        private ToolStripButton reloadButton;
        private Label labelOlderThan;
        private NumericUpDown daysUpDown;
        private CheckBox enabledCheckBox;

        public LogFileDeletionForm(Talnelia._360Sync.Platform.LogFileDeletionSettings settings)
        {
            InitializeComponent();
            // Applies the settings to the check box and day count with the same calls that
            // ReloadSettingsView uses.
            InstanceHolder344.Invoke(enabledCheckBox, SharedHolder118.Invoke(settings));
            MissingSentinel.Invoke(daysUpDown, ConstantHolder112.Call(Holder382.Invoke(settings)));
            dirtyTracker = new FormDirtyTracker(this);
            dirtyTracker.Dirty += new FormDirtyTracker.DirtyHandler(OnDirty);
            dirtyTracker.Changed += new FormDirtyTracker.DirtyHandler(OnChanged);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Hooks OnFormClosing to the form here rather than in InitializeComponent.
            Holder892.Call(this, new FormClosingEventHandler(OnFormClosing));

            // Runs the check-box handler once so that the group box matches the loaded value even
            // though no check event has fired.
            OnEnabledCheckedChanged(enabledCheckBox, InstanceHolder0594.Call());
            // Clears the dirty state after this sync, so that load-time changes are not treated as
            // user edits.
            dirtyTracker.ClearDirty();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The ShouldPromptSave answer is turned into 0 or 1 and compared with a stored number,
            // and the result is passed to SingletonHolder0332 together with e.
            SingletonHolder0332.Invoke(e, (dirtyTracker.ShouldPromptSave() ? 1 : 0) == EmbeddedDataReader.ReadInt32(16440));
        }

        private void OnEnabledCheckedChanged(object sender, EventArgs e)
        {
            // Passes a value read from enabledCheckBox to groupBox, so the group's state follows
            // the check box.
            CheckStateSetter.Invoke(groupBox, Holder66.Invoke(enabledCheckBox));
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            SingletonHolder1156.Invoke(InstanceHolder793.Invoke(Talnelia._360Sync.Platform.Program.Settings), InstanceHolder94.Call(ConstantHolder091.Invoke(daysUpDown)));
            SharedHolder752.Invoke(InstanceHolder793.Invoke(Talnelia._360Sync.Platform.Program.Settings), Holder66.Invoke(enabledCheckBox));
            // ClearDirty runs only after Save returns, so the save button stays marked if saving
            // throws.
            Talnelia._360Sync.Platform.Program.Settings.Save();
            dirtyTracker.ClearDirty();
        }

        private void OnShowOldLogsClick(object sender, EventArgs e)
        {
            string str = InstanceHolder382.Call(SingletonHolder0254.Call(), EmbeddedStringReader.ReadString(45282));
            string fileName = str;
            string[] lines = ArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(16444));
            lines[EmbeddedDataReader.ReadInt32(16448)] = EmbeddedStringReader.ReadString(45305);
            lines[EmbeddedDataReader.ReadInt32(16452)] = EmbeddedStringReader.ReadString(45380);
            lines[EmbeddedDataReader.ReadInt32(16456)] = "";
            // The last line of the file is the name list returned by DeleteOldLogs, using the
            // current day count and the shared logger.
            lines[EmbeddedDataReader.ReadInt32(16460)] = DeleteOldLogs(InstanceHolder94.Call(ConstantHolder091.Invoke(daysUpDown)), EmbeddedDataReader.ReadInt32(16464) != 0, LoggerHolder2.Log);

            InstanceHolder0505.Call(fileName, lines);
            // The returned process, if any, is only disposed here, and the opened file is not
            // waited on.
            ProcessLauncher.Call(str)?.Dispose();
        }

        private void OnReloadClick(object sender, EventArgs e)
        {
            ReloadSettingsView();
        }

        internal void ReloadSettingsView()
        {
            Talnelia._360Sync.Platform.LogFileDeletionSettings logFileDeletionSettings = SettingsLoader.Call();

            InstanceHolder344.Invoke(enabledCheckBox, SharedHolder118.Invoke(logFileDeletionSettings));
            MissingSentinel.Invoke(daysUpDown, ConstantHolder112.Call(Holder382.Invoke(logFileDeletionSettings)));
        }

        /// <summary>
        /// Each matched file is added to the list before deletion is attempted. A file whose delete
        /// fails is still reported, and with previewOnly set nothing is deleted.
        /// </summary>
        internal static string DeleteOldLogs(int days, bool previewOnly = false, Logger logger = null)
        {
            // No-op defaults let the loop call both actions without null checks when no logger is
            // given.
            Action<string> action = delegate(string message)
            {
            };

            Action<string> action2 = delegate(string message)
            {
            };

            if (logger != null)
            {
                action = new Action<string>(logger.Info);
                action2 = new Action<string>(logger.Error);
            }
            DateTime now = SingletonHolder702.Call();

            // The cutoff moves by days times a stored factor, so zero days leaves it at the
            // current time.
            now = DateShifter.Call(ref now, days * EmbeddedDataReader.ReadInt32(16468));
            DateTime dateTime = InstanceHolder90.Call(ref now);
            List<string> list = TaskSentinel05.Call();
            string[] files = MeadowHolder.Call(ProtectedSlotHolder014.Invoke(SingletonHolder0104.Call(), EmbeddedStringReader.ReadString(45481)), EmbeddedStringReader.ReadString(1343), (SearchOption)EmbeddedDataReader.ReadInt32(16472));

            for (int i = EmbeddedDataReader.ReadInt32(16476); i < StringArrayCounter.CountOfStrings(files); i += EmbeddedDataReader.ReadInt32(16480))
            {
                FileInfo fileInfo = FileInfoFactory.Call(files[i]);

                // Reuses now to hold each file's timestamp, which is passed through the same
                // conversion as the cutoff before they are compared.
                now = ConstantHolder1282.Invoke(fileInfo);
                if (InstanceHolder0715.Call(InstanceHolder90.Call(ref now), dateTime))
                {
                    BeaconProvider.Invoke(list, Sentinel085.Invoke(fileInfo));
                    if (previewOnly == false)
                    {
                        try
                        {
                            SingletonHolder402.Invoke(action, Aurora.Call(EmbeddedStringReader.ReadString(45506), Sentinel085.Invoke(fileInfo)));
                            SingletonHolder0904.Call(Sentinel085.Invoke(fileInfo));
                        }
                        catch (Exception ex)
                        {
                            SingletonHolder402.Invoke(action2, Aurora.Call(EmbeddedStringReader.ReadString(45527), WrenchHolder.Invoke(ex)));
                        }
                    }
                }
            }
            string result = SingletonHolder1022.Call(SingletonHolder1176.Call(), list);

            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            toolStripContainer = CanvasHolder2.Call();
            enabledCheckBox = SlotHolder021.Call();
            groupBox = InstanceHolder843.Call();
            labelOlderThan = LabelFactory.Call();
            daysUpDown = SlotHolder129.Call();
            labelDays = LabelFactory.Call();
            toolStrip = ToolStripFactory.Call();
            saveButton = InstanceHolder1211.Call();
            toolStripSeparator = DefaultHolder69.Call();
            showOldLogsButton = InstanceHolder1211.Call();
            reloadButton = InstanceHolder1211.Call();
            ConstantHolder109.Invoke(SharedHolder1292.Invoke(toolStripContainer));
            ConstantHolder109.Invoke(ProtectedSlotHolder006.Invoke(toolStripContainer));
            ConstantHolder109.Invoke(toolStripContainer);
            ConstantHolder109.Invoke(groupBox);
            Inlay.Invoke(daysUpDown);
            ConstantHolder109.Invoke(toolStrip);
            ConstantHolder109.Call(this);
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(SharedHolder1292.Invoke(toolStripContainer)), enabledCheckBox);
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(SharedHolder1292.Invoke(toolStripContainer)), groupBox);
            ServiceHolder010.Invoke(SharedHolder1292.Invoke(toolStripContainer), new Padding(EmbeddedDataReader.ReadInt32(16484), EmbeddedDataReader.ReadInt32(16488), EmbeddedDataReader.ReadInt32(16492), EmbeddedDataReader.ReadInt32(16496)));
            EnvelopeHolder2.Invoke(SharedHolder1292.Invoke(toolStripContainer), new Size(EmbeddedDataReader.ReadInt32(16500), EmbeddedDataReader.ReadInt32(16504)));
            ServiceHolder107.Invoke(toolStripContainer, (DockStyle)EmbeddedDataReader.ReadInt32(16508));
            ZinniaHolder.Invoke(toolStripContainer, new Point(EmbeddedDataReader.ReadInt32(16512), EmbeddedDataReader.ReadInt32(16516)));
            CaptionSetter.Invoke(toolStripContainer, EmbeddedStringReader.ReadString(44108));
            EnvelopeHolder2.Invoke(toolStripContainer, new Size(EmbeddedDataReader.ReadInt32(16520), EmbeddedDataReader.ReadInt32(16524)));
            ConstantHolder022.Invoke(toolStripContainer, EmbeddedDataReader.ReadInt32(16528));
            InstanceHolder93.Invoke(toolStripContainer, EmbeddedStringReader.ReadString(26977));
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(ProtectedSlotHolder006.Invoke(toolStripContainer)), toolStrip);
            Cargo.Invoke(enabledCheckBox, EmbeddedDataReader.ReadInt32(16532) != 0);
            ZinniaHolder.Invoke(enabledCheckBox, new Point(EmbeddedDataReader.ReadInt32(16536), EmbeddedDataReader.ReadInt32(16540)));
            CaptionSetter.Invoke(enabledCheckBox, EmbeddedStringReader.ReadString(45580));
            EnvelopeHolder2.Invoke(enabledCheckBox, new Size(EmbeddedDataReader.ReadInt32(16544), EmbeddedDataReader.ReadInt32(16548)));
            ConstantHolder022.Invoke(enabledCheckBox, EmbeddedDataReader.ReadInt32(16552));
            InstanceHolder93.Invoke(enabledCheckBox, EmbeddedStringReader.ReadString(45623));
            TaskSentinel50.Invoke(enabledCheckBox, EmbeddedDataReader.ReadInt32(16556) != 0);
            ComboEventBinder.Invoke(enabledCheckBox, new EventHandler(OnEnabledCheckedChanged));
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(groupBox), labelOlderThan);
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(groupBox), daysUpDown);
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(groupBox), labelDays);
            ServiceHolder107.Invoke(groupBox, (DockStyle)EmbeddedDataReader.ReadInt32(16560));
            ZinniaHolder.Invoke(groupBox, new Point(EmbeddedDataReader.ReadInt32(16564), EmbeddedDataReader.ReadInt32(16568)));
            CaptionSetter.Invoke(groupBox, EmbeddedStringReader.ReadString(45692));
            EnvelopeHolder2.Invoke(groupBox, new Size(EmbeddedDataReader.ReadInt32(16572), EmbeddedDataReader.ReadInt32(16576)));
            ConstantHolder022.Invoke(groupBox, EmbeddedDataReader.ReadInt32(16580));
            InstanceHolder0063.Invoke(groupBox, EmbeddedDataReader.ReadInt32(16584) != 0);
            ZinniaHolder.Invoke(labelOlderThan, new Point(EmbeddedDataReader.ReadInt32(16588), EmbeddedDataReader.ReadInt32(16592)));
            CaptionSetter.Invoke(labelOlderThan, EmbeddedStringReader.ReadString(45735));
            EnvelopeHolder2.Invoke(labelOlderThan, new Size(EmbeddedDataReader.ReadInt32(16596), EmbeddedDataReader.ReadInt32(16600)));
            ConstantHolder022.Invoke(labelOlderThan, EmbeddedDataReader.ReadInt32(16604));
            InstanceHolder93.Invoke(labelOlderThan, EmbeddedStringReader.ReadString(45754));
            ZinniaHolder.Invoke(daysUpDown, new Point(EmbeddedDataReader.ReadInt32(16608), EmbeddedDataReader.ReadInt32(16612)));
            int[] maximumBits = IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(16616));
            maximumBits[EmbeddedDataReader.ReadInt32(16620)] = EmbeddedDataReader.ReadInt32(16624);
            SharedHolder142.Invoke(daysUpDown, new decimal(maximumBits));
            CaptionSetter.Invoke(daysUpDown, EmbeddedStringReader.ReadString(46142));
            EnvelopeHolder2.Invoke(daysUpDown, new Size(EmbeddedDataReader.ReadInt32(16628), EmbeddedDataReader.ReadInt32(16632)));
            ConstantHolder022.Invoke(daysUpDown, EmbeddedDataReader.ReadInt32(16636));
            int[] valueBits = IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(16640));
            valueBits[EmbeddedDataReader.ReadInt32(16644)] = EmbeddedDataReader.ReadInt32(16648);
            MissingSentinel.Invoke(daysUpDown, new decimal(valueBits));
            Cargo.Invoke(labelDays, EmbeddedDataReader.ReadInt32(16652) != 0);
            ZinniaHolder.Invoke(labelDays, new Point(EmbeddedDataReader.ReadInt32(16656), EmbeddedDataReader.ReadInt32(16660)));
            CaptionSetter.Invoke(labelDays, EmbeddedStringReader.ReadString(46193));
            EnvelopeHolder2.Invoke(labelDays, new Size(EmbeddedDataReader.ReadInt32(16664), EmbeddedDataReader.ReadInt32(16668)));
            ConstantHolder022.Invoke(labelDays, EmbeddedDataReader.ReadInt32(16672));
            InstanceHolder93.Invoke(labelDays, EmbeddedStringReader.ReadString(46228));
            ServiceHolder107.Invoke(toolStrip, (DockStyle)EmbeddedDataReader.ReadInt32(16676));
            ToolStripItemCollection toolStripItems = Mica.Invoke(toolStrip);
            ToolStripItem[] items = ToolStripItemArrayCreator.CreateArray(EmbeddedDataReader.ReadInt32(16680));
            items[EmbeddedDataReader.ReadInt32(16684)] = saveButton;
            items[EmbeddedDataReader.ReadInt32(16688)] = toolStripSeparator;
            items[EmbeddedDataReader.ReadInt32(16692)] = showOldLogsButton;
            items[EmbeddedDataReader.ReadInt32(16696)] = reloadButton;
            ConstantHolder75.Invoke(toolStripItems, items);
            ZinniaHolder.Invoke(toolStrip, new Point(EmbeddedDataReader.ReadInt32(16700), EmbeddedDataReader.ReadInt32(16704)));
            CaptionSetter.Invoke(toolStrip, EmbeddedStringReader.ReadString(27288));
            EnvelopeHolder2.Invoke(toolStrip, new Size(EmbeddedDataReader.ReadInt32(16708), EmbeddedDataReader.ReadInt32(16712)));
            StaticHolder080.Invoke(toolStrip, EmbeddedDataReader.ReadInt32(16716) != 0);
            ConstantHolder022.Invoke(toolStrip, EmbeddedDataReader.ReadInt32(16720));
            Holder116.Invoke(saveButton, SingletonHolder0603.Call());
            ServiceHolder009.Invoke(saveButton, ConstantHolder84.Call());
            ProbeAnchor.Invoke(saveButton, EmbeddedStringReader.ReadString(27307));
            ItemSizeSetter.Invoke(saveButton, new Size(EmbeddedDataReader.ReadInt32(16724), EmbeddedDataReader.ReadInt32(16728)));
            StateHolder39.Invoke(saveButton, EmbeddedStringReader.ReadString(27346));
            ClickBinder.Invoke(saveButton, new EventHandler(OnSaveClick));
            ProbeAnchor.Invoke(toolStripSeparator, EmbeddedStringReader.ReadString(27355));
            ItemSizeSetter.Invoke(toolStripSeparator, new Size(EmbeddedDataReader.ReadInt32(16732), EmbeddedDataReader.ReadInt32(16736)));
            Holder116.Invoke(showOldLogsButton, JayHolder.Call());
            ServiceHolder009.Invoke(showOldLogsButton, ConstantHolder84.Call());
            ProbeAnchor.Invoke(showOldLogsButton, EmbeddedStringReader.ReadString(46345));
            ItemSizeSetter.Invoke(showOldLogsButton, new Size(EmbeddedDataReader.ReadInt32(16740), EmbeddedDataReader.ReadInt32(16744)));
            StateHolder39.Invoke(showOldLogsButton, EmbeddedStringReader.ReadString(46384));
            ClickBinder.Invoke(showOldLogsButton, new EventHandler(OnShowOldLogsClick));
            Holder116.Invoke(reloadButton, ReloadImageProvider.Call());
            ServiceHolder009.Invoke(reloadButton, ConstantHolder84.Call());
            ProbeAnchor.Invoke(reloadButton, EmbeddedStringReader.ReadString(46411));
            ItemSizeSetter.Invoke(reloadButton, new Size(EmbeddedDataReader.ReadInt32(16748), EmbeddedDataReader.ReadInt32(16752)));
            StateHolder39.Invoke(reloadButton, EmbeddedStringReader.ReadString(46452));
            ClickBinder.Invoke(reloadButton, new EventHandler(OnReloadClick));
            FjordHolder.Call(this, new SizeF(EmbeddedDataReader.ReadSingle(16756), EmbeddedDataReader.ReadSingle(16760)));
            AutoScaleModeSetter.Call(this, (AutoScaleMode)EmbeddedDataReader.ReadInt32(16764));
            SingletonHolder0932.Call(this, new Size(EmbeddedDataReader.ReadInt32(16768), EmbeddedDataReader.ReadInt32(16772)));
            SingletonHolder08.Invoke(ControlsAccessor.Call(this), toolStripContainer);
            AnchorProvider.Call(this, (FormBorderStyle)EmbeddedDataReader.ReadInt32(16776));
            CaptionSetter.Call(this, EmbeddedStringReader.ReadString(46487));
            Quarry2.Call(this, (FormStartPosition)EmbeddedDataReader.ReadInt32(16780));
            InstanceHolder93.Invoke(this, EmbeddedStringReader.ReadString(46530));
            SentinelLocator.Call(this, new EventHandler(OnFormLoad));
            Isle2.Invoke(SharedHolder1292.Invoke(toolStripContainer), EmbeddedDataReader.ReadInt32(16784) != 0);
            SingletonHolder0662.Invoke(SharedHolder1292.Invoke(toolStripContainer));
            Isle2.Invoke(ProtectedSlotHolder006.Invoke(toolStripContainer), EmbeddedDataReader.ReadInt32(16788) != 0);
            SingletonHolder0662.Invoke(ProtectedSlotHolder006.Invoke(toolStripContainer));
            Isle2.Invoke(toolStripContainer, EmbeddedDataReader.ReadInt32(16792) != 0);
            SingletonHolder0662.Invoke(toolStripContainer);
            Isle2.Invoke(groupBox, EmbeddedDataReader.ReadInt32(16796) != 0);
            SingletonHolder0662.Invoke(groupBox);
            SharedHolder262.Invoke(daysUpDown);
            Isle2.Invoke(toolStrip, EmbeddedDataReader.ReadInt32(16800) != 0);
            SingletonHolder0662.Invoke(toolStrip);
            Isle2.Call(this, EmbeddedDataReader.ReadInt32(16804) != 0);
        }

        /// <summary>
        /// Sets a property of saveButton when the tracker reports unsaved edits.
        /// </summary>
        private void OnDirty(object source, EventArgs e)
        {
            SingletonHolder794.Invoke(saveButton, ConstantHolder1232.Call());
        }

        private void OnChanged(object source, EventArgs e)
        {
            // Resets the same property to the value taken from a freshly created button, which is
            // its default.
            SingletonHolder794.Invoke(saveButton, AmberHolder.Invoke(InstanceHolder1211.Call()));
        }
    }
}
