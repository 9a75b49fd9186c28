using System.Drawing;
using System.Windows.Forms;

namespace App
{
    sealed partial class MainForm
    {
        /// <summary>
        /// Creates the menus, toolbars, configuration grid and boxes of the main window and wires their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Components = new System.ComponentModel.Container();
            MainMenu = new MenuStrip();
            FileMenu = new ToolStripMenuItem();
            PrintMenuItem = new ToolStripMenuItem();
            MenuSeparator = new ToolStripSeparator();
            ExitMenuItem = new ToolStripMenuItem();
            ListMenu = new ToolStripMenuItem();
            EditMenu = new ToolStripMenuItem();
            ToolsMenu = new ToolStripMenuItem();
            ViewMenu = new ToolStripMenuItem();
            HelpMenu = new ToolStripMenuItem();
            ToolbarTextBox = new ToolStripTextBox();
            MenuHandler = new BrandBanner2();
            ToolbarContainer = new ToolStripContainer();
            MainLayout = new TableLayoutPanel();
            FilterGroup = new GroupBox();
            ResultContainer = new ToolStripContainer();
            ResultGrid = new DataGridView();
            ResultToolbar = new ToolStrip();
            NewButton = new ToolStripButton();
            EditButton = new ToolStripButton();
            DeleteButton = new ToolStripButton();
            FirstSeparator = new ToolStripSeparator();
            PinButton = new ToolStripButton();
            SecondSeparator = new ToolStripSeparator();
            ResultGroup = new GroupBox();
            FilterContainer = new ToolStripContainer();
            FilterLayout = new TableLayoutPanel();
            pathTextBox = new TextBox();
            FilterToolbar = new ToolStrip();
            ApplyButton = new ToolStripButton();
            ClearButton = new ToolStripButton();
            ExportButton = new ToolStripButton();
            SearchGroup = new GroupBox();
            contentPanel = new Panel();
            TitleLabel = new Label();
            MainToolbar = new ToolStrip();
            statusLabel = new ToolStripLabel();
            PageComboBox = new ToolStripComboBox();
            ToolbarSeparator = new ToolStripSeparator();
            RefreshButton = new ToolStripButton();
            SaveButton = new ToolStripButton();
            MainMenu.SuspendLayout();
            ToolbarContainer.ContentPanel.SuspendLayout();
            ToolbarContainer.SuspendLayout();
            MainLayout.SuspendLayout();
            FilterGroup.SuspendLayout();
            ResultContainer.ContentPanel.SuspendLayout();
            ResultContainer.TopToolStripPanel.SuspendLayout();
            ResultContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ResultGrid).BeginInit();
            ResultToolbar.SuspendLayout();
            ResultGroup.SuspendLayout();
            FilterContainer.ContentPanel.SuspendLayout();
            FilterContainer.TopToolStripPanel.SuspendLayout();
            FilterContainer.SuspendLayout();
            FilterLayout.SuspendLayout();
            FilterToolbar.SuspendLayout();
            SearchGroup.SuspendLayout();
            contentPanel.SuspendLayout();
            MainToolbar.SuspendLayout();
            SuspendLayout();
            //
            // MainMenu
            //
            MainMenu.Items.AddRange(new ToolStripItem[] { FileMenu, ListMenu, EditMenu, ToolsMenu, ViewMenu, HelpMenu, ToolbarTextBox });
            MainMenu.Location = new Point(0, 0);
            MainMenu.Name = "MainMenu";
            MainMenu.Size = new Size(984, 27);
            MainMenu.TabIndex = 0;
            //
            // FileMenu
            //
            FileMenu.DropDownItems.AddRange(new ToolStripItem[] { PrintMenuItem, MenuSeparator, ExitMenuItem });
            FileMenu.Name = "FileMenu";
            FileMenu.Text = "&File";
            //
            // PrintMenuItem
            //
            PrintMenuItem.Name = "PrintMenuItem";
            PrintMenuItem.Text = "&Integrations and Licences...";
            PrintMenuItem.Click += HandleRefreshClick;
            //
            // MenuSeparator
            //
            MenuSeparator.Name = "MenuSeparator";
            //
            // ExitMenuItem
            //
            ExitMenuItem.Name = "ExitMenuItem";
            ExitMenuItem.ShortcutKeys = Keys.Alt | Keys.F4;
            ExitMenuItem.Text = "E&xit";
            ExitMenuItem.Click += (sender, e) => Close();
            //
            // ListMenu
            //
            ListMenu.Name = "ListMenu";
            ListMenu.Text = "&Data Sources";
            //
            // EditMenu
            //
            EditMenu.Name = "EditMenu";
            EditMenu.Text = "&E-mail Settings...";
            EditMenu.Click += OnOptionsClick;
            //
            // ToolsMenu
            //
            ToolsMenu.Name = "ToolsMenu";
            ToolsMenu.Text = "&Log Clean-up...";
            ToolsMenu.Click += OnAboutClick;
            //
            // ViewMenu
            //
            ViewMenu.Name = "ViewMenu";
            ViewMenu.Text = "&Program Folder";
            ViewMenu.Click += OnOpenHelpClick;
            //
            // HelpMenu
            //
            HelpMenu.Name = "HelpMenu";
            HelpMenu.Text = "&About...";
            HelpMenu.Click += OnLogClick;
            //
            // ToolbarTextBox
            //
            ToolbarTextBox.Alignment = ToolStripItemAlignment.Right;
            ToolbarTextBox.BorderStyle = BorderStyle.None;
            ToolbarTextBox.Name = "ToolbarTextBox";
            ToolbarTextBox.ReadOnly = true;
            ToolbarTextBox.Size = new Size(100, 23);
            ToolbarTextBox.TextBoxTextAlign = HorizontalAlignment.Right;
            //
            // MenuHandler
            //
            MenuHandler.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            MenuHandler.Location = new Point(0, 27);
            MenuHandler.Name = "MenuHandler";
            MenuHandler.Size = new Size(984, 60);
            MenuHandler.TabIndex = 1;
            //
            // ToolbarContainer
            //
            ToolbarContainer.ContentPanel.Controls.Add(MainLayout);
            ToolbarContainer.ContentPanel.Size = new Size(984, 534);
            ToolbarContainer.Dock = DockStyle.Fill;
            ToolbarContainer.Location = new Point(0, 27);
            ToolbarContainer.Name = "ToolbarContainer";
            ToolbarContainer.Size = new Size(984, 534);
            ToolbarContainer.TabIndex = 2;
            //
            // MainLayout
            //
            MainLayout.ColumnCount = 2;
            MainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            MainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            MainLayout.Controls.Add(FilterGroup, 0, 0);
            MainLayout.Controls.Add(ResultGroup, 0, 1);
            MainLayout.Controls.Add(SearchGroup, 1, 0);
            MainLayout.Dock = DockStyle.Fill;
            MainLayout.Location = new Point(0, 0);
            MainLayout.Name = "MainLayout";
            MainLayout.Padding = new Padding(3);
            MainLayout.RowCount = 2;
            MainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            MainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 130F));
            MainLayout.SetRowSpan(SearchGroup, 2);
            MainLayout.Size = new Size(984, 534);
            MainLayout.TabIndex = 0;
            //
            // FilterGroup
            //
            FilterGroup.Controls.Add(ResultContainer);
            FilterGroup.Dock = DockStyle.Fill;
            FilterGroup.Name = "FilterGroup";
            FilterGroup.TabIndex = 0;
            FilterGroup.TabStop = false;
            FilterGroup.Text = "Sync Configurations";
            //
            // ResultContainer
            //
            ResultContainer.ContentPanel.Controls.Add(ResultGrid);
            ResultContainer.Dock = DockStyle.Fill;
            ResultContainer.Name = "ResultContainer";
            ResultContainer.TabIndex = 0;
            ResultContainer.TopToolStripPanel.Controls.Add(ResultToolbar);
            //
            // ResultGrid
            //
            ResultGrid.AllowUserToAddRows = false;
            ResultGrid.AllowUserToDeleteRows = false;
            ResultGrid.AllowUserToResizeRows = false;
            ResultGrid.BackgroundColor = SystemColors.Window;
            ResultGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ResultGrid.Dock = DockStyle.Fill;
            ResultGrid.MultiSelect = false;
            ResultGrid.Name = "ResultGrid";
            ResultGrid.ReadOnly = true;
            ResultGrid.RowHeadersVisible = false;
            ResultGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ResultGrid.TabIndex = 0;
            //
            // ResultToolbar
            //
            ResultToolbar.Dock = DockStyle.None;
            ResultToolbar.GripStyle = ToolStripGripStyle.Hidden;
            ResultToolbar.Items.AddRange(new ToolStripItem[] { NewButton, EditButton, DeleteButton, FirstSeparator, PinButton, SecondSeparator });
            ResultToolbar.Location = new Point(3, 0);
            ResultToolbar.Name = "ResultToolbar";
            ResultToolbar.TabIndex = 0;
            //
            // NewButton
            //
            NewButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            NewButton.Name = "NewButton";
            NewButton.Text = "New";
            NewButton.ToolTipText = "Create a new sync configuration for the integration";
            NewButton.Click += HandleConnectClick;
            //
            // EditButton
            //
            EditButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            EditButton.Name = "EditButton";
            EditButton.Text = "Edit";
            EditButton.ToolTipText = "Edit the selected configuration";
            EditButton.Click += StartSync;
            //
            // DeleteButton
            //
            DeleteButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            DeleteButton.Name = "DeleteButton";
            DeleteButton.Text = "Delete";
            DeleteButton.ToolTipText = "Delete the selected configuration";
            DeleteButton.Click += OpenConfigFile;
            //
            // FirstSeparator
            //
            FirstSeparator.Name = "FirstSeparator";
            //
            // PinButton
            //
            PinButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            PinButton.Name = "PinButton";
            PinButton.Text = "New Publish Model";
            PinButton.ToolTipText = "Create a new publish model configuration";
            PinButton.Click += HandleRequirementsClick;
            //
            // SecondSeparator
            //
            SecondSeparator.Name = "SecondSeparator";
            //
            // ResultGroup
            //
            ResultGroup.Controls.Add(FilterContainer);
            ResultGroup.Dock = DockStyle.Fill;
            ResultGroup.Name = "ResultGroup";
            ResultGroup.TabIndex = 1;
            ResultGroup.TabStop = false;
            ResultGroup.Text = "Command Line";
            //
            // FilterContainer
            //
            FilterContainer.ContentPanel.Controls.Add(FilterLayout);
            FilterContainer.Dock = DockStyle.Fill;
            FilterContainer.Name = "FilterContainer";
            FilterContainer.TabIndex = 0;
            FilterContainer.TopToolStripPanel.Controls.Add(FilterToolbar);
            //
            // FilterLayout
            //
            FilterLayout.ColumnCount = 1;
            FilterLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            FilterLayout.Controls.Add(pathTextBox, 0, 0);
            FilterLayout.Dock = DockStyle.Fill;
            FilterLayout.Name = "FilterLayout";
            FilterLayout.RowCount = 1;
            FilterLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            FilterLayout.TabIndex = 0;
            //
            // pathTextBox
            //
            pathTextBox.Dock = DockStyle.Fill;
            pathTextBox.Multiline = true;
            pathTextBox.Name = "pathTextBox";
            pathTextBox.ReadOnly = true;
            pathTextBox.ScrollBars = ScrollBars.Vertical;
            pathTextBox.TabIndex = 0;
            //
            // FilterToolbar
            //
            FilterToolbar.Dock = DockStyle.None;
            FilterToolbar.GripStyle = ToolStripGripStyle.Hidden;
            FilterToolbar.Items.AddRange(new ToolStripItem[] { ApplyButton, ClearButton, ExportButton });
            FilterToolbar.Location = new Point(3, 0);
            FilterToolbar.Name = "FilterToolbar";
            FilterToolbar.TabIndex = 0;
            //
            // ApplyButton
            //
            ApplyButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            ApplyButton.Name = "ApplyButton";
            ApplyButton.Text = "Copy";
            ApplyButton.ToolTipText = "Copy the command line to the clipboard";
            ApplyButton.Click += OpenSourceFolder;
            //
            // ClearButton
            //
            ClearButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            ClearButton.Name = "ClearButton";
            ClearButton.Text = "Desktop Shortcut";
            ClearButton.ToolTipText = "Create a desktop shortcut that runs the selected configuration";
            ClearButton.Click += CreateStartupShortcut;
            //
            // ExportButton
            //
            ExportButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            ExportButton.Name = "ExportButton";
            ExportButton.Text = "Schedule...";
            ExportButton.ToolTipText = "Schedule the selected configuration as a task";
            ExportButton.Click += OnExportClick;
            //
            // SearchGroup
            //
            SearchGroup.Controls.Add(contentPanel);
            SearchGroup.Controls.Add(MainToolbar);
            SearchGroup.Dock = DockStyle.Fill;
            SearchGroup.Name = "SearchGroup";
            SearchGroup.TabIndex = 2;
            SearchGroup.TabStop = false;
            SearchGroup.Text = "Data Source Connections";
            //
            // contentPanel
            //
            contentPanel.AutoScroll = true;
            contentPanel.Controls.Add(TitleLabel);
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Name = "contentPanel";
            contentPanel.TabIndex = 1;
            //
            // TitleLabel
            //
            TitleLabel.Dock = DockStyle.Fill;
            TitleLabel.Name = "TitleLabel";
            TitleLabel.TabIndex = 0;
            TitleLabel.Text = "Choose a data source in the \"{0}\" list above to edit its connection settings.";
            TitleLabel.TextAlign = ContentAlignment.MiddleCenter;
            //
            // MainToolbar
            //
            MainToolbar.GripStyle = ToolStripGripStyle.Hidden;
            MainToolbar.Items.AddRange(new ToolStripItem[] { statusLabel, PageComboBox, ToolbarSeparator, RefreshButton, SaveButton });
            MainToolbar.Name = "MainToolbar";
            MainToolbar.TabIndex = 0;
            //
            // statusLabel
            //
            statusLabel.Name = "statusLabel";
            statusLabel.Text = "Data Source";
            //
            // PageComboBox
            //
            PageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            PageComboBox.Name = "PageComboBox";
            PageComboBox.Size = new Size(200, 25);
            //
            // ToolbarSeparator
            //
            ToolbarSeparator.Name = "ToolbarSeparator";
            //
            // RefreshButton
            //
            RefreshButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            RefreshButton.Name = "RefreshButton";
            RefreshButton.Text = "Save";
            RefreshButton.ToolTipText = "Save the connection settings";
            RefreshButton.Click += OnRunClicked;
            //
            // SaveButton
            //
            SaveButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            SaveButton.Name = "SaveButton";
            SaveButton.Text = "Test Connection";
            SaveButton.ToolTipText = "Connect with the settings shown";
            SaveButton.Click += StartSyncAsync;
            //
            // MainForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(984, 561);
            Controls.Add(MenuHandler);
            Controls.Add(ToolbarContainer);
            Controls.Add(MainMenu);
            KeyPreview = true;
            MainMenuStrip = MainMenu;
            MinimumSize = new Size(800, 500);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Load += OnFormLoad;
            KeyDown += HandleKeyDown;
            MainToolbar.ResumeLayout(false);
            MainToolbar.PerformLayout();
            contentPanel.ResumeLayout(false);
            SearchGroup.ResumeLayout(false);
            SearchGroup.PerformLayout();
            FilterToolbar.ResumeLayout(false);
            FilterToolbar.PerformLayout();
            FilterLayout.ResumeLayout(false);
            FilterLayout.PerformLayout();
            FilterContainer.TopToolStripPanel.ResumeLayout(false);
            FilterContainer.TopToolStripPanel.PerformLayout();
            FilterContainer.ContentPanel.ResumeLayout(false);
            FilterContainer.ResumeLayout(false);
            FilterContainer.PerformLayout();
            ResultGroup.ResumeLayout(false);
            ResultToolbar.ResumeLayout(false);
            ResultToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ResultGrid).EndInit();
            ResultContainer.TopToolStripPanel.ResumeLayout(false);
            ResultContainer.TopToolStripPanel.PerformLayout();
            ResultContainer.ContentPanel.ResumeLayout(false);
            ResultContainer.ResumeLayout(false);
            ResultContainer.PerformLayout();
            FilterGroup.ResumeLayout(false);
            MainLayout.ResumeLayout(false);
            ToolbarContainer.ContentPanel.ResumeLayout(false);
            ToolbarContainer.ResumeLayout(false);
            ToolbarContainer.PerformLayout();
            MainMenu.ResumeLayout(false);
            MainMenu.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
