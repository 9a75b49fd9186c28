/*
 * Edits one Windows Task Scheduler task through a form and writes it back. The constructor picks a
 * TaskFolder, then FindTask passes the matching task, or null, to LoadTask, which copies its first
 * weekly trigger and its account into the controls. The public properties read and write those
 * controls directly, so the controls are the only store of schedule state. The Save click goes to
 * CheckState, which acts only once the FormDirtyTracker built in the Load handler reports changes.
 * It then either deletes the task or has SaveTask register a rebuilt definition. Each step also
 * writes a text into TaskAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;

namespace App

{
    /// <summary>
    /// This class contains a Windows Form Dialog to get the metadata for creating or editing a scheduled task.
    /// </summary>
    internal sealed partial class TaskSchedulerDialog : Form

    {
        /// <summary>
        /// Built in the Load handler, not the constructor, so CheckState and OnDirtyChanged depend
        /// on Load having run first.
        /// </summary>
        private FormDirtyTracker dirtyTracker;
        /// <summary>
        /// OnDirtyChanged paints the save button in this color while the tracker reports changes.
        /// </summary>
        private Color userChangedValueFeedbackColor;
        private string taskNameProperty;
        private string taskSchedulerGroupProperty;
        /// <summary>
        /// Set in the constructor. Every later lookup, delete and register goes through it, and
        /// Dispose disposes its TaskService.
        /// </summary>
        private TaskFolder taskFolder;
        private string taskActionProperty;
        private IContainer components;
        private ToolStripContainer toolStripContainer;
        private GroupBox grpTaskScheduler;
        private ToolStrip toolStrip;
        private ToolStripButton btnSave;
        private TableLayoutPanel tableLayoutPanel;
        private GroupBox grpDaysOfWeek;
        private CheckedListBox chklstDaysOfWeek;
        private Panel pnlSettings;
        private CheckBox chkManuallyTask;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton btnHelp;
        private TextBox txtDescription;
        private Panel pnlAccount;
        private RadioButton rdbUser;
        private RadioButton rdbSystem;
        private GroupBox grpAccount;
        private TextBox txbTaskPassword;
        private Label lblTaskPassword;
        private TextBox txbTaskSchedulerIdentity;
        private Label lblTaskSchedulerIdentity;
        private Panel pnlSchedule;
        private CheckBox chkAutomaticExecution;
        private GroupBox grpExecution;
        private NumericUpDown numInterval;
        private NumericUpDown numDuration;
        private Label lblInterval;
        private Label lblDuration;
        private DateTimePicker dtpTaskStartDate;
        private Label lblStartDate;

        /// <summary>
        /// createFolder decides whether a missing group folder is created. throwOnError decides
        /// whether a failure while opening or loading is rethrown or only shown as an error
        /// message.
        /// </summary>
        public TaskSchedulerDialog(string taskName, string taskSchedulerGroup, ProcessSettings taskCommandToExecute, bool createFolder, bool throwOnError)
        {
            this.InitializeComponent();
            // The items are DayOfWeek names. DaysOfWeek parses them back with Enum.Parse and
            // SaveTask parses them as DaysOfTheWeek, so the texts must stay exact enum names.
            this.chklstDaysOfWeek.Items.AddRange(ServiceLocator.ListNames<DayOfWeek>().ToArray());
            this.TaskName = taskName;
            this.TaskSchedulerGroup = taskSchedulerGroup;
            this.TaskCommandToExecute = taskCommandToExecute;
            try
            {
                var service = new TaskService();
                // Null or empty group gives the root folder. An existing subfolder gives that
                // subfolder. Otherwise the folder is created when createFolder is set, else the
                // root is used. Example: group "Backup" absent and createFolder false gives the
                // root folder.
                this.taskFolder = string.IsNullOrEmpty(taskSchedulerGroup) ? service.RootFolder : service.RootFolder.SubFolders.Exists(taskSchedulerGroup) ? service.RootFolder.SubFolders[taskSchedulerGroup] : createFolder ? service.RootFolder.CreateFolder(taskSchedulerGroup) : service.RootFolder;
                this.LoadTask(this.FindTask(taskName));
            }
            catch (Exception ex)
            {
                // `throw;` keeps the original stack trace. On the other path the dialog still
                // opens with whatever state was set before the failure.
                if (throwOnError)
                {
                    throw;
                }

                MessageDialogs.ShowError(ex.Message, EmbeddedStringReader.ReadString(14260));
            }
        }

        private void LoadTask(Task task)
        {
            // The checkbox reflects whether a task was found, not the task's own Enabled setting.
            this.TaskEnabled = task != null;
            this.grpTaskScheduler.Enabled = this.TaskEnabled;
            // Set before the null return so a missing task still leaves the group in step with the
            // checkbox.
            this.grpExecution.Enabled = this.RepeatEnabled;
            if (task == null)
            {
                return;
            }

            var definition = task.Definition;
            // Only the first WeeklyTrigger is read; any other triggers are ignored here.
            var trigger = definition.Triggers.OfType<WeeklyTrigger>().FirstOrDefault();
            if (trigger != null)
            {
                this.StartTime = trigger.StartBoundary;
                // DayOfWeek d maps to flag bit 1 << d, matching DaysOfTheWeek (Sunday=1 …
                // Saturday=64). Example: a mask of 34 (2|32) checks Monday and Friday.
                this.DaysOfWeek = Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().Where(d => (trigger.DaysOfWeek & (DaysOfTheWeek)(1 << (int)d)) != 0);
                // Repetition counts as on only when the interval is positive.
                this.RepeatEnabled = trigger.Repetition.Interval > TimeSpan.Zero;
                if (this.RepeatEnabled)
                {
                    // Clamped into the control's range because NumericUpDown.Value throws outside
                    // Minimum..Maximum. Example: TotalMinutes above Maximum is stored as Maximum.
                    this.Duration = Math.Min(this.numDuration.Maximum, Math.Max(this.numDuration.Minimum, (decimal)trigger.Repetition.Duration.TotalMinutes));
                    this.RepeatInterval = Math.Min(this.numInterval.Maximum, Math.Max(this.numInterval.Minimum, (decimal)trigger.Repetition.Interval.TotalMinutes));
                }
            }

            // Applied again because RepeatEnabled may have changed inside the trigger block.
            this.grpExecution.Enabled = this.RepeatEnabled;
            // A user name is shown only for password logon. Null goes through the UserName setter,
            // which selects the other account mode and clears the password.
            this.UserName = definition.Principal.LogonType == TaskLogonType.Password ? definition.Principal.UserId : null;
        }

        private void SetTaskAction(string action)
        {
            this.TaskAction = action;
        }

        public Color UserChangedValueFeedbackColor
        {
            get { return this.userChangedValueFeedbackColor; }
            set { this.userChangedValueFeedbackColor = value; }
        }

        public string TaskName
        {
            get { return this.taskNameProperty; }
            private set { this.taskNameProperty = value; }
        }

        public string TaskSchedulerGroup
        {
            get { return this.taskSchedulerGroupProperty; }
            private set { this.taskSchedulerGroupProperty = value; }
        }


        /// <summary>
        /// Holds only the text of the latest step, since each step overwrites it.
        /// </summary>
        public string TaskAction
        {
            get { return this.taskActionProperty; }
            private set { this.taskActionProperty = value; }
        }

        /// <summary>
        /// Both tracker events go to the same handler, which recolors the save button from IsDirty.
        /// </summary>
        private void TaskSchedulerDialog_Load(object sender, System.EventArgs e)
        {
            this.dirtyTracker = new FormDirtyTracker(this);
            this.dirtyTracker.Dirty += this.OnDirtyChanged;
            this.dirtyTracker.Changed += this.OnDirtyChanged;
        }

        /// <summary>
        /// Does nothing unless there are changes. With chkManuallyTask unchecked it deletes the
        /// task; otherwise it saves. A failed save shows the error and returns before ClearDirty,
        /// so the button stays highlighted and the next click tries again.
        /// </summary>
        private void CheckState(object sender, EventArgs e)
        {
            if (!this.dirtyTracker.IsDirty)

            {
                return;
            }

            if (!this.chkManuallyTask.Checked)
            {
                // Called outside any try, so an exception from DeleteTask leaves this click
                // handler.
                this.ReportSaveError();
                MessageDialogs.ShowNotice(EmbeddedStringReader.ReadString(60380), EmbeddedStringReader.ReadString(15433));
            }

            else
            {
                try
                {
                    this.SaveTask();
                }
                catch (Exception ex)
                {
                    MessageDialogs.ShowError(ex.Message, EmbeddedStringReader.ReadString(14260));
                    return;
                }

                MessageDialogs.ShowNotice(EmbeddedStringReader.ReadString(60441), EmbeddedStringReader.ReadString(15433));
            }

            // Reached only after a delete or a successful save.
            this.dirtyTracker.ClearDirty();
        }


        /// <summary>
        /// Records the help button's text in TaskAction, then starts the embedded target with
        /// Process.Start.
        /// </summary>
        private void BrowseProcess(object sender, EventArgs e)
        {
            this.SetTaskAction(this.btnHelp.Text);
            Process.Start(EmbeddedStringReader.ReadString(60518));
        }

        private void ChecktaskManuallyTask_CheckedChanged(object sender, EventArgs e)
        {
            this.grpTaskScheduler.Enabled = this.chkManuallyTask.Checked;
        }

        private void ChekAutomaticExecution_CheckedChanged(object sender, EventArgs e)
        {
            this.grpExecution.Enabled = this.chkAutomaticExecution.Checked;
        }

        /// <summary>
        /// Removes the scheduled task of this dialog.
        /// </summary>
        public void ReportSaveError()
        {
            // Deletes the task named TaskName from taskFolder. The second argument comes from an
            // embedded flag.
            this.SetTaskAction(EmbeddedStringReader.ReadString(60543) + this.TaskName);
            this.taskFolder.DeleteTask(this.TaskName, EmbeddedDataReader.ReadInt32(37124) != 0);
        }

        /// <summary>
        /// Creates or updates the scheduled task from the values of the dialog.
        /// </summary>
        public void SaveTask()

        {
            // A missing command aborts before anything is built. When UseUserAccount is false,
            // both user name and password must be filled. The message is formatted with the texts
            // of three controls.
            if (this.TaskCommandToExecute == null)
            {
                throw new CustomException(EmbeddedStringReader.ReadString(60574));
            }

            if (!this.UseUserAccount)
            {
                if (string.IsNullOrEmpty(this.UserName) || string.IsNullOrEmpty(this.Password))
                {
                    throw new CustomException(
                        string.Format(
                            EmbeddedStringReader.ReadString(60645),
                            this.rdbUser.Text,
                            this.lblTaskSchedulerIdentity.Text,
                            this.lblTaskPassword.Text));
                }
            }

            // Reusing the found task's definition keeps the settings this method does not touch.
            // The definition from NewTask is used only when no task exists.
            Task existingTask = this.FindTask(this.TaskName);

            var message = EmbeddedStringReader.ReadString(60772);
            this.SetTaskAction(message);
            TaskDefinition definition = this.taskFolder.TaskService.NewTask();
            if (existingTask != null)
            {
                definition = existingTask.Definition;
            }

            this.SetTaskAction(message + EmbeddedStringReader.ReadString(60805));
            // Cleared so the definition holds exactly one action: the command's file, arguments
            // and working directory.
            definition.Actions.Clear();
            definition.Actions.Add(this.TaskCommandToExecute.FileName, this.TaskCommandToExecute.Arguments, this.TaskCommandToExecute.WorkingDirectory);

            this.SetTaskAction(message + EmbeddedStringReader.ReadString(60820));
            var trigger = new WeeklyTrigger((DaysOfTheWeek)EmbeddedDataReader.ReadInt32(37128), (short)EmbeddedDataReader.ReadInt32(37132));
            // Adds the values ParseEnumValue returns for each checked name. With distinct flag
            // bits and no duplicate items, the sum equals a bitwise OR. Example: Monday 2 plus
            // Friday 32 gives 34.
            trigger.DaysOfWeek = (DaysOfTheWeek)this.chklstDaysOfWeek.CheckedItems.Cast<string>().Sum(day => ServiceLocator.ParseEnumValue<DaysOfTheWeek, short>(day));
            var startTime = this.StartTime;
            // Rebuilds the start from the picker's short date, an embedded separator and its short
            // time, then parses it back. Both formatting and parsing use the current culture.
            trigger.StartBoundary = DateTime.Parse(startTime.Date.ToShortDateString() + EmbeddedStringReader.ReadString(3633) + this.StartTime.ToShortTimeString());
            // TimeSpan(hours, minutes, seconds). Minutes come from the control only when
            // repetition is on. decimal.ToInt32 truncates, so 15.7 becomes 15.
            trigger.Repetition.Duration = new TimeSpan(EmbeddedDataReader.ReadInt32(37136), this.RepeatEnabled ? decimal.ToInt32(this.Duration) : EmbeddedDataReader.ReadInt32(37140), EmbeddedDataReader.ReadInt32(37144));
            trigger.Repetition.Interval = new TimeSpan(EmbeddedDataReader.ReadInt32(37148), this.RepeatEnabled ? decimal.ToInt32(this.RepeatInterval) : EmbeddedDataReader.ReadInt32(37152), EmbeddedDataReader.ReadInt32(37156));
            // Existing triggers are dropped. The new one is added only if its day mask exceeds the
            // embedded threshold; otherwise the task is saved with no trigger.
            definition.Triggers.Clear();
            if ((short)trigger.DaysOfWeek > EmbeddedDataReader.ReadInt32(37160))
            {
                definition.Triggers.Add(trigger);
            }

            this.SetTaskAction(message + EmbeddedStringReader.ReadString(60835));
            definition.Settings.DisallowStartIfOnBatteries = EmbeddedDataReader.ReadInt32(37164) != 0;
            definition.Settings.StopIfGoingOnBatteries = EmbeddedDataReader.ReadInt32(37168) != 0;
            definition.Settings.MultipleInstances = (TaskInstancesPolicy)EmbeddedDataReader.ReadInt32(37172);
            // The task's enabled setting follows the checkbox that also decides delete versus save
            // in CheckState.
            definition.Settings.Enabled = this.TaskEnabled;

            // The defaults take logon type, user and password from embedded data and
            // CurrentName.Name. The form values replace them only when UseUserAccount is false.
            var logonType = (TaskLogonType)EmbeddedDataReader.ReadInt32(37176);
            string userName = CurrentName.Name;
            string password = CurrentName.Name;

            if (!this.UseUserAccount)
            {
                logonType = (TaskLogonType)EmbeddedDataReader.ReadInt32(37180);
                userName = this.UserName;
                password = this.Password;
            }

            this.SetTaskAction(EmbeddedStringReader.ReadString(60852) + this.TaskName);
            try
            {
                // Returns the registered task, reused below to set Enabled.
                existingTask = this.taskFolder.RegisterTaskDefinition(this.TaskName, definition, (TaskCreation)EmbeddedDataReader.ReadInt32(37184), userName, password, logonType, CurrentName.Name);
            }

            catch (Exception exc)
            {
                // Callers receive a plain Exception carrying the message and the current Windows
                // user name. The original exception is not attached.
                throw new Exception(exc.Message + string.Format(EmbeddedStringReader.ReadString(60889), Environment.UserName));
            }

            // Set after registration from an embedded flag, separately from Settings.Enabled.
            existingTask.Enabled = EmbeddedDataReader.ReadInt32(37188) != 0;
        }

        /// <summary>
        /// SaveTask throws while this is null.
        /// </summary>
        public ProcessSettings TaskCommandToExecute { get; set; }

        public bool TaskEnabled
        {
            get { return this.chkManuallyTask.Checked; }
            set { this.chkManuallyTask.Checked = value; }
        }

        public DateTime StartTime
        {
            get { return this.dtpTaskStartDate.Value; }
            set { this.dtpTaskStartDate.Value = value; }
        }

        /// <summary>
        /// Parsing is case-sensitive, and the list is returned read-only.
        /// </summary>
        public IEnumerable<DayOfWeek> DaysOfWeek
        {
            get
            {
                var dow = new List<DayOfWeek>();
                foreach (var item in this.chklstDaysOfWeek.CheckedItems.Cast<string>())
                {
                    dow.Add((DayOfWeek)Enum.Parse(typeof(DayOfWeek), item, false));
                }

                return dow.AsReadOnly();
            }

            set
            {
                // Checks each item whose text equals one of the given days and unchecks every
                // other item.
                for (var i = 0; i < this.chklstDaysOfWeek.Items.Count; ++i)
                {
                    this.chklstDaysOfWeek.SetItemChecked(i, value.Select(x => x.ToString()).Contains(this.chklstDaysOfWeek.Items[i].ToString()));
                }
            }
        }

        public bool RepeatEnabled
        {
            get { return this.chkAutomaticExecution.Checked; }
            set { this.chkAutomaticExecution.Checked = value; }
        }

        /// <summary>
        /// Values outside the control's Minimum..Maximum throw; LoadTask clamps before assigning.
        /// </summary>
        public decimal Duration
        {
            get
            {
                return this.numDuration.Value;
            }

            set
            {
                this.numDuration.Value = value;
            }
        }

        public decimal RepeatInterval
        {
            get
            {
                return this.numInterval.Value;
            }

            set
            {
                this.numInterval.Value = value;
            }
        }

        /// <summary>
        /// Reads rdbSystem. The setter checks one of two radio buttons that share pnlAccount, using
        /// an embedded flag.
        /// </summary>
        public bool UseUserAccount
        {
            get
            {
                return this.rdbSystem.Checked;
            }

            set
            {
                if (value)
                {
                    this.rdbSystem.Checked = EmbeddedDataReader.ReadInt32(37200) != 0;
                    return;
                }

                this.rdbUser.Checked = EmbeddedDataReader.ReadInt32(37204) != 0;
            }
        }

        public string UserName
        {
            get
            {
                return this.txbTaskSchedulerIdentity.Text;
            }

            set
            {
                // An empty or null name switches UseUserAccount on, stores an empty text and also
                // clears the password.
                this.UseUserAccount = string.IsNullOrEmpty(value);
                this.txbTaskSchedulerIdentity.Text = value ?? string.Empty;
                if (string.IsNullOrEmpty(value))
                {
                    this.Password = string.Empty;
                }
            }
        }

        public string Password
        {
            // The getter is private, so code outside this class can only set the password.
            private get
            {
                return this.txbTaskPassword.Text;
            }

            set
            {
                this.txbTaskPassword.Text = value;
            }
        }

        /// <summary>
        /// Like ReportSaveError, but takes the task name and reads a different embedded flag.
        /// </summary>
        private void DeleteTask(string taskName)
        {
            this.SetTaskAction(EmbeddedStringReader.ReadString(60543) + taskName);
            this.taskFolder.DeleteTask(taskName, EmbeddedDataReader.ReadInt32(37208) != 0);
        }

        private Task FindTask(string taskName)
        {
            this.SetTaskAction(EmbeddedStringReader.ReadString(61105) + taskName);
            // The comparison mode comes from embedded data. Returns the first match, or null when
            // no task has that name.
            return this.taskFolder.Tasks.FirstOrDefault(t => string.Equals(t.Name, taskName, (StringComparison)EmbeddedDataReader.ReadInt32(78296)));
        }

        private void OnDirtyChanged(object sender, EventArgs e)
        {
            // A new ToolStripButton supplies the default back color for the clean state.
            this.btnSave.BackColor = !this.dirtyTracker.IsDirty ? new ToolStripButton().BackColor : this.UserChangedValueFeedbackColor;
        }

        /// <summary>
        /// Looks only at direct subfolders of the root. The service is disposed by the using block.
        /// When the folder is missing, or an error is swallowed, it returns an array of embedded
        /// length whose elements are null.
        /// </summary>
        public static string[] GetTaskNames(string folderName, bool throwOnError = true)
        {
            try
            {
                using (var service = new TaskService())
                {
                    if (service.RootFolder.SubFolders.Exists(folderName))
                    {
                        return service.RootFolder.SubFolders[folderName].Tasks.Select(t => t.Name).ToArray();
                    }
                }
            }
            catch (Exception)
            {
                if (throwOnError)
                {
                    throw;
                }
            }

            return new string[EmbeddedDataReader.ReadInt32(37212)];
        }

        /// <summary>
        /// The folder's TaskService is disposed here because the constructor never disposes the
        /// service it creates.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                if (this.taskFolder != null)
                {
                    this.taskFolder.TaskService.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree, with every size, position, name and text read from
        /// EmbeddedDataReader and EmbeddedStringReader. Layout is suspended until the end, and
        /// BeginInit/EndInit on the two NumericUpDown controls let Minimum, Maximum and Value be
        /// set together. It also wires Save to CheckState, Help to BrowseProcess, Load to
        /// TaskSchedulerDialog_Load and the two checkbox handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TaskSchedulerDialog));
            this.toolStripContainer = new ToolStripContainer();
            this.chkManuallyTask = new CheckBox();
            this.grpTaskScheduler = new GroupBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.grpDaysOfWeek = new GroupBox();
            this.chklstDaysOfWeek = new CheckedListBox();
            this.pnlSettings = new Panel();
            this.pnlSchedule = new Panel();
            this.chkAutomaticExecution = new CheckBox();
            this.grpExecution = new GroupBox();
            this.numInterval = new NumericUpDown();
            this.numDuration = new NumericUpDown();
            this.lblInterval = new Label();
            this.lblDuration = new Label();
            this.dtpTaskStartDate = new DateTimePicker();
            this.lblStartDate = new Label();
            this.pnlAccount = new Panel();
            this.rdbUser = new RadioButton();
            this.rdbSystem = new RadioButton();
            this.grpAccount = new GroupBox();
            this.txbTaskPassword = new TextBox();
            this.lblTaskPassword = new Label();
            this.txbTaskSchedulerIdentity = new TextBox();
            this.lblTaskSchedulerIdentity = new Label();
            this.txtDescription = new TextBox();
            this.toolStrip = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.toolStripSeparator = new ToolStripSeparator();
            this.btnHelp = new ToolStripButton();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.grpTaskScheduler.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.grpDaysOfWeek.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlSchedule.SuspendLayout();
            this.grpExecution.SuspendLayout();
            ((ISupportInitialize)this.numInterval).BeginInit();
            ((ISupportInitialize)this.numDuration).BeginInit();
            this.pnlAccount.SuspendLayout();
            this.grpAccount.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();

            this.toolStripContainer.ContentPanel.Controls.Add(this.chkManuallyTask);
            this.toolStripContainer.ContentPanel.Controls.Add(this.grpTaskScheduler);
            this.toolStripContainer.ContentPanel.Padding = new Padding(EmbeddedDataReader.ReadInt32(37216));
            this.toolStripContainer.ContentPanel.Size = new Size(EmbeddedDataReader.ReadInt32(37220), EmbeddedDataReader.ReadInt32(37224));
            this.toolStripContainer.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(37228);
            this.toolStripContainer.Location = new Point(EmbeddedDataReader.ReadInt32(37232), EmbeddedDataReader.ReadInt32(37236));
            this.toolStripContainer.Name = EmbeddedStringReader.ReadString(44108);
            this.toolStripContainer.Size = new Size(EmbeddedDataReader.ReadInt32(37240), EmbeddedDataReader.ReadInt32(37244));
            this.toolStripContainer.TabIndex = EmbeddedDataReader.ReadInt32(37248);
            this.toolStripContainer.Text = EmbeddedStringReader.ReadString(44108);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);

            this.chkManuallyTask.AutoSize = EmbeddedDataReader.ReadInt32(37252) != 0;
            this.chkManuallyTask.Checked = EmbeddedDataReader.ReadInt32(37256) != 0;
            this.chkManuallyTask.CheckState = (CheckState)EmbeddedDataReader.ReadInt32(37260);
            this.chkManuallyTask.Location = new Point(EmbeddedDataReader.ReadInt32(37264), EmbeddedDataReader.ReadInt32(37268));
            this.chkManuallyTask.Name = EmbeddedStringReader.ReadString(61132);
            this.chkManuallyTask.Size = new Size(EmbeddedDataReader.ReadInt32(37272), EmbeddedDataReader.ReadInt32(37276));
            this.chkManuallyTask.TabIndex = EmbeddedDataReader.ReadInt32(37280);
            this.chkManuallyTask.Text = EmbeddedStringReader.ReadString(49728);
            this.chkManuallyTask.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(37284) != 0;
            this.chkManuallyTask.CheckedChanged += this.ChecktaskManuallyTask_CheckedChanged;

            this.grpTaskScheduler.Controls.Add(this.tableLayoutPanel);
            this.grpTaskScheduler.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(37288);
            this.grpTaskScheduler.Location = new Point(EmbeddedDataReader.ReadInt32(37292), EmbeddedDataReader.ReadInt32(37296));
            this.grpTaskScheduler.Name = EmbeddedStringReader.ReadString(61175);
            this.grpTaskScheduler.Padding = new Padding(EmbeddedDataReader.ReadInt32(37300));
            this.grpTaskScheduler.Size = new Size(EmbeddedDataReader.ReadInt32(37304), EmbeddedDataReader.ReadInt32(37308));
            this.grpTaskScheduler.TabIndex = EmbeddedDataReader.ReadInt32(37312);
            this.grpTaskScheduler.TabStop = EmbeddedDataReader.ReadInt32(37316) != 0;

            this.tableLayoutPanel.ColumnCount = EmbeddedDataReader.ReadInt32(37320);
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)EmbeddedDataReader.ReadInt32(37324), EmbeddedDataReader.ReadSingle(37328)));
            this.tableLayoutPanel.Controls.Add(this.grpDaysOfWeek, EmbeddedDataReader.ReadInt32(37332), EmbeddedDataReader.ReadInt32(37336));
            this.tableLayoutPanel.Controls.Add(this.pnlSettings, EmbeddedDataReader.ReadInt32(37340), EmbeddedDataReader.ReadInt32(37344));
            this.tableLayoutPanel.Controls.Add(this.txtDescription, EmbeddedDataReader.ReadInt32(37348), EmbeddedDataReader.ReadInt32(37352));
            this.tableLayoutPanel.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(37356);
            this.tableLayoutPanel.Location = new Point(EmbeddedDataReader.ReadInt32(37360), EmbeddedDataReader.ReadInt32(37364));
            this.tableLayoutPanel.Name = EmbeddedStringReader.ReadString(61208);
            this.tableLayoutPanel.RowCount = EmbeddedDataReader.ReadInt32(37368);
            this.tableLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(37372), EmbeddedDataReader.ReadSingle(37376)));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(37380), EmbeddedDataReader.ReadSingle(37384)));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle((SizeType)EmbeddedDataReader.ReadInt32(37388), EmbeddedDataReader.ReadSingle(37392)));
            this.tableLayoutPanel.Size = new Size(EmbeddedDataReader.ReadInt32(37396), EmbeddedDataReader.ReadInt32(37400));
            this.tableLayoutPanel.TabIndex = EmbeddedDataReader.ReadInt32(37404);

            this.grpDaysOfWeek.Controls.Add(this.chklstDaysOfWeek);
            this.grpDaysOfWeek.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(37408);
            this.grpDaysOfWeek.Location = new Point(EmbeddedDataReader.ReadInt32(37412), EmbeddedDataReader.ReadInt32(37416));
            this.grpDaysOfWeek.Name = EmbeddedStringReader.ReadString(61249);
            this.grpDaysOfWeek.Size = new Size(EmbeddedDataReader.ReadInt32(37420), EmbeddedDataReader.ReadInt32(37424));
            this.grpDaysOfWeek.TabIndex = EmbeddedDataReader.ReadInt32(37428);
            this.grpDaysOfWeek.TabStop = EmbeddedDataReader.ReadInt32(37432) != 0;
            this.grpDaysOfWeek.Text = EmbeddedStringReader.ReadString(61274);

            this.chklstDaysOfWeek.CheckOnClick = EmbeddedDataReader.ReadInt32(37436) != 0;
            this.chklstDaysOfWeek.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(37440);
            this.chklstDaysOfWeek.FormattingEnabled = EmbeddedDataReader.ReadInt32(37444) != 0;
            this.chklstDaysOfWeek.Location = new Point(EmbeddedDataReader.ReadInt32(37448), EmbeddedDataReader.ReadInt32(37452));
            this.chklstDaysOfWeek.MultiColumn = EmbeddedDataReader.ReadInt32(37456) != 0;
            this.chklstDaysOfWeek.Name = EmbeddedStringReader.ReadString(61297);
            this.chklstDaysOfWeek.Size = new Size(EmbeddedDataReader.ReadInt32(37460), EmbeddedDataReader.ReadInt32(37464));
            this.chklstDaysOfWeek.TabIndex = EmbeddedDataReader.ReadInt32(37468);

            this.pnlSettings.Controls.Add(this.pnlSchedule);
            this.pnlSettings.Controls.Add(this.pnlAccount);
            this.pnlSettings.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(37472);
            this.pnlSettings.Location = new Point(EmbeddedDataReader.ReadInt32(37476), EmbeddedDataReader.ReadInt32(37480));
            this.pnlSettings.Name = EmbeddedStringReader.ReadString(61334);
            this.pnlSettings.Size = new Size(EmbeddedDataReader.ReadInt32(37484), EmbeddedDataReader.ReadInt32(37488));
            this.pnlSettings.TabIndex = EmbeddedDataReader.ReadInt32(37492);

            this.pnlSchedule.Controls.Add(this.chkAutomaticExecution);
            this.pnlSchedule.Controls.Add(this.grpExecution);
            this.pnlSchedule.Controls.Add(this.dtpTaskStartDate);
            this.pnlSchedule.Controls.Add(this.lblStartDate);
            this.pnlSchedule.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(37496);
            this.pnlSchedule.Location = new Point(EmbeddedDataReader.ReadInt32(37500), EmbeddedDataReader.ReadInt32(37504));
            this.pnlSchedule.Name = EmbeddedStringReader.ReadString(61353);
            this.pnlSchedule.Size = new Size(EmbeddedDataReader.ReadInt32(37508), EmbeddedDataReader.ReadInt32(37512));
            this.pnlSchedule.TabIndex = EmbeddedDataReader.ReadInt32(37516);

            this.chkAutomaticExecution.AutoSize = EmbeddedDataReader.ReadInt32(37520) != 0;
            this.chkAutomaticExecution.Checked = EmbeddedDataReader.ReadInt32(37524) != 0;
            this.chkAutomaticExecution.CheckState = (CheckState)EmbeddedDataReader.ReadInt32(37528);
            this.chkAutomaticExecution.Location = new Point(EmbeddedDataReader.ReadInt32(37532), EmbeddedDataReader.ReadInt32(37536));
            this.chkAutomaticExecution.Name = EmbeddedStringReader.ReadString(61380);
            this.chkAutomaticExecution.Size = new Size(EmbeddedDataReader.ReadInt32(37540), EmbeddedDataReader.ReadInt32(37544));
            this.chkAutomaticExecution.TabIndex = EmbeddedDataReader.ReadInt32(37548);
            this.chkAutomaticExecution.Text = EmbeddedStringReader.ReadString(61409);
            this.chkAutomaticExecution.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(37552) != 0;
            this.chkAutomaticExecution.CheckedChanged += this.ChekAutomaticExecution_CheckedChanged;

            this.grpExecution.Controls.Add(this.numInterval);
            this.grpExecution.Controls.Add(this.numDuration);
            this.grpExecution.Controls.Add(this.lblInterval);
            this.grpExecution.Controls.Add(this.lblDuration);
            this.grpExecution.Location = new Point(EmbeddedDataReader.ReadInt32(37556), EmbeddedDataReader.ReadInt32(37560));
            this.grpExecution.Name = EmbeddedStringReader.ReadString(61452);
            this.grpExecution.Size = new Size(EmbeddedDataReader.ReadInt32(37564), EmbeddedDataReader.ReadInt32(37568));
            this.grpExecution.TabIndex = EmbeddedDataReader.ReadInt32(37572);
            this.grpExecution.TabStop = EmbeddedDataReader.ReadInt32(37576) != 0;

            this.numInterval.Location = new Point(EmbeddedDataReader.ReadInt32(37580), EmbeddedDataReader.ReadInt32(37584));
            int[] intervalMaximum = new int[EmbeddedDataReader.ReadInt32(37588)];
            intervalMaximum[EmbeddedDataReader.ReadInt32(37592)] = EmbeddedDataReader.ReadInt32(37596);
            this.numInterval.Maximum = new decimal(intervalMaximum);
            int[] intervalMinimum = new int[EmbeddedDataReader.ReadInt32(37600)];
            intervalMinimum[EmbeddedDataReader.ReadInt32(37604)] = EmbeddedDataReader.ReadInt32(37608);
            this.numInterval.Minimum = new decimal(intervalMinimum);
            this.numInterval.Name = EmbeddedStringReader.ReadString(61481);
            this.numInterval.Size = new Size(EmbeddedDataReader.ReadInt32(37612), EmbeddedDataReader.ReadInt32(37616));
            this.numInterval.TabIndex = EmbeddedDataReader.ReadInt32(37620);
            int[] intervalValue = new int[EmbeddedDataReader.ReadInt32(37624)];
            intervalValue[EmbeddedDataReader.ReadInt32(37628)] = EmbeddedDataReader.ReadInt32(37632);
            this.numInterval.Value = new decimal(intervalValue);

            this.numDuration.Location = new Point(EmbeddedDataReader.ReadInt32(37636), EmbeddedDataReader.ReadInt32(37640));
            int[] durationMaximum = new int[EmbeddedDataReader.ReadInt32(37644)];
            durationMaximum[EmbeddedDataReader.ReadInt32(37648)] = EmbeddedDataReader.ReadInt32(37652);
            this.numDuration.Maximum = new decimal(durationMaximum);
            int[] durationMinimum = new int[EmbeddedDataReader.ReadInt32(37656)];
            durationMinimum[EmbeddedDataReader.ReadInt32(37660)] = EmbeddedDataReader.ReadInt32(37664);
            this.numDuration.Minimum = new decimal(durationMinimum);
            this.numDuration.Name = EmbeddedStringReader.ReadString(61532);
            this.numDuration.Size = new Size(EmbeddedDataReader.ReadInt32(37668), EmbeddedDataReader.ReadInt32(37672));
            this.numDuration.TabIndex = EmbeddedDataReader.ReadInt32(37676);
            int[] durationValue = new int[EmbeddedDataReader.ReadInt32(37680)];
            durationValue[EmbeddedDataReader.ReadInt32(37684)] = EmbeddedDataReader.ReadInt32(37688);
            this.numDuration.Value = new decimal(durationValue);

            this.lblInterval.AutoSize = EmbeddedDataReader.ReadInt32(37692) != 0;
            this.lblInterval.Location = new Point(EmbeddedDataReader.ReadInt32(37696), EmbeddedDataReader.ReadInt32(37700));
            this.lblInterval.Name = EmbeddedStringReader.ReadString(61581);
            this.lblInterval.Size = new Size(EmbeddedDataReader.ReadInt32(37704), EmbeddedDataReader.ReadInt32(37708));
            this.lblInterval.TabIndex = EmbeddedDataReader.ReadInt32(37712);
            this.lblInterval.Text = EmbeddedStringReader.ReadString(61616);

            this.lblDuration.AutoSize = EmbeddedDataReader.ReadInt32(37716) != 0;
            this.lblDuration.Location = new Point(EmbeddedDataReader.ReadInt32(37720), EmbeddedDataReader.ReadInt32(37724));
            this.lblDuration.Name = EmbeddedStringReader.ReadString(61667);
            this.lblDuration.Size = new Size(EmbeddedDataReader.ReadInt32(37728), EmbeddedDataReader.ReadInt32(37732));
            this.lblDuration.TabIndex = EmbeddedDataReader.ReadInt32(37736);
            this.lblDuration.Text = EmbeddedStringReader.ReadString(61700);

            this.dtpTaskStartDate.Format = (DateTimePickerFormat)EmbeddedDataReader.ReadInt32(37740);
            this.dtpTaskStartDate.Location = new Point(EmbeddedDataReader.ReadInt32(37744), EmbeddedDataReader.ReadInt32(37748));
            this.dtpTaskStartDate.Name = EmbeddedStringReader.ReadString(61747);
            this.dtpTaskStartDate.ShowUpDown = EmbeddedDataReader.ReadInt32(37752) != 0;
            this.dtpTaskStartDate.Size = new Size(EmbeddedDataReader.ReadInt32(37756), EmbeddedDataReader.ReadInt32(37760));
            this.dtpTaskStartDate.TabIndex = EmbeddedDataReader.ReadInt32(37764);

            this.lblStartDate.AutoSize = EmbeddedDataReader.ReadInt32(37768) != 0;
            this.lblStartDate.Location = new Point(EmbeddedDataReader.ReadInt32(37772), EmbeddedDataReader.ReadInt32(37776));
            this.lblStartDate.Name = EmbeddedStringReader.ReadString(61794);
            this.lblStartDate.Size = new Size(EmbeddedDataReader.ReadInt32(37780), EmbeddedDataReader.ReadInt32(37784));
            this.lblStartDate.TabIndex = EmbeddedDataReader.ReadInt32(37788);
            this.lblStartDate.Text = EmbeddedStringReader.ReadString(61823);

            this.pnlAccount.Controls.Add(this.rdbUser);
            this.pnlAccount.Controls.Add(this.rdbSystem);
            this.pnlAccount.Controls.Add(this.grpAccount);
            this.pnlAccount.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(37792);
            this.pnlAccount.Location = new Point(EmbeddedDataReader.ReadInt32(37796), EmbeddedDataReader.ReadInt32(37800));
            this.pnlAccount.Name = EmbeddedStringReader.ReadString(61844);
            this.pnlAccount.Size = new Size(EmbeddedDataReader.ReadInt32(37804), EmbeddedDataReader.ReadInt32(37808));
            this.pnlAccount.TabIndex = EmbeddedDataReader.ReadInt32(37812);

            this.rdbUser.AutoSize = EmbeddedDataReader.ReadInt32(37816) != 0;
            this.rdbUser.Location = new Point(EmbeddedDataReader.ReadInt32(37820), EmbeddedDataReader.ReadInt32(37824));
            this.rdbUser.Name = EmbeddedStringReader.ReadString(61865);
            this.rdbUser.Size = new Size(EmbeddedDataReader.ReadInt32(37828), EmbeddedDataReader.ReadInt32(37832));
            this.rdbUser.TabIndex = EmbeddedDataReader.ReadInt32(37836);
            this.rdbUser.TabStop = EmbeddedDataReader.ReadInt32(37840) != 0;
            this.rdbUser.Text = EmbeddedStringReader.ReadString(61924);
            this.rdbUser.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(37844) != 0;

            this.rdbSystem.Location = new Point(EmbeddedDataReader.ReadInt32(37848), EmbeddedDataReader.ReadInt32(37852));
            this.rdbSystem.Name = EmbeddedStringReader.ReadString(61967);
            this.rdbSystem.Size = new Size(EmbeddedDataReader.ReadInt32(37856), EmbeddedDataReader.ReadInt32(37860));
            this.rdbSystem.TabIndex = EmbeddedDataReader.ReadInt32(37864);
            this.rdbSystem.TabStop = EmbeddedDataReader.ReadInt32(37868) != 0;
            this.rdbSystem.Text = EmbeddedStringReader.ReadString(62024);
            this.rdbSystem.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(37872) != 0;

            this.grpAccount.Controls.Add(this.txbTaskPassword);
            this.grpAccount.Controls.Add(this.lblTaskPassword);
            this.grpAccount.Controls.Add(this.txbTaskSchedulerIdentity);
            this.grpAccount.Controls.Add(this.lblTaskSchedulerIdentity);
            this.grpAccount.Location = new Point(EmbeddedDataReader.ReadInt32(37876), EmbeddedDataReader.ReadInt32(37880));
            this.grpAccount.Name = EmbeddedStringReader.ReadString(62085);
            this.grpAccount.Size = new Size(EmbeddedDataReader.ReadInt32(37884), EmbeddedDataReader.ReadInt32(37888));
            this.grpAccount.TabIndex = EmbeddedDataReader.ReadInt32(37892);
            this.grpAccount.TabStop = EmbeddedDataReader.ReadInt32(37896) != 0;

            this.txbTaskPassword.Location = new Point(EmbeddedDataReader.ReadInt32(37900), EmbeddedDataReader.ReadInt32(37904));
            this.txbTaskPassword.Name = EmbeddedStringReader.ReadString(62120);
            this.txbTaskPassword.Size = new Size(EmbeddedDataReader.ReadInt32(37908), EmbeddedDataReader.ReadInt32(37912));
            this.txbTaskPassword.TabIndex = EmbeddedDataReader.ReadInt32(37916);
            this.txbTaskPassword.UseSystemPasswordChar = EmbeddedDataReader.ReadInt32(37920) != 0;

            this.lblTaskPassword.AutoSize = EmbeddedDataReader.ReadInt32(37924) != 0;
            this.lblTaskPassword.Location = new Point(EmbeddedDataReader.ReadInt32(37928), EmbeddedDataReader.ReadInt32(37932));
            this.lblTaskPassword.Name = EmbeddedStringReader.ReadString(62161);
            this.lblTaskPassword.Size = new Size(EmbeddedDataReader.ReadInt32(37936), EmbeddedDataReader.ReadInt32(37940));
            this.lblTaskPassword.TabIndex = EmbeddedDataReader.ReadInt32(37944);
            this.lblTaskPassword.Text = EmbeddedStringReader.ReadString(37629);

            this.txbTaskSchedulerIdentity.Location = new Point(EmbeddedDataReader.ReadInt32(37948), EmbeddedDataReader.ReadInt32(37952));
            this.txbTaskSchedulerIdentity.Name = EmbeddedStringReader.ReadString(62198);
            this.txbTaskSchedulerIdentity.Size = new Size(EmbeddedDataReader.ReadInt32(37956), EmbeddedDataReader.ReadInt32(37960));
            this.txbTaskSchedulerIdentity.TabIndex = EmbeddedDataReader.ReadInt32(37964);

            this.lblTaskSchedulerIdentity.AutoSize = EmbeddedDataReader.ReadInt32(37968) != 0;
            this.lblTaskSchedulerIdentity.Location = new Point(EmbeddedDataReader.ReadInt32(37972), EmbeddedDataReader.ReadInt32(37976));
            this.lblTaskSchedulerIdentity.Name = EmbeddedStringReader.ReadString(62231);
            this.lblTaskSchedulerIdentity.Size = new Size(EmbeddedDataReader.ReadInt32(37980), EmbeddedDataReader.ReadInt32(37984));
            this.lblTaskSchedulerIdentity.TabIndex = EmbeddedDataReader.ReadInt32(37988);
            this.lblTaskSchedulerIdentity.Text = EmbeddedStringReader.ReadString(62260);

            this.txtDescription.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(37992);
            this.txtDescription.Font = new Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(37996), (FontStyle)EmbeddedDataReader.ReadInt32(38000), (GraphicsUnit)EmbeddedDataReader.ReadInt32(38004), (byte)EmbeddedDataReader.ReadInt32(38008));
            this.txtDescription.Location = new Point(EmbeddedDataReader.ReadInt32(38012), EmbeddedDataReader.ReadInt32(38016));
            this.txtDescription.Multiline = EmbeddedDataReader.ReadInt32(38020) != 0;
            this.txtDescription.Name = EmbeddedStringReader.ReadString(62269);
            this.txtDescription.ReadOnly = EmbeddedDataReader.ReadInt32(38024) != 0;
            this.txtDescription.ScrollBars = (ScrollBars)EmbeddedDataReader.ReadInt32(38028);
            this.txtDescription.Size = new Size(EmbeddedDataReader.ReadInt32(38032), EmbeddedDataReader.ReadInt32(38036));
            this.txtDescription.TabIndex = EmbeddedDataReader.ReadInt32(38040);
            this.txtDescription.Text = resources.GetString(EmbeddedStringReader.ReadString(62294));

            this.toolStrip.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(38044);
            ToolStripItem[] toolStripItems = new ToolStripItem[EmbeddedDataReader.ReadInt32(38048)];
            toolStripItems[EmbeddedDataReader.ReadInt32(38052)] = this.btnSave;
            toolStripItems[EmbeddedDataReader.ReadInt32(38056)] = this.toolStripSeparator;
            toolStripItems[EmbeddedDataReader.ReadInt32(38060)] = this.btnHelp;
            this.toolStrip.Items.AddRange(toolStripItems);
            this.toolStrip.Location = new Point(EmbeddedDataReader.ReadInt32(38064), EmbeddedDataReader.ReadInt32(38068));
            this.toolStrip.Name = EmbeddedStringReader.ReadString(62329);
            this.toolStrip.Size = new Size(EmbeddedDataReader.ReadInt32(38072), EmbeddedDataReader.ReadInt32(38076));
            this.toolStrip.Stretch = EmbeddedDataReader.ReadInt32(38080) != 0;
            this.toolStrip.TabIndex = EmbeddedDataReader.ReadInt32(38084);

            this.btnSave.Image = (Image)resources.GetObject(EmbeddedStringReader.ReadString(62350));
            this.btnSave.ImageTransparentColor = Color.Magenta;
            this.btnSave.Name = EmbeddedStringReader.ReadString(27307);
            this.btnSave.Size = new Size(EmbeddedDataReader.ReadInt32(38088), EmbeddedDataReader.ReadInt32(38092));
            this.btnSave.Text = EmbeddedStringReader.ReadString(27346);
            this.btnSave.Click += this.CheckState;

            this.toolStripSeparator.Name = EmbeddedStringReader.ReadString(27355);
            this.toolStripSeparator.Size = new Size(EmbeddedDataReader.ReadInt32(38096), EmbeddedDataReader.ReadInt32(38100));

            this.btnHelp.Image = (Image)resources.GetObject(EmbeddedStringReader.ReadString(62401));
            this.btnHelp.ImageTransparentColor = Color.Magenta;
            this.btnHelp.Name = EmbeddedStringReader.ReadString(62478);
            this.btnHelp.Size = new Size(EmbeddedDataReader.ReadInt32(38104), EmbeddedDataReader.ReadInt32(38108));
            this.btnHelp.Text = EmbeddedStringReader.ReadString(62543);
            this.btnHelp.Click += this.BrowseProcess;

            this.AutoScaleDimensions = new SizeF(EmbeddedDataReader.ReadSingle(38112), EmbeddedDataReader.ReadSingle(38116));
            this.AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(38120);
            this.ClientSize = new Size(EmbeddedDataReader.ReadInt32(38124), EmbeddedDataReader.ReadInt32(38128));
            this.Controls.Add(this.toolStripContainer);
            this.FormBorderStyle = (FormBorderStyle)EmbeddedDataReader.ReadInt32(38132);
            this.Name = EmbeddedStringReader.ReadString(62620);
            this.StartPosition = (FormStartPosition)EmbeddedDataReader.ReadInt32(38136);
            this.Text = EmbeddedStringReader.ReadString(62647);
            this.Load += this.TaskSchedulerDialog_Load;

            this.toolStripContainer.ContentPanel.ResumeLayout(EmbeddedDataReader.ReadInt32(38140) != 0);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(EmbeddedDataReader.ReadInt32(38144) != 0);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(EmbeddedDataReader.ReadInt32(38148) != 0);
            this.toolStripContainer.PerformLayout();
            this.grpTaskScheduler.ResumeLayout(EmbeddedDataReader.ReadInt32(38152) != 0);
            this.tableLayoutPanel.ResumeLayout(EmbeddedDataReader.ReadInt32(38156) != 0);
            this.tableLayoutPanel.PerformLayout();
            this.grpDaysOfWeek.ResumeLayout(EmbeddedDataReader.ReadInt32(38160) != 0);
            this.pnlSettings.ResumeLayout(EmbeddedDataReader.ReadInt32(38164) != 0);
            this.pnlSchedule.ResumeLayout(EmbeddedDataReader.ReadInt32(38168) != 0);
            this.pnlSchedule.PerformLayout();
            this.grpExecution.ResumeLayout(EmbeddedDataReader.ReadInt32(38172) != 0);
            this.grpExecution.PerformLayout();
            ((ISupportInitialize)this.numInterval).EndInit();
            ((ISupportInitialize)this.numDuration).EndInit();
            this.pnlAccount.ResumeLayout(EmbeddedDataReader.ReadInt32(38176) != 0);
            this.pnlAccount.PerformLayout();
            this.grpAccount.ResumeLayout(EmbeddedDataReader.ReadInt32(38180) != 0);
            this.grpAccount.PerformLayout();
            this.toolStrip.ResumeLayout(EmbeddedDataReader.ReadInt32(38184) != 0);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(38188) != 0);
        }
    }
}
