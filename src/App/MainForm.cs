/*
 * Sets up a Windows Forms main window whose content panel can host the Session control. The static
 * constructor fills shared fields from embedded strings and integers before any instance exists.
 * Each instance constructor then reads IsReadOnlyMode to choose the embedded values applied to
 * NewButton, PinButton and both separators. Toolbar button state follows whether Session is shown,
 * and RefreshResults ties the result group to the filter group.
 */
using System.Data;
using System.Windows.Forms;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    sealed partial class MainForm: Form
    {
        private static string ApplicationTitle;
        private static DataTable sourceTable;

        private static IIntegration integration;
        internal static readonly string ConfigFileName;

        private static readonly string DefaultFolder;

        /// <summary>
        /// Counts as shown only while it is also a child of contentPanel, and IsSessionReady casts
        /// it to Control.
        /// </summary>
        private IConnectionSettings Session;
        /// <summary>
        /// Set by the static constructor and read by each instance constructor when choosing
        /// between two embedded values.
        /// </summary>
        internal static bool IsReadOnlyMode;
        /// <summary>
        /// Shared by all instances, and each MainForm constructor replaces it with a new two-column
        /// table of strings.
        /// </summary>
        internal static DataTable ResultTable;
        /// <summary>
        /// Slots the static constructor does not assign stay null.
        /// </summary>
        internal static readonly string[] KnownElementNames;

        private System.ComponentModel.IContainer Components;
        private TableLayoutPanel MainLayout;
        private ToolStripContainer ToolbarContainer;
        private ToolTip HintToolTip;
        private MenuStrip MainMenu;
        private ToolStripMenuItem FileMenu;
        private ToolStripMenuItem EditMenu;
        private ToolStripMenuItem ViewMenu;
        private ToolStripMenuItem ToolsMenu;
        private ToolStripMenuItem HelpMenu;
        private BrandBanner2 MenuHandler;
        private ToolStripMenuItem ExitMenuItem;
        private ToolStripSeparator MenuSeparator;
        private GroupBox SearchGroup;
        private ToolStrip MainToolbar;
        private ToolStripButton RefreshButton;
        private ToolStripSeparator ToolbarSeparator;
        private ToolStripButton SaveButton;
        private ToolStripLabel statusLabel;
        private ToolStripComboBox PageComboBox;
        internal ToolStripMenuItem ListMenu;
        private Panel contentPanel;
        private Label TitleLabel;
        private ToolStripMenuItem PrintMenuItem;
        private GroupBox FilterGroup;
        private ToolStripContainer FilterContainer;
        private TableLayoutPanel FilterLayout;
        private GroupBox ResultGroup;
        private ToolStripContainer ResultContainer;
        private TextBox pathTextBox;
        private ToolStrip FilterToolbar;
        private ToolStripButton ApplyButton;
        private ToolStripButton ClearButton;
        private ToolStripButton ExportButton;
        private ToolStrip ResultToolbar;
        private ToolStripButton NewButton;
        private ToolStripButton DeleteButton;
        private ToolStripButton EditButton;
        internal ToolStripSeparator FirstSeparator;
        internal ToolStripButton PinButton;
        internal ToolStripSeparator SecondSeparator;
        private ToolStripTextBox ToolbarTextBox;
        private DataGridView ResultGrid;

        public MainForm()
        {
            InitializeComponent();
            HintToolTip = new ToolTip();

            TipTextBinder.Apply(HintToolTip, EmbeddedDataReader.ReadInt32(18724));
            TipDelayBinder.Apply(HintToolTip, EmbeddedDataReader.ReadInt32(18728));
            KnotAnchor.Apply(HintToolTip, EmbeddedDataReader.ReadInt32(18732) != 0);

            // Each of these four pairs hands one control one of two embedded values chosen by
            // IsReadOnlyMode, and a nonzero integer becomes true.
            if (!IsReadOnlyMode)
                StateHolder39.Apply(NewButton, EmbeddedStringReader.ReadString(27507));
            else
                StateHolder39.Apply(NewButton, EmbeddedStringReader.ReadString(51649));

            if (!IsReadOnlyMode)
                EnabledBinder.Apply(PinButton, EmbeddedDataReader.ReadInt32(18736) != 0);
            else
                EnabledBinder.Apply(PinButton, EmbeddedDataReader.ReadInt32(18740) != 0);

            if (!IsReadOnlyMode)
                EnabledBinder.Apply(FirstSeparator, EmbeddedDataReader.ReadInt32(18744) != 0);
            else
                EnabledBinder.Apply(FirstSeparator, EmbeddedDataReader.ReadInt32(18748) != 0);

            if (!IsReadOnlyMode)
                EnabledBinder.Apply(SecondSeparator, EmbeddedDataReader.ReadInt32(18752) != 0);
            else
                EnabledBinder.Apply(SecondSeparator, EmbeddedDataReader.ReadInt32(18756) != 0);

            ResultTable = new DataTable();
            ResultTable.Columns.Add(Messages.LookupKey10, typeof(string));
            ResultTable.Columns.Add(Messages.LookupKey11, typeof(string));
        }

        /// <summary>
        /// Whether a data source page is shown for editing.
        /// </summary>
        private bool IsSessionReady
        {
            // Session is tested first, so the cast and Contains never see null, and a Session not
            // yet added to contentPanel counts as not ready.
            get { return Session != null && contentPanel.Controls.Contains((Control)Session); }
        }

        /// <summary>
        /// Enables the save and test buttons of the data source page when a page is shown.
        /// </summary>
        private void UpdateControlState()
        {
            RefreshButton.Enabled = IsSessionReady;
            // The && order keeps EnableTestConnectionButton from being read when Session is null,
            // so SaveButton needs both a shown page and that flag.
            SaveButton.Enabled = IsSessionReady && Session.EnableTestConnectionButton;
        }

        /// <summary>
        /// Checks the data source menu items whose data sources the settings have turned off.
        /// </summary>
        private void RefreshRequirementMenus()
        {
            // Entries that are not menu items, such as separators, drop out at the as cast, and
            // disabled items keep their Checked state.
            foreach (ToolStripItem entry in ListMenu.DropDownItems)
            {
                ToolStripMenuItem item = entry as ToolStripMenuItem;
                if (item != null && item.Enabled)
                {
                    // Tag must hold an IntegrationExtensions.Requirements value for the unboxing
                    // cast, and the check mark mirrors whether the settings report that
                    // requirement.
                    item.Checked = Talnelia._360Sync.Platform.Program.Settings.HasRequirement((IntegrationExtensions.Requirements)item.Tag);
                }
            }
        }

        /// <summary>
        /// The command line group is usable only when configurations can be listed.
        /// </summary>
        private void RefreshResults()
        {
            // Copies the filter group's state rather than computing its own, so call this after
            // FilterGroup.Enabled changes.
            ResultGroup.Enabled = FilterGroup.Enabled;
            UpdateControlState();
        }

        /// <summary>
        /// Runs once before the first MainForm is built or a static member is used, so
        /// IsReadOnlyMode is set before an instance reads it.
        /// </summary>
        static MainForm()
        {
            ApplicationTitle = EmbeddedStringReader.ReadString(37181);
            sourceTable = StaticHolder015.Create();
            integration = Slot122.Value;
            ConfigFileName = EmbeddedStringReader.ReadString(51666);
            DefaultFolder = EmbeddedStringReader.ReadString(51707);
            IsReadOnlyMode = EmbeddedDataReader.ReadInt32(18760) != 0;

            // The length and both indices come from embedded integers, and an index outside that
            // length throws.
            string[] names = new string[EmbeddedDataReader.ReadInt32(18764)];
            names[EmbeddedDataReader.ReadInt32(18768)] = SingletonHolder0084.Apply(Sentinel054.FromGuid(ConfigFileSyncTypeHandle.GetTypeHandle()));
            names[EmbeddedDataReader.ReadInt32(18772)] = SingletonHolder0084.Apply(Sentinel054.FromGuid(ConfigPublishModelTypeHandle.GetTypeHandle()));
            KnownElementNames = names;
        }
    }
}
