/*
 * A WinForms user control that lets the user pick a company, then a project or a root entry under
 * it, then a remote folder, and exposes the result through ProjectId, FolderId and AdditionalData.
 * On load, the refresh handler fills projectComboBox with companies from ApiClient2. Changing the
 * company reloads parentComboBox with that company's projects. Changing that selection sets
 * FolderType and projectId, and GetFolderName supplies the path text. The browse button opens
 * FolderBrowserForm2 with the current project, type and folder and copies its choice back.
 * AdditionalData packs FolderType and the two behavior fields into one string and unpacks it
 * again, and the radio buttons keep those fields in step.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Talnelia._360Sync.Platform.Extension;

    internal sealed partial class FolderPickerControl : UserControl, IProjectConnection
    {
        /// <summary>
        /// The radio button handlers and the AdditionalData setter assign these two fields, and the
        /// AdditionalData getter writes them out as integers.
        /// </summary>
        private FolderBrowserForm2.DownloadBehavior _downloadBehavior;
        private FolderBrowserForm2.UploadBehavior _uploadBehavior;
        private ApiClient2 apiClient;
        private Dictionary<long, string> companies;
        private Dictionary<long, string> projects;
        private IIntegrationExtension endPoint;
        /// <summary>
        /// Null until a numeric value is parsed. When the root entry is picked it holds a company
        /// id, otherwise a project id, so how it is read depends on FolderType.
        /// </summary>
        private long? projectId;
        private string folderId;
        private IContainer components;
        private GroupBox groupBox;
        private Label folderLabel;
        private Button browseButton;
        internal ComboBox parentComboBox;
        internal TextBox pathTextBox;
        private Label pathLabel;
        private Label refreshLabel;
        internal ComboBox projectComboBox;
        private Label companyLabel;
        private Panel downloadPanel;
        private RadioButton secondDownloadRadioButton;
        private RadioButton firstDownloadRadioButton;
        private Panel uploadPanel;
        private RadioButton secondUploadRadioButton;
        private RadioButton firstUploadRadioButton;

        public FolderPickerControl(ApiClient2 connection)
        {
            InitializeComponent();
            _connection = connection;
        }

        /// <summary>
        /// This name and id form an extra entry appended to every project list, and the two
        /// selection handlers check for its id.
        /// </summary>
        private string RootFolderName => EmbeddedStringReader.ReadString(15355);
        private long RootFolderId => EmbeddedDataReader.ReadInt32(3700);

        private FolderBrowserForm2.ProcoreFolderType FolderType { get; set; }

        private ApiClient2 _connection
        {
            get => apiClient;
            set => apiClient = value;
        }

        private Dictionary<long, string> _companyCache
        {
            get => companies;
            set => companies = value;
        }

        private Dictionary<long, string> _projectCache
        {
            get => projects;
            set => projects = value;
        }

        /// <summary>
        /// Passing a null sender makes RefreshLabel_Click skip the cache reset that a real click
        /// performs.
        /// </summary>
        private void FolderPickerControl_Load(object sender, EventArgs e)
        {
            RefreshLabel_Click(null, null);
        }

        private void ParentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            object selectedValue = parentComboBox.SelectedValue;
            // Ignores the event whenever the selected value is not a boxed long, including when
            // nothing is selected.
            if (!(selectedValue is long selectedId))
            {
                return;
            }

            // Picking the root entry makes the selected company the target, found by matching the
            // company combo's display text, and leaves the path box unchanged.
            if (selectedId == RootFolderId)
            {
                FolderType = (FolderBrowserForm2.ProcoreFolderType)EmbeddedDataReader.ReadInt32(3704);
                // First throws InvalidOperationException if no cached company has the selected
                // company's name.
                KeyValuePair<long, string> company = _companyCache.First(IsSelectedCompany);
                long companyId = company.Key;
                SetProjectId(companyId.ToString());
                return;
            }

            // For a real project, the path box is refilled from GetFolderName; an empty or null
            // result also clears FolderId.
            FolderType = (FolderBrowserForm2.ProcoreFolderType)EmbeddedDataReader.ReadInt32(3708);
            SetProjectId(selectedId.ToString());
            pathTextBox.Text = GetFolderName();
            if (string.IsNullOrEmpty(pathTextBox.Text))
            {
                FolderId = "";
            }
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Lets the wait cursor paint before the dialog constructor runs.
            Application.DoEvents();
            long currentId;
            // A non-numeric FolderId, including null or empty, gives a null start folder; "123"
            // gives 123.
            long? currentFolderId = long.TryParse(FolderId, out currentId) ? new long?(currentId) : null;
            FolderBrowserForm2 folderBrowser = new FolderBrowserForm2(_connection, GetProjectIdValue(), FolderType, currentFolderId);
            try
            {
                Cursor = Cursors.Default;
                folderBrowser.statusLabel.Text = string.Format(EmbeddedStringReader.ReadString(13066), groupBox.Text);
                // Only a dialog result equal to a value read from EmbeddedDataReader copies back
                // the folder name and id; any other result keeps the current path and FolderId.
                if ((int)folderBrowser.ShowDialog(this) == EmbeddedDataReader.ReadInt32(3712))
                {
                    pathTextBox.Text = folderBrowser.SelectedFolderName;
                    long selectedFolderId = folderBrowser.SelectedFolderId;
                    FolderId = selectedFolderId.ToString();
                }
            }
            finally
            {
                if (folderBrowser != null)
                {
                    folderBrowser.Dispose();
                }
            }
        }

        private void RefreshLabel_Click(object sender, EventArgs e)
        {
            // A real click (non-null sender) first swaps in an empty company cache; the Load call
            // skips this.
            if (sender != null)
            {
                _companyCache = new Dictionary<long, string>();
            }

            _projectCache = IdNameMap.Current;
            parentComboBox.DataSource = ServiceHolder018.Payload;
            // Companies are sorted by name and then filtered. Active ones stay when their id,
            // compared as unsigned, exceeds a value read from EmbeddedDataReader, so an id of -1
            // compares as 18446744073709551615 and stays. Inactive ones all stay or all go on one
            // read flag. ToDictionary throws on a duplicate id.
            _companyCache = _connection.GetCompanyList()
                .OrderBy(company => company.name)
                .Where(company => company.is_active
                    ? (ulong)company.id > (ulong)(long)EmbeddedDataReader.ReadInt32(75356)
                    : EmbeddedDataReader.ReadInt32(75360) != 0)
                .ToDictionary(company => company.id, company => company.name);
            // Display and value members are set before DataSource so the binding uses them.
            projectComboBox.DisplayMember = EmbeddedStringReader.ReadString(288);
            projectComboBox.ValueMember = EmbeddedStringReader.ReadString(281);
            // With no companies the user gets a notice and the company combo keeps its previous
            // data source.
            if (_companyCache.Count == 0)
            {
                MessageDialogs.ShowNotice(EmbeddedStringReader.ReadString(15388), EmbeddedStringReader.ReadString(15433));
                return;
            }

            // The BindingSource exposes dictionary entries, so each item is a KeyValuePair<long,
            // string>, which the casts here and in IsSelectedCompany rely on.
            BindingSource companies = new BindingSource(_companyCache, CurrentName.Name);
            // Chooses the company to preselect. For Documents it is the company whose id equals
            // projectId. Otherwise it is the first company whose folder items include projectId,
            // which costs one GetFolderItems call per company until a match. FindIndex yields -1
            // when none matches.
            companies.Position = _companyCache.Keys.ToList().FindIndex(company => FolderType == FolderBrowserForm2.ProcoreFolderType.Documents ? company == projectId : projectId.HasValue && _connection.GetFolderItems(company).Any(project => project.Id == projectId));
            // Binding selects an item, which raises SelectedIndexChanged and so runs
            // ProjectComboBox_SelectedIndexChanged for that company.
            projectComboBox.DataSource = companies;
            ComboBox comboBox = projectComboBox;
            KeyValuePair<long, string> selected = (KeyValuePair<long, string>)projectComboBox.SelectedItem;
            comboBox.Text = selected.Value;
        }

        private void ProjectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Detaches the project combo from the old list before the cache is rebuilt for the
            // newly selected company.
            parentComboBox.DataSource = ServiceHolder018.Payload;
            _projectCache = new Dictionary<long, string>();
            long companyId = GetSelectedCompanyId();
            // Keeps only active projects, ordered by name and keyed by id.
            _projectCache = _connection.GetFolderItems(companyId)
                .Where(project => project.IsActive)
                .OrderBy(project => project.Name)
                .ToDictionary(project => project.Id, project => project.Name);
            // Add throws ArgumentException if a fetched project already uses RootFolderId.
            _projectCache.Add(RootFolderId, RootFolderName);
            parentComboBox.DisplayMember = EmbeddedStringReader.ReadString(288);
            parentComboBox.ValueMember = EmbeddedStringReader.ReadString(281);
            BindingSource projects = new BindingSource(_projectCache, CurrentName.Name);
            // In Documents mode with projectId equal to this company's id, the root entry is
            // preselected; otherwise the entry with projectId's id, where null means 0. Example:
            // Documents, company 42, projectId 42 selects the root entry. IndexOf yields -1 when
            // absent.
            projects.Position = _projectCache.Keys.ToList().IndexOf(FolderType == FolderBrowserForm2.ProcoreFolderType.Documents && projectId == companyId ? RootFolderId : projectId.GetValueOrDefault());
            parentComboBox.DataSource = projects;
        }

        public void SetPanelsEnabled(bool enabled)
        {
            downloadPanel.Visible = enabled;
            // downloadPanel follows the argument, while uploadPanel's visibility comes from a
            // value read from EmbeddedDataReader.
            uploadPanel.Visible = EmbeddedDataReader.ReadInt32(3716) != 0;
        }

        public IIntegrationExtension EndPoint
        {
            get => endPoint;
            set => endPoint = value;
        }

        /// <summary>
        /// Returns null when no id is set, otherwise the id as decimal text; the setter parses
        /// through SetProjectId.
        /// </summary>
        public string ProjectId
        {
            get
            {
                if (!projectId.HasValue)
                {
                    return null;
                }

                long value = projectId.GetValueOrDefault();
                return value.ToString();
            }
            set => SetProjectId(value);
        }

        private void SetProjectId(string value)
        {
            long id;
            // Any unparsable string, null included, clears projectId instead of throwing.
            projectId = long.TryParse(value, out id) ? new long?(id) : null;
        }

        public string FolderId
        {
            get => folderId;
            set => folderId = value;
        }

        public string AdditionalData
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                // Three segments: the FolderType name between two fixed strings, then the download
                // and upload behaviors as integers placed into format strings.
                stringBuilder.Append(string.Concat(EmbeddedStringReader.ReadString(15446), FolderType.ToString(), EmbeddedStringReader.ReadString(15469)));
                stringBuilder.Append(string.Format(EmbeddedStringReader.ReadString(15472), (object)(int)_downloadBehavior));
                stringBuilder.Append(string.Format(EmbeddedStringReader.ReadString(15515), (object)(int)_uploadBehavior));
                return stringBuilder.ToString();
            }
            set
            {
                // The value is split on a separator array sized and filled from
                // EmbeddedDataReader, and empty parts are dropped.
                char[] separators = new char[EmbeddedDataReader.ReadInt32(3724)];
                separators[EmbeddedDataReader.ReadInt32(3728)] = (char)EmbeddedDataReader.ReadInt32(3732);
                List<string> parts = value.Split(separators).ToList();
                parts.RemoveAll(string.IsNullOrEmpty);
                // With few parts, the whole value is read as a FolderType name and the download
                // behavior is reset, while the upload behavior is kept.
                if (parts.Count <= EmbeddedDataReader.ReadInt32(3736))
                {
                    FolderType = ServiceLocator.Resolve<FolderBrowserForm2.ProcoreFolderType>(value);
                    _downloadBehavior = (FolderBrowserForm2.DownloadBehavior)EmbeddedDataReader.ReadInt32(3740);
                }
                else
                {
                    // Otherwise each part is split into a key and a value by two separator sets.
                    // ToDictionary throws on a repeated key, and each lookup below throws
                    // KeyNotFoundException if its key is missing.
                    Dictionary<string, string> settings = parts.SelectMany(part =>
                    {
                        Dictionary<string, string> pair = new Dictionary<string, string>();
                        char[] keySeparators = new char[EmbeddedDataReader.ReadInt32(75364)];
                        keySeparators[EmbeddedDataReader.ReadInt32(75368)] = (char)EmbeddedDataReader.ReadInt32(75372);
                        string key = part.Split(keySeparators)[EmbeddedDataReader.ReadInt32(75376)];
                        char[] valueSeparators = new char[EmbeddedDataReader.ReadInt32(75380)];
                        valueSeparators[EmbeddedDataReader.ReadInt32(75384)] = (char)EmbeddedDataReader.ReadInt32(75388);
                        pair.Add(key, part.Split(valueSeparators)[EmbeddedDataReader.ReadInt32(75392)]);
                        return pair;
                    }).ToDictionary(pair => pair.Key, pair => pair.Value);
                    FolderType = ServiceLocator.Resolve<FolderBrowserForm2.ProcoreFolderType>(settings[EmbeddedStringReader.ReadString(12861)]);
                    _downloadBehavior = (FolderBrowserForm2.DownloadBehavior)int.Parse(settings[EmbeddedStringReader.ReadString(12911)]);
                    _uploadBehavior = (FolderBrowserForm2.UploadBehavior)int.Parse(settings[EmbeddedStringReader.ReadString(12882)]);
                }

                // Setting Checked raises CheckedChanged whenever the state changes, and those
                // handlers reassign the behavior fields.
                firstDownloadRadioButton.Checked = (int)_downloadBehavior == EmbeddedDataReader.ReadInt32(3744);
                secondDownloadRadioButton.Checked = (firstDownloadRadioButton.Checked ? 1 : 0) == EmbeddedDataReader.ReadInt32(3748);
                firstUploadRadioButton.Checked = (int)_uploadBehavior == EmbeddedDataReader.ReadInt32(3752);
                secondUploadRadioButton.Checked = (firstUploadRadioButton.Checked ? 1 : 0) == EmbeddedDataReader.ReadInt32(3756);
            }
        }

        public string GetProjectName()
        {
            FolderBrowserForm2.ProcoreFolderType folderType = FolderType;
            // Documents asks GetFile for the item's name, and one other type read from
            // EmbeddedDataReader asks GetFolderContents. Every other type returns null. Both calls
            // need projectId set.
            if (folderType != FolderBrowserForm2.ProcoreFolderType.Documents)
            {
                if ((int)folderType == EmbeddedDataReader.ReadInt32(3760))
                {
                    return _connection.GetFolderContents(GetProjectIdValue(), EmbeddedDataReader.ReadInt32(3764) != 0, EmbeddedDataReader.ReadInt32(3768) != 0).name;
                }
            }
            else
            {
                return _connection.GetFile(GetProjectIdValue(), EmbeddedDataReader.ReadInt32(3772) != 0, EmbeddedDataReader.ReadInt32(3776) != 0).name;
            }

            return null;
        }

        public string GetFolderName()
        {
            // An empty FolderId returns null without any remote call.
            if (string.IsNullOrEmpty(FolderId))
            {
                return null;
            }

            ApiClient2 connection = _connection;
            long userId = _connection.GetUser().Id;
            // Builds a connection for the current user, lets EndPoint synchronize the current
            // project and folder with AdditionalData, then reads the folder's text back. EndPoint
            // must be assigned beforehand.
            IntegrationConnection integrationConnection = new IntegrationConnection(connection, userId.ToString());
            IIntegrationExtension extension = EndPoint;
            IntegrationConnection[] connections = new IntegrationConnection[EmbeddedDataReader.ReadInt32(3780)];
            connections[EmbeddedDataReader.ReadInt32(3784)] = integrationConnection;
            IIntegrationConnection[] integrationConnections = connections;
            extension.SynchronizeItems(integrationConnections, ProjectId, FolderId, AdditionalData, EmbeddedDataReader.ReadInt32(3788) != 0, NameListHolder20.Items);
            return EndPoint.ReadText(FolderId);
        }

        public bool ValidateReferences(MappingDialog mappingDialog, FileSyncForm fileSyncForm)
        {
            return EmbeddedDataReader.ReadInt32(3792) != 0;
        }

        public bool TryGetCredential(out string message)
        {
            // message is always empty; the result is a fixed flag read from EmbeddedDataReader.
            message = "";
            return EmbeddedDataReader.ReadInt32(3796) != 0;
        }

        private long GetSelectedCompanyId()
        {
            // The cast throws if the company combo has no selected long value.
            return (long)projectComboBox.SelectedValue;
        }

        private long GetProjectIdValue()
        {
            // long.Parse throws when ProjectId is null or non-numeric, so a project or company
            // must be chosen first.
            return long.Parse(ProjectId);
        }

        private void FirstUploadRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio handler assigns a fixed value on every CheckedChanged, whether the button
            // was checked or unchecked.
            _uploadBehavior = (FolderBrowserForm2.UploadBehavior)EmbeddedDataReader.ReadInt32(3800);
        }

        private void SecondUploadRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            _uploadBehavior = (FolderBrowserForm2.UploadBehavior)EmbeddedDataReader.ReadInt32(3804);
        }

        private void FirstDownloadRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            _downloadBehavior = (FolderBrowserForm2.DownloadBehavior)EmbeddedDataReader.ReadInt32(3808);
        }

        private void SecondDownloadRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            _downloadBehavior = (FolderBrowserForm2.DownloadBehavior)EmbeddedDataReader.ReadInt32(3812);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from values read from EmbeddedDataReader and EmbeddedStringReader, and
        /// wires every event handler, including Load, which starts the first refresh.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox = new GroupBox();
            uploadPanel = new Panel();
            secondUploadRadioButton = new RadioButton();
            firstUploadRadioButton = new RadioButton();
            downloadPanel = new Panel();
            secondDownloadRadioButton = new RadioButton();
            firstDownloadRadioButton = new RadioButton();
            browseButton = new Button();
            folderLabel = new Label();
            pathTextBox = new TextBox();
            parentComboBox = new ComboBox();
            pathLabel = new Label();
            projectComboBox = new ComboBox();
            refreshLabel = new Label();
            companyLabel = new Label();
            groupBox.SuspendLayout();
            uploadPanel.SuspendLayout();
            downloadPanel.SuspendLayout();
            SuspendLayout();
            groupBox.Controls.Add(uploadPanel);
            groupBox.Controls.Add(downloadPanel);
            groupBox.Controls.Add(browseButton);
            groupBox.Controls.Add(folderLabel);
            groupBox.Controls.Add(pathTextBox);
            groupBox.Controls.Add(parentComboBox);
            groupBox.Controls.Add(pathLabel);
            groupBox.Controls.Add(projectComboBox);
            groupBox.Controls.Add(refreshLabel);
            groupBox.Controls.Add(companyLabel);
            groupBox.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(3816);
            groupBox.Location = new Point(EmbeddedDataReader.ReadInt32(3820), EmbeddedDataReader.ReadInt32(3824));
            groupBox.Margin = new Padding(EmbeddedDataReader.ReadInt32(3828), EmbeddedDataReader.ReadInt32(3832), EmbeddedDataReader.ReadInt32(3836), EmbeddedDataReader.ReadInt32(3840));
            groupBox.Name = EmbeddedStringReader.ReadString(15552);
            groupBox.Padding = new Padding(EmbeddedDataReader.ReadInt32(3844));
            groupBox.Size = new Size(EmbeddedDataReader.ReadInt32(3848), EmbeddedDataReader.ReadInt32(3852));
            groupBox.TabIndex = EmbeddedDataReader.ReadInt32(3856);
            groupBox.TabStop = EmbeddedDataReader.ReadInt32(3860) != 0;
            groupBox.Text = EmbeddedStringReader.ReadString(15583);
            uploadPanel.Controls.Add(secondUploadRadioButton);
            uploadPanel.Controls.Add(firstUploadRadioButton);
            uploadPanel.Location = new Point(EmbeddedDataReader.ReadInt32(3864), EmbeddedDataReader.ReadInt32(3868));
            uploadPanel.Name = EmbeddedStringReader.ReadString(15598);
            uploadPanel.Size = new Size(EmbeddedDataReader.ReadInt32(3872), EmbeddedDataReader.ReadInt32(3876));
            uploadPanel.TabIndex = EmbeddedDataReader.ReadInt32(3880);
            uploadPanel.Visible = EmbeddedDataReader.ReadInt32(3884) != 0;
            secondUploadRadioButton.AutoSize = EmbeddedDataReader.ReadInt32(3888) != 0;
            secondUploadRadioButton.Location = new Point(EmbeddedDataReader.ReadInt32(3892), EmbeddedDataReader.ReadInt32(3896));
            secondUploadRadioButton.Name = EmbeddedStringReader.ReadString(15639);
            secondUploadRadioButton.Size = new Size(EmbeddedDataReader.ReadInt32(3900), EmbeddedDataReader.ReadInt32(3904));
            secondUploadRadioButton.TabIndex = EmbeddedDataReader.ReadInt32(3908);
            secondUploadRadioButton.Text = EmbeddedStringReader.ReadString(15670);
            secondUploadRadioButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(3912) != 0;
            secondUploadRadioButton.CheckedChanged += new EventHandler(SecondUploadRadioButton_CheckedChanged);
            firstUploadRadioButton.AutoSize = EmbeddedDataReader.ReadInt32(3916) != 0;
            firstUploadRadioButton.Checked = EmbeddedDataReader.ReadInt32(3920) != 0;
            firstUploadRadioButton.Location = new Point(EmbeddedDataReader.ReadInt32(3924), EmbeddedDataReader.ReadInt32(3928));
            firstUploadRadioButton.Name = EmbeddedStringReader.ReadString(15739);
            firstUploadRadioButton.Size = new Size(EmbeddedDataReader.ReadInt32(3932), EmbeddedDataReader.ReadInt32(3936));
            firstUploadRadioButton.TabIndex = EmbeddedDataReader.ReadInt32(3940);
            firstUploadRadioButton.TabStop = EmbeddedDataReader.ReadInt32(3944) != 0;
            firstUploadRadioButton.Text = EmbeddedStringReader.ReadString(15768);
            firstUploadRadioButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(3948) != 0;
            firstUploadRadioButton.CheckedChanged += new EventHandler(FirstUploadRadioButton_CheckedChanged);
            downloadPanel.Controls.Add(secondDownloadRadioButton);
            downloadPanel.Controls.Add(firstDownloadRadioButton);
            downloadPanel.Location = new Point(EmbeddedDataReader.ReadInt32(3952), EmbeddedDataReader.ReadInt32(3956));
            downloadPanel.Name = EmbeddedStringReader.ReadString(15835);
            downloadPanel.Size = new Size(EmbeddedDataReader.ReadInt32(3960), EmbeddedDataReader.ReadInt32(3964));
            downloadPanel.TabIndex = EmbeddedDataReader.ReadInt32(3968);
            downloadPanel.Visible = EmbeddedDataReader.ReadInt32(3972) != 0;
            secondDownloadRadioButton.AutoSize = EmbeddedDataReader.ReadInt32(3976) != 0;
            secondDownloadRadioButton.Location = new Point(EmbeddedDataReader.ReadInt32(3980), EmbeddedDataReader.ReadInt32(3984));
            secondDownloadRadioButton.Name = EmbeddedStringReader.ReadString(15876);
            secondDownloadRadioButton.Size = new Size(EmbeddedDataReader.ReadInt32(3988), EmbeddedDataReader.ReadInt32(3992));
            secondDownloadRadioButton.TabIndex = EmbeddedDataReader.ReadInt32(3996);
            secondDownloadRadioButton.Text = EmbeddedStringReader.ReadString(15913);
            secondDownloadRadioButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(4000) != 0;
            secondDownloadRadioButton.CheckedChanged += new EventHandler(SecondDownloadRadioButton_CheckedChanged);
            firstDownloadRadioButton.AutoSize = EmbeddedDataReader.ReadInt32(4004) != 0;
            firstDownloadRadioButton.Checked = EmbeddedDataReader.ReadInt32(4008) != 0;
            firstDownloadRadioButton.Location = new Point(EmbeddedDataReader.ReadInt32(4012), EmbeddedDataReader.ReadInt32(4016));
            firstDownloadRadioButton.Name = EmbeddedStringReader.ReadString(15990);
            firstDownloadRadioButton.Size = new Size(EmbeddedDataReader.ReadInt32(4020), EmbeddedDataReader.ReadInt32(4024));
            firstDownloadRadioButton.TabIndex = EmbeddedDataReader.ReadInt32(4028);
            firstDownloadRadioButton.TabStop = EmbeddedDataReader.ReadInt32(4032) != 0;
            firstDownloadRadioButton.Text = EmbeddedStringReader.ReadString(16039);
            firstDownloadRadioButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(4036) != 0;
            firstDownloadRadioButton.CheckedChanged += new EventHandler(FirstDownloadRadioButton_CheckedChanged);
            browseButton.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(4040);
            browseButton.Location = new Point(EmbeddedDataReader.ReadInt32(4044), EmbeddedDataReader.ReadInt32(4048));
            browseButton.Margin = new Padding(EmbeddedDataReader.ReadInt32(4052), EmbeddedDataReader.ReadInt32(4056), EmbeddedDataReader.ReadInt32(4060), EmbeddedDataReader.ReadInt32(4064));
            browseButton.Name = EmbeddedStringReader.ReadString(16128);
            browseButton.Size = new Size(EmbeddedDataReader.ReadInt32(4068), EmbeddedDataReader.ReadInt32(4072));
            browseButton.TabIndex = EmbeddedDataReader.ReadInt32(4076);
            browseButton.Text = EmbeddedStringReader.ReadString(533);
            browseButton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(4080) != 0;
            browseButton.Click += new EventHandler(BrowseButton_Click);
            folderLabel.AutoSize = EmbeddedDataReader.ReadInt32(4084) != 0;
            folderLabel.Location = new Point(EmbeddedDataReader.ReadInt32(4088), EmbeddedDataReader.ReadInt32(4092));
            folderLabel.Margin = new Padding(EmbeddedDataReader.ReadInt32(4096), EmbeddedDataReader.ReadInt32(4100), EmbeddedDataReader.ReadInt32(4104), EmbeddedDataReader.ReadInt32(4108));
            folderLabel.Name = EmbeddedStringReader.ReadString(16179);
            folderLabel.Size = new Size(EmbeddedDataReader.ReadInt32(4112), EmbeddedDataReader.ReadInt32(4116));
            folderLabel.TabIndex = EmbeddedDataReader.ReadInt32(4120);
            folderLabel.Text = EmbeddedStringReader.ReadString(15033);
            pathTextBox.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(4124);
            pathTextBox.BackColor = Color.FromArgb(EmbeddedDataReader.ReadInt32(4128), EmbeddedDataReader.ReadInt32(4132), EmbeddedDataReader.ReadInt32(4136));
            pathTextBox.Location = new Point(EmbeddedDataReader.ReadInt32(4140), EmbeddedDataReader.ReadInt32(4144));
            pathTextBox.Margin = new Padding(EmbeddedDataReader.ReadInt32(4148), EmbeddedDataReader.ReadInt32(4152), EmbeddedDataReader.ReadInt32(4156), EmbeddedDataReader.ReadInt32(4160));
            pathTextBox.Name = EmbeddedStringReader.ReadString(16218);
            pathTextBox.ReadOnly = EmbeddedDataReader.ReadInt32(4164) != 0;
            pathTextBox.Size = new Size(EmbeddedDataReader.ReadInt32(4168), EmbeddedDataReader.ReadInt32(4172));
            pathTextBox.TabIndex = EmbeddedDataReader.ReadInt32(4176);
            parentComboBox.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(4180);
            parentComboBox.DropDownStyle = (ComboBoxStyle)EmbeddedDataReader.ReadInt32(4184);
            parentComboBox.FormattingEnabled = EmbeddedDataReader.ReadInt32(4188) != 0;
            parentComboBox.Location = new Point(EmbeddedDataReader.ReadInt32(4192), EmbeddedDataReader.ReadInt32(4196));
            parentComboBox.Margin = new Padding(EmbeddedDataReader.ReadInt32(4200), EmbeddedDataReader.ReadInt32(4204), EmbeddedDataReader.ReadInt32(4208), EmbeddedDataReader.ReadInt32(4212));
            parentComboBox.Name = EmbeddedStringReader.ReadString(16259);
            parentComboBox.Size = new Size(EmbeddedDataReader.ReadInt32(4216), EmbeddedDataReader.ReadInt32(4220));
            parentComboBox.TabIndex = EmbeddedDataReader.ReadInt32(4224);
            parentComboBox.SelectedIndexChanged += new EventHandler(ParentComboBox_SelectedIndexChanged);
            pathLabel.AutoSize = EmbeddedDataReader.ReadInt32(4228) != 0;
            pathLabel.Location = new Point(EmbeddedDataReader.ReadInt32(4232), EmbeddedDataReader.ReadInt32(4236));
            pathLabel.Margin = new Padding(EmbeddedDataReader.ReadInt32(4240), EmbeddedDataReader.ReadInt32(4244), EmbeddedDataReader.ReadInt32(4248), EmbeddedDataReader.ReadInt32(4252));
            pathLabel.Name = EmbeddedStringReader.ReadString(16304);
            pathLabel.Size = new Size(EmbeddedDataReader.ReadInt32(4256), EmbeddedDataReader.ReadInt32(4260));
            pathLabel.TabIndex = EmbeddedDataReader.ReadInt32(4264);
            pathLabel.Text = EmbeddedStringReader.ReadString(632);
            projectComboBox.Anchor = (AnchorStyles)EmbeddedDataReader.ReadInt32(4268);
            projectComboBox.DropDownStyle = (ComboBoxStyle)EmbeddedDataReader.ReadInt32(4272);
            projectComboBox.FormattingEnabled = EmbeddedDataReader.ReadInt32(4276) != 0;
            projectComboBox.Location = new Point(EmbeddedDataReader.ReadInt32(4280), EmbeddedDataReader.ReadInt32(4284));
            projectComboBox.Margin = new Padding(EmbeddedDataReader.ReadInt32(4288), EmbeddedDataReader.ReadInt32(4292), EmbeddedDataReader.ReadInt32(4296), EmbeddedDataReader.ReadInt32(4300));
            projectComboBox.Name = EmbeddedStringReader.ReadString(16341);
            projectComboBox.Size = new Size(EmbeddedDataReader.ReadInt32(4304), EmbeddedDataReader.ReadInt32(4308));
            projectComboBox.TabIndex = EmbeddedDataReader.ReadInt32(4312);
            projectComboBox.SelectedIndexChanged += new EventHandler(ProjectComboBox_SelectedIndexChanged);
            refreshLabel.AutoSize = EmbeddedDataReader.ReadInt32(4316) != 0;
            refreshLabel.Cursor = Cursors.Hand;
            refreshLabel.Font = new Font(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(4320), (FontStyle)EmbeddedDataReader.ReadInt32(4324), (GraphicsUnit)EmbeddedDataReader.ReadInt32(4328), (byte)EmbeddedDataReader.ReadInt32(4332));
            refreshLabel.ForeColor = SystemColors.HotTrack;
            refreshLabel.Location = new Point(EmbeddedDataReader.ReadInt32(4336), EmbeddedDataReader.ReadInt32(4340));
            refreshLabel.Margin = new Padding(EmbeddedDataReader.ReadInt32(4344), EmbeddedDataReader.ReadInt32(4348), EmbeddedDataReader.ReadInt32(4352), EmbeddedDataReader.ReadInt32(4356));
            refreshLabel.Name = EmbeddedStringReader.ReadString(729);
            refreshLabel.Size = new Size(EmbeddedDataReader.ReadInt32(4360), EmbeddedDataReader.ReadInt32(4364));
            refreshLabel.TabIndex = EmbeddedDataReader.ReadInt32(4368);
            refreshLabel.Text = EmbeddedStringReader.ReadString(752);
            refreshLabel.Click += new EventHandler(RefreshLabel_Click);
            companyLabel.AutoSize = EmbeddedDataReader.ReadInt32(4372) != 0;
            companyLabel.Location = new Point(EmbeddedDataReader.ReadInt32(4376), EmbeddedDataReader.ReadInt32(4380));
            companyLabel.Margin = new Padding(EmbeddedDataReader.ReadInt32(4384), EmbeddedDataReader.ReadInt32(4388), EmbeddedDataReader.ReadInt32(4392), EmbeddedDataReader.ReadInt32(4396));
            companyLabel.Name = EmbeddedStringReader.ReadString(16386);
            companyLabel.Size = new Size(EmbeddedDataReader.ReadInt32(4400), EmbeddedDataReader.ReadInt32(4404));
            companyLabel.TabIndex = EmbeddedDataReader.ReadInt32(4408);
            companyLabel.Text = EmbeddedStringReader.ReadString(16425);
            AutoScaleDimensions = new SizeF(EmbeddedDataReader.ReadSingle(4412), EmbeddedDataReader.ReadSingle(4416));
            AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(4420);
            Controls.Add(groupBox);
            Margin = new Padding(EmbeddedDataReader.ReadInt32(4424), EmbeddedDataReader.ReadInt32(4428), EmbeddedDataReader.ReadInt32(4432), EmbeddedDataReader.ReadInt32(4436));
            Name = EmbeddedStringReader.ReadString(16440);
            Size = new Size(EmbeddedDataReader.ReadInt32(4440), EmbeddedDataReader.ReadInt32(4444));
            Load += new EventHandler(FolderPickerControl_Load);
            groupBox.ResumeLayout(EmbeddedDataReader.ReadInt32(4448) != 0);
            groupBox.PerformLayout();
            uploadPanel.ResumeLayout(EmbeddedDataReader.ReadInt32(4452) != 0);
            uploadPanel.PerformLayout();
            downloadPanel.ResumeLayout(EmbeddedDataReader.ReadInt32(4456) != 0);
            downloadPanel.PerformLayout();
            ResumeLayout(EmbeddedDataReader.ReadInt32(4460) != 0);
        }

        /// <summary>
        /// Matches by name rather than id, so among companies sharing a name the first one
        /// enumerated wins.
        /// </summary>
        private bool IsSelectedCompany(KeyValuePair<long, string> company)
        {
            string text = company.Value;
            KeyValuePair<long, string> selection = (KeyValuePair<long, string>)projectComboBox.SelectedItem;
            return string.Equals(text, selection.Value);
        }
    }
}
