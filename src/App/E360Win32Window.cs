/*
 * A window with a progress bar and a status label whose state can be mirrored into a file at
 * OutputPath. ResetProgress sets up the bar and then calls UpdateProgress. UpdateProgress runs
 * SingletonHolder4.Invoke, writes the status line unless told to skip it, and passes large enough
 * delays to SingletonHolder0272.Invoke. WriteStatus and ReplaceLastEntry each give LinesWriter a
 * new array built on every call, and both do nothing while OutputPath is null. The static
 * LogRecord works on any path it is given, with no form instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    internal sealed partial class ProgressForm : Form
    {
        /// <summary>
        /// Exposed through OutputPath; while it is null, WriteStatus and ReplaceLastEntry write
        /// nothing.
        /// </summary>
        private string outputPath = null;

        private IContainer components = null;

        public Label StatusLabel = null;

        public ProgressBar ProgressIndicator = null;

        #region Event Handlers

        private void UpdateProgress(object sender, EventArgs e)
        {
            // Event form of UpdateProgress: the delay and the skip flag both come from embedded
            // data, and any nonzero value makes the flag true.
            UpdateProgress(EmbeddedDataReader.ReadInt32(71164), EmbeddedDataReader.ReadInt32(71168) != 0);
        }

        #endregion

        #region Accessors

        public string OutputPath => outputPath;

        #endregion

        #region Methods

        public void ResetProgress(int maximum = 100)
        {
            ServiceHolder057.Apply(ProgressIndicator, EmbeddedDataReader.ReadInt32(71172));

            Sentinel086.Apply(ProgressIndicator, maximum);

            ValueHolder003.Apply(ProgressIndicator, EmbeddedDataReader.ReadInt32(71176));

            OpenAnchor.Apply(ProgressIndicator, EmbeddedDataReader.ReadInt32(71180));

            // Finishes with UpdateProgress so the reset state goes through the same status path,
            // and the embedded flag decides whether WriteStatus runs.
            UpdateProgress(EmbeddedDataReader.ReadInt32(71184), EmbeddedDataReader.ReadInt32(71188) != 0);
        }

        public void UpdateProgress(int delay = 0, bool skipWrite = false)
        {
            SingletonHolder4.Invoke();

            if (!skipWrite)
            {
                WriteStatus();
            }

            // Only delays above the embedded threshold reach SingletonHolder0272.Invoke, so the
            // default of 0 skips it unless the threshold is below zero.
            if (delay > EmbeddedDataReader.ReadInt32(71192))
            {
                SingletonHolder0272.Invoke(delay);
            }
        }

        private void WriteStatus()
        {
            if (OutputPath != null)
            {
                var fileName = OutputPath;
                // The array length and the slot index both come from embedded data, and any slot
                // that is not assigned stays null.
                var contents = ArrayFactory.Create(EmbeddedDataReader.ReadInt32(71196));
                var index = EmbeddedDataReader.ReadInt32(71200);
                var format = EmbeddedStringReader.ReadString(266570);
                var now = InstanceHolder242.Invoke();
                var timeStamp = InstanceHolder084.Invoke(ref now);
                var value = ExposedAnchor.Apply(ProgressIndicator);
                // The line is built from the embedded format, the current time stamp, the bar
                // value converted to text, and the label's text, in that argument order.
                contents[index] = Slot6.Invoke(format, timeStamp, IntToStringConverter.Invoke(ref value), InstanceHolder019.Apply(StatusLabel));
                LinesWriter.Invoke(fileName, contents);
            }
        }

        public void ReplaceLastEntry(string message)
        {
            if (OutputPath != null)
            {
                var fileName = OutputPath;
                var contents = ArrayFactory.Create(EmbeddedDataReader.ReadInt32(71204));
                contents[EmbeddedDataReader.ReadInt32(71208)] = message;
                LinesWriter.Invoke(fileName, contents);
            }
        }

        public static ProgressForm Create(out string path)
        {
            // The same derived path is returned through the out parameter and also handed to the
            // constructor, so the caller and the form share one file location.
            path = Aurora.Invoke(TaskSlot132.Invoke(), EmbeddedStringReader.ReadString(266639));
            return new ProgressForm(path, EmbeddedDataReader.ReadInt32(71212) != 0);
        }

        public static void LogRecord(string path, string message, bool open, bool stamp = false)
        {
            // A null path ends the call at once, so the open step is skipped as well.
            if (path == null) { return; }

            if (stamp)
            {
                var format = EmbeddedStringReader.ReadString(266648);
                var user = SingletonHolder1176.Invoke();
                // A null message becomes empty inside stamped text; with stamp false it stays
                // null, and only the check below treats it as empty.
                var msg = message ?? "";
                var now = InstanceHolder242.Invoke();
                var timeStamp = InstanceHolder084.Invoke(ref now);
                message = Slot6.Invoke(format, user, msg, timeStamp);
            }
            if (TaskSlot090.Invoke(message ?? "", "") == true)
            {
                // Writing happens only when both the message check and the path check return true.
                if (SingletonHolder713.Invoke(path) == true)
                {
                    StateHolder76.Invoke(path, message);
                }
            }
            if (open == true)
            {
                // This runs whether or not anything was written above.
                var process = ProcessLauncher.Invoke(path);
            }
        }

        /// <summary>
        /// Creates both controls before setting them up and gives each the same five setters, with
        /// one extra for the label. It then adds the label and then the bar to the form's controls
        /// and sets form-level properties last; every value comes from embedded data.
        /// </summary>
        private void InitializeComponent()
        {
            ProgressIndicator = SocketHolder.Invoke();
            StatusLabel = LabelFactory.Invoke();

            ConstantHolder109.Invoke(this);

            ServiceHolder107.Apply(ProgressIndicator, (DockStyle)EmbeddedDataReader.ReadInt32(71216));
            ZinniaHolder.Apply(ProgressIndicator, new Point(EmbeddedDataReader.ReadInt32(71220), EmbeddedDataReader.ReadInt32(71224)));
            CaptionSetter.Apply(ProgressIndicator, EmbeddedStringReader.ReadString(266697));
            EnvelopeHolder2.Apply(ProgressIndicator, new Size(EmbeddedDataReader.ReadInt32(71228), EmbeddedDataReader.ReadInt32(71232)));
            ConstantHolder022.Apply(ProgressIndicator, EmbeddedDataReader.ReadInt32(71236));

            ServiceHolder107.Apply(StatusLabel, (DockStyle)EmbeddedDataReader.ReadInt32(71240));
            ZinniaHolder.Apply(StatusLabel, new Point(EmbeddedDataReader.ReadInt32(71244), EmbeddedDataReader.ReadInt32(71248)));
            CaptionSetter.Apply(StatusLabel, EmbeddedStringReader.ReadString(138403));
            EnvelopeHolder2.Apply(StatusLabel, new Size(EmbeddedDataReader.ReadInt32(71252), EmbeddedDataReader.ReadInt32(71256)));
            ConstantHolder022.Apply(StatusLabel, EmbeddedDataReader.ReadInt32(71260));
            InstanceHolder93.Apply(StatusLabel, EmbeddedStringReader.ReadString(138403));

            FjordHolder.Invoke(this, new SizeF(EmbeddedDataReader.ReadSingle(71264), EmbeddedDataReader.ReadSingle(71268)));
            AutoScaleModeSetter.Invoke(this, (AutoScaleMode)EmbeddedDataReader.ReadInt32(71272));
            SingletonHolder0932.Invoke(this, new Size(EmbeddedDataReader.ReadInt32(71276), EmbeddedDataReader.ReadInt32(71280)));
            SlotHolder025.Invoke(this, EmbeddedDataReader.ReadInt32(71284) != 0);

            SingletonHolder08.Apply(ControlsAccessor.Invoke(this), StatusLabel);
            SingletonHolder08.Apply(ControlsAccessor.Invoke(this), ProgressIndicator);

            AnchorProvider.Invoke(this, (FormBorderStyle)EmbeddedDataReader.ReadInt32(71288));
            CaptionSetter.Invoke(this, EmbeddedStringReader.ReadString(266720));
            ServiceHolder010.Invoke(this, new Padding(EmbeddedDataReader.ReadInt32(71292)));
            InstanceHolder1006.Invoke(this, EmbeddedDataReader.ReadInt32(71296) != 0);
            Quarry2.Invoke(this, (FormStartPosition)EmbeddedDataReader.ReadInt32(71300));
            Isle2.Invoke(this, EmbeddedDataReader.ReadInt32(71304) != 0);
        }

        #endregion
    }
}
