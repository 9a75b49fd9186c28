/*
 * A Windows Forms picker that lets the user choose a hub in folderCombo, a project in projectCombo
 * and a path through ProjectBrowserForm, and exposes the result through IProjectConnection. The
 * constructor reads the section and mode flags and calls LoadHubs, which fills the static hubs
 * cache and binds folderCombo. The load handler then restores the saved hub, project and path.
 * Selecting a hub rebuilds projectCombo, and selecting a project clears the path. Because hubs is
 * static, every instance reads the dictionary that the most recently constructed picker assigned.
 */
namespace App
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Source, the static hubs cache and the per-instance section and restrictedMode settings drive
    /// every lookup, so Source must be set before LoadHubs or any browse runs.
    /// </summary>
    internal sealed class ItemPickerControl : UserControl, IProjectConnection
    {
        internal ForgeProjectClient Source;
        /// <summary>
        /// Maps a section name to the hub ids already fetched for it, so LoadHubs skips calling
        /// Source.GetProjects for a section it has seen.
        /// </summary>
        private Dictionary<string, string[]> nodeIdsBySection;
        /// <summary>
        /// Read once in the constructor from embedded data, with a separate flag for secondary
        /// pickers; it narrows the hub list, the browser filters and the path format.
        /// </summary>
        private bool restrictedMode;
        /// <summary>
        /// Static and keyed by MakeKey, so hubs from every section share one dictionary and are
        /// told apart only by the section part of the key.
        /// </summary>
        private static Dictionary<string, Hub> hubs;
        private IIntegrationExtension endPoint;
        private string projectId;
        private string folderId;
        private string itemId;
        private string additionalData;
        private IContainer components;
        private GroupBox groupBox;
        private TableLayoutPanel tableLayoutPanel;
        private Label projectLabel;
        private Button browseButton;
        internal ComboBox projectCombo;
        internal TextBox pathTextBox;
        private Label pathLabel;
        private Label refreshLabel;
        internal ComboBox folderCombo;
        private Label folderLabel;
        /// <summary>
        /// Calls neither InitializeComponent nor LoadHubs, so every control field stays null on
        /// this path.
        /// </summary>
        public ItemPickerControl()
        {
        }

        /// <summary>
        /// secondary chooses both the alternate path label text and the alternate restrictedMode
        /// flag.
        /// </summary>
        public ItemPickerControl(ForgeProjectClient client, string section, bool secondary = false)
        {
            this.InitializeComponent();
            this.Section = section;
            this.groupBox.Text = this.Section;
            this.pathLabel.Text = secondary ? EmbeddedStringReader.ReadString(15344) : EmbeddedStringReader.ReadString(632);
            this.Source = client;
            this.restrictedMode = secondary ? (EmbeddedDataReader.ReadInt32(3696) != 0) : (EmbeddedDataReader.ReadInt32(3692) != 0);
            // nodeIdsBySection has no initializer and nothing sets it before this point, so
            // LoadHubs receives refreshLabel as sender here and rebuilds both caches.
            if (this.nodeIdsBySection == null)
            {
                this.LoadHubs(this.refreshLabel, EventArgsHolder.Value);
                return;
            }
            this.LoadHubs(null, EventArgsHolder.Value);
        }

        /// <summary>
        /// Evaluated once for the type; when false, LoadHubs outside restricted mode adds every hub
        /// regardless of type.
        /// </summary>
        private static bool matchTypeOnly = SlotHolder090.Invoke();
        private void ItemPickerControl_Load(object sender, EventArgs e)
        {
            string selectedFolder = ServiceHolder049.Invoke(this);
            if (selectedFolder == null)
            {
                selectedFolder = "";
            }
            string selectedSlot = DualSlotHolder081.Invoke(this) ?? "";
            Slot73.Call(this.folderCombo, new EventHandler(this.FolderCombo_SelectedIndexChanged));
            // Shows the display name of the first cached hub that passes the same
            // InstanceHolder0293 test GetSelectedProject uses, or null text when no hub matches.
            this.folderCombo.Text = hubs.Where(entry => InstanceHolder0293.InvokeStub(this, DefaultHolder60.Invoke(ref entry), InstanceHolder534.Invoke(this))).Select(entry => GetHubDisplayName(DefaultHolder60.Invoke(ref entry))).FirstOrDefault();
            InstanceHolder922.Call(this.projectCombo, SingletonHolder863.Invoke(this));
            // Calling the hub handler directly fills projectCombo and reselects the entry matching
            // SingletonHolder863, which is needed before the path can be resolved.
            if (SingletonHolder863.Invoke(this) != null)
            {
                this.FolderCombo_SelectedIndexChanged(sender, InstanceHolder0594.Invoke());
            }
            BannerHolder.Invoke(this, selectedFolder);
            SlotWriter.Invoke(this, selectedSlot);
            // In restricted mode with a slot value, the path is BodyBuilder of the folder name, a
            // fixed string and the folder path from Source. Any lookup failure leaves the box
            // empty instead of propagating.
            if (this.restrictedMode && !StringValidator.Invoke(selectedSlot))
            {
                try
                {
                    this.pathTextBox.Text = BodyBuilder.Invoke(this.GetFolderName(), EmbeddedStringReader.ReadString(14077), FolderPathGetter.Call(this.Source.GetFolderByName(SingletonHolder863.Invoke(this), DualSlotHolder081.Invoke(this))));
                }
                catch
                {
                    this.pathTextBox.Text = "";
                }
            }
            else
            {
                this.pathTextBox.Text = this.GetFolderName();
            }
        }

        /// <summary>
        /// With a non-null sender, such as refreshLabel, both caches are replaced first, forcing a
        /// fresh fetch. A null sender reuses whatever is cached.
        /// </summary>
        private void LoadHubs(object sender, EventArgs e)
        {
            if (sender != null)
            {
                this.nodeIdsBySection = InstanceHolder0143.Invoke();
                hubs = SingletonHolder0924.Invoke();
            }
            if (!Holder114.Call(this.nodeIdsBySection, this.Section))
            {
                // For each project from Source, ordered by DefaultHolder060, this records its
                // Slot7 id for the section, makes it active on Source and caches it under MakeKey.
                List<string> nodeIds = TaskSentinel05.Invoke();
                MissingRotor.Call(this.Source.GetProjects().OrderBy(hub => DefaultHolder060.Call(hub)).ToList(), hub =>
                {
                    BeaconProvider.Call(nodeIds, Slot7.Call(hub));
                    this.Source.SetActiveProject(hub);
                    SingletonHolder32.Call(hubs, this.MakeKey(Slot7.Call(hub)), hub);
                });
                Slot10.Call(this.nodeIdsBySection, this.Section, InstanceHolder028.Call(nodeIds));
            }
            // entries maps a unique display text to a hub and becomes folderCombo's data source.
            Dictionary<string, Hub> entries = SingletonHolder0924.Invoke();
            // Selects only the cached hubs whose Holder422 value equals the MakeKey string built
            // from this Section and the hub's own Slot7 id.
            IEnumerable<Hub> sectionHubs = hubs.Where(entry => StringMatcher.Equals2(Holder422.Invoke(ref entry), this.MakeKey(Slot7.Call(DefaultHolder60.Invoke(ref entry))))).Select(entry => DefaultHolder60.Invoke(ref entry));
            IEnumerable<IGrouping<string, Hub>> groups = sectionHubs.GroupBy(hub => GetHubDisplayName(hub));
            // Display names shared by more hubs than the embedded threshold get a second format
            // that includes the hub's TaskSlot062 value.
            string[] duplicateNames = groups.Where(group => group.Count() > EmbeddedDataReader.ReadInt32(75352)).Select(group => GroupKeyReader.Call(group)).ToArray();
            IEnumerator<Hub> enumerator = SingletonHolder0612.Call(sectionHubs.OrderBy(hub => GetHubDisplayName(hub)));
            try
            {
                while (ConstantHolder1272.Call(enumerator))
                {
                    Hub current = Holder46.Call(enumerator);
                    string name = GetHubDisplayName(current);
                    if (duplicateNames.Contains(name))
                    {
                        name = Peak.Invoke(EmbeddedStringReader.ReadString(14080), name, TaskSlot062.Call(current));
                    }
                    // If the key is still taken in entries, a counter is appended through Peak
                    // until a free key is found, so two hubs never overwrite each other in
                    // entries.
                    int counter = EmbeddedDataReader.ReadInt32(2872);
                    string key = name;
                    while (InstanceHolder0984.Call(entries, key))
                    {
                        counter += EmbeddedDataReader.ReadInt32(2876);
                        key = Peak.Invoke(EmbeddedStringReader.ReadString(14099), name, counter);
                    }
                    string hubId = Slot7.Call(current);
                    // Splits the hub id on an embedded separator and compares one segment with a
                    // fixed string; BrowseButton_Click repeats the same test to choose browser
                    // filters.
                    char[] separator = CharArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(2880));
                    separator[EmbeddedDataReader.ReadInt32(2884)] = (char) EmbeddedDataReader.ReadInt32(2888);
                    bool matchesType = StringMatcher.Equals2(StateHolder92.Call(hubId, separator)[EmbeddedDataReader.ReadInt32(2892)], EmbeddedStringReader.ReadString(14114));
                    // Restricted mode keeps only matching hubs. Otherwise a hub is kept when
                    // matchTypeOnly is false, or when it is true and the hub matches.
                    if (this.restrictedMode)
                    {
                        if (matchesType)
                        {
                            SingletonHolder32.Call(entries, key, current);
                        }
                    }
                    else if (!matchTypeOnly || matchTypeOnly & matchesType)
                    {
                        SingletonHolder32.Call(entries, key, current);
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    ComponentDisposer.Call(enumerator);
                }
            }
            // When no hub qualifies, a single entry holding EmptyHubHolder.Value is added under a
            // fixed text, so the combo still has an entry to bind.
            if (StaticHolder110.Call(entries) == 0)
            {
                SingletonHolder32.Call(entries, EmbeddedStringReader.ReadString(14117), EmptyHubHolder.Value);
            }
            StaticHolder49.Call(this.folderCombo, SingletonHolder483.Invoke(entries, CurrentName.Name));
            DisplayMemberSetter.Call(this.folderCombo, EmbeddedStringReader.ReadString(281));
            ValueMemberSetter.Call(this.folderCombo, EmbeddedStringReader.ReadString(288));
        }

        /// <summary>
        /// projectCombo's data source is cleared before the hub check, so an unselected hub leaves
        /// the project list empty and passes an empty id to SingletonHolder0303.
        /// </summary>
        private void FolderCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            StaticHolder49.Call(this.projectCombo, ServiceHolder018.Payload);
            if (this.SelectedHub == null)
            {
                SingletonHolder0303.Invoke(this, "");
                return;
            }
            SingletonHolder0303.Invoke(this, Slot7.Call(this.SelectedHub));
            // The first entry has an empty key, which gives projectCombo a blank choice ahead of
            // the projects sorted by SharedHolder472.
            Dictionary<string, string> projects = InstanceHolder0743.Invoke();
            Holder052.Call(projects, "", CurrentName.Name);
            ListForEach.Call(ConstantHolder54.Call(this.SelectedHub).OrderBy(project => SharedHolder472.Call(project)).ToList(), project => Holder052.Call(projects, ValueHolder115.Call(project), SharedHolder472.Call(project)));
            // SelectionChangedRemover and Slot73 bracket the rebinding, so
            // ProjectCombo_SelectedIndexChanged, which clears the path, does not run on the
            // selection changes caused by binding.
            SelectionChangedRemover.Call(this.projectCombo, new EventHandler(this.ProjectCombo_SelectedIndexChanged));
            StaticHolder49.Call(this.projectCombo, SingletonHolder483.Invoke(projects, CurrentName.Name));
            // The display and value member names are the reverse of those set on folderCombo.
            DisplayMemberSetter.Call(this.projectCombo, EmbeddedStringReader.ReadString(288));
            ValueMemberSetter.Call(this.projectCombo, EmbeddedStringReader.ReadString(281));
            // Selects the entry whose SingletonHolder404 value equals SingletonHolder863, or a
            // default pair when none matches.
            TaskSlot038.Call(this.projectCombo, SingletonHolder1333.Call(this.projectCombo).Cast<KeyValuePair<string, string>>().Where(entry => StringMatcher.Equals2(SingletonHolder404.Invoke(ref entry), SingletonHolder863.Invoke(this))).FirstOrDefault());
            Slot73.Call(this.projectCombo, new EventHandler(this.ProjectCombo_SelectedIndexChanged));
        }

        /// <summary>
        /// Any project change invalidates the chosen path, so the path text and banner value are
        /// both reset.
        /// </summary>
        private void ProjectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            InstanceDefaultHolder067.Invoke(this, StringCaster.CastToString(SelectedValueGetter.Call(this.projectCombo)));
            this.pathTextBox.Text = "";
            BannerHolder.Invoke(this, "");
        }

        /// <summary>
        /// Both a hub and a project must resolve before the browser opens; otherwise a warning
        /// names the folder and project labels.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (this.SelectedHub == null)
            {
                this.ShowSelectionWarning();
                return;
            }
            Project3 project = this.GetSelectedProject();
            if (project == null)
            {
                this.ShowSelectionWarning();
                return;
            }
            try
            {
                ColorBinder.Call(this, ConstantHolder91.Invoke());
                SingletonHolder4.Invoke();
                // This initial value is replaced in every branch below before use.
                ProjectBrowserForm browser = SingletonHolder0993.Connection;
                bool restrictedHub = false;
                if (this.restrictedMode)
                {
                    string hubId = Slot7.Call(this.SelectedHub);
                    char[] separator = CharArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(2896));
                    separator[EmbeddedDataReader.ReadInt32(2900)] = (char) EmbeddedDataReader.ReadInt32(2904);
                    restrictedHub = StringMatcher.Equals2(StateHolder92.Call(hubId, separator)[EmbeddedDataReader.ReadInt32(2908)], EmbeddedStringReader.ReadString(14114));
                }
                // Matching hubs get the fixed task list. Only restricted mode also adds the
                // include pattern, which enables the pattern check after the dialog closes.
                if (restrictedHub)
                {
                    string[] includes = ArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(2912));
                    includes[EmbeddedDataReader.ReadInt32(2916)] = EmbeddedStringReader.ReadString(14172);
                    string[] tasks = ArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(2920));
                    tasks[EmbeddedDataReader.ReadInt32(2924)] = EmbeddedStringReader.ReadString(14179);
                    tasks[EmbeddedDataReader.ReadInt32(2928)] = EmbeddedStringReader.ReadString(14190);
                    browser = new ProjectBrowserForm(this.Source, project, includes, tasks);
                }
                else
                {
                    string hubId = Slot7.Call(this.SelectedHub);
                    char[] separator = CharArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(2932));
                    separator[EmbeddedDataReader.ReadInt32(2936)] = (char) EmbeddedDataReader.ReadInt32(2940);
                    if (StringMatcher.Equals2(StateHolder92.Call(hubId, separator)[EmbeddedDataReader.ReadInt32(2944)], EmbeddedStringReader.ReadString(14114)))
                    {
                        string[] tasks = ArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(2948));
                        tasks[EmbeddedDataReader.ReadInt32(2952)] = EmbeddedStringReader.ReadString(14179);
                        tasks[EmbeddedDataReader.ReadInt32(2956)] = EmbeddedStringReader.ReadString(14190);
                        browser = new ProjectBrowserForm(this.Source, project, null, tasks);
                    }
                    else
                    {
                        browser = new ProjectBrowserForm(this.Source, project, null, NameListHolder20.Items);
                    }
                }
                bool retry = EmbeddedDataReader.ReadInt32(2960) != 0;
                int attempts = EmbeddedDataReader.ReadInt32(2964);
                try
                {
                    while (retry && (attempts < EmbeddedDataReader.ReadInt32(3008)))
                    {
                        ColorBinder.Call(this, SingletonHolder0982.Invoke());
                        InstanceHolder93.Call(browser.StatusLabel, InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(13066), InstanceHolder019.Call(this.groupBox)));
                        if (this.restrictedMode)
                        {
                            // In restricted mode, checking a tree node runs BrowserTree_AfterCheck
                            // to prune its children.
                            TaskSlot001.Call(browser.FileTree, new TreeViewEventHandler(this.BrowserTree_AfterCheck));
                        }
                        if ((int) InstanceHolder0634.Call(browser, this) == EmbeddedDataReader.ReadInt32(2968))
                        {
                            // With include patterns, the selected node's text, shortened by an
                            // embedded count through Sentinel020, must equal one of the patterns.
                            // Otherwise the user is warned and the dialog reopens.
                            if (browser.includePatterns != null)
                            {
                                string[] patterns = browser.includePatterns;
                                int index = EmbeddedDataReader.ReadInt32(2972);
                                while (index < (int) StringArrayCounter.CountOfStrings(patterns))
                                {
                                    string pattern = patterns[index];
                                    if (StringMatcher.Equals2(Sentinel020.Call(NodeTextReader.Call(StateHolder54.Call(browser.FileTree)), InstanceHolder1014.Call(NodeTextReader.Call(StateHolder54.Call(browser.FileTree))) - EmbeddedDataReader.ReadInt32(2976)), pattern))
                                    {
                                        this.pathTextBox.Text = browser.ProjectPath;
                                        if (!StringValidator.Invoke(browser.FilterText))
                                        {
                                            if (this.restrictedMode)
                                            {
                                                SlotWriter.Invoke(this, browser.FilterText);
                                                // In restricted mode the browser's filter text goes
                                                // to SlotWriter, and the banner value becomes the
                                                // Source folder looked up from it.
                                                BannerHolder.Invoke(this, FaintAnchor.Call(this.Source.GetFolderByName(SingletonHolder863.Invoke(this), DualSlotHolder081.Invoke(this))));
                                                retry = EmbeddedDataReader.ReadInt32(2980) != 0;
                                                break;
                                            }
                                            BannerHolder.Invoke(this, browser.FilterText);
                                            retry = EmbeddedDataReader.ReadInt32(2984) != 0;
                                            break;
                                        }
                                    }
                                    index += EmbeddedDataReader.ReadInt32(2988);
                                }
                                // retry is still set here when no pattern matched or the matched
                                // selection had empty filter text.
                                if (retry)
                                {
                                    attempts += EmbeddedDataReader.ReadInt32(2992);
                                    MessageDialogs.ShowWarning(EmbeddedStringReader.ReadString(14217), EmbeddedStringReader.ReadString(1152));
                                }
                            }
                            else
                            {
                                this.pathTextBox.Text = browser.ProjectPath;
                                BannerHolder.Invoke(this, browser.FilterText);
                                retry = EmbeddedDataReader.ReadInt32(2996) != 0;
                            }
                        }
                        // A second browser result is checked after each pass and can end the loop
                        // through the embedded flag even without an accepted selection.
                        if ((int) ConstantHolder19.Call(browser) == EmbeddedDataReader.ReadInt32(3000))
                        {
                            retry = EmbeddedDataReader.ReadInt32(3004) != 0;
                        }
                    }
                }
                finally
                {
                    if (browser != null)
                    {
                        ComponentDisposer.Call(browser);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure, including a browser construction error, is shown as an error
                // dialog. The finally block then resets the state set through ColorBinder at the
                // start.
                MessageDialogs.ShowError(WrenchHolder.Call(exception), EmbeddedStringReader.ReadString(14260));
            }
            finally
            {
                ColorBinder.Call(this, SingletonHolder0982.Invoke());
            }
        }

        /// <summary>
        /// Matching children are collected first and removed after the loop, so childNodes is not
        /// changed while it is being enumerated.
        /// </summary>
        private void BrowserTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNodeCollection childNodes = InstanceHolder027.Call(TreeEventNodeGetter.Call(e));
            List<TreeNode> matchedNodes = ValueHolder016.Invoke();
            IEnumerator enumerator = SingletonHolder1048.Call(childNodes);
            try
            {
                while (ConstantHolder1272.Call(enumerator))
                {
                    TreeNode current = TreeNodeCaster.CastToTreeNode(EnumeratorCurrent.Call(enumerator));
                    // A child is considered only if its InstanceHolder832 value passes the type
                    // check; its id then looks up a Source folder, and the child is removed when
                    // that folder passes TaskSlot090 against a fixed string.
                    if (StaticHolder46.Invoke(QueueRegistry.Call(InstanceHolder832.Call(current)), Sentinel054.FromGuid(TypeHandleHelper08.GetTypeHandle())))
                    {
                        string id = InstanceHolder048.Call(TypeCastHelper02.Cast(InstanceHolder832.Call(current)));
                        if (TaskSlot090.Invoke(Relay.Call(this.Source.GetFolderByName(SingletonHolder863.Invoke(this), id)), EmbeddedStringReader.ReadString(14271)))
                        {
                            TaskSentinel19.Call(matchedNodes, current);
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable = DisposableTryCast.TryCast(enumerator);
                if (disposable != null)
                {
                    ComponentDisposer.Call(disposable);
                }
            }
            ServiceHolder003.Call(matchedNodes, matched => NodeRemover.Call(childNodes, matched));
        }

        /// <summary>
        /// Plain storage for the IProjectConnection values; setting them triggers no reload or
        /// validation here.
        /// </summary>
        public IIntegrationExtension EndPoint
        {
            get => 
                this.endPoint;
            set => 
                this.endPoint = value;
        }

        public string ProjectId
        {
            get => 
                this.projectId;
            set => 
                this.projectId = value;
        }

        public string FolderId
        {
            get => 
                this.folderId;
            set => 
                this.folderId = value;
        }

        public string ItemId
        {
            get => 
                this.itemId;
            set => 
                this.itemId = value;
        }

        public string AdditionalData
        {
            get => 
                this.additionalData;
            set => 
                this.additionalData = value;
        }

        /// <summary>
        /// Returns null when GetSelectedProject finds no project, otherwise its SharedHolder472
        /// name.
        /// </summary>
        public string GetProjectName()
        {
            Project3 source = this.GetSelectedProject();
            return ((source == null) ? null : SharedHolder472.Invoke(source));
        }

        /// <summary>
        /// Returns null when StringValidator flags the stored value. Otherwise SynchronizeItems
        /// must run on the end point before ReadText, which reads the text for that value.
        /// </summary>
        public string GetFolderName()
        {
            if (StringValidator.Invoke(ServiceHolder049.Invoke(this)))
            {
                return null;
            }
            EndPointGetter.Invoke(this).SynchronizeItems(null, SingletonHolder863.Invoke(this), ServiceHolder049.Invoke(this), InstanceHolder534.Invoke(this), EmbeddedDataReader.ReadInt32(3012) != 0, NameListHolder20.Items);
            return EndPointGetter.Invoke(this).ReadText(ServiceHolder049.Invoke(this));
        }

        /// <summary>
        /// Confirmation is asked only when the reference matches the mapping's destination, the
        /// transformed path text is one of the two reserved names, and the sync form's SaveItem
        /// check fails. Every other case returns the embedded flag.
        /// </summary>
        public bool ValidateReferences(MappingDialog mapping, FileSyncForm fileSync)
        {
            if (ReferenceMatcher.Invoke(this, mapping.destinationItem))
            {
                string[] reservedNames = ArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(3016));
                reservedNames[EmbeddedDataReader.ReadInt32(3020)] = StaticHolder52.Invoke(EmbeddedStringReader.ReadString(14332));
                reservedNames[EmbeddedDataReader.ReadInt32(3024)] = EmbeddedStringReader.ReadString(14359);
                if (reservedNames.Contains<string>(StaticHolder52.Call(InstanceHolder019.Call(this.pathTextBox))))
                {
                    if (!InstanceHolder0244.Call(fileSync.SaveItem))
                    {
                        return MessageDialogs.Confirm(Peak.Invoke(EmbeddedStringReader.ReadString(14386), InstanceHolder019.Call(this.groupBox), Talnelia._360Sync.WindowsSync.FileSync.LookupTextFive), EmbeddedStringReader.ReadString(14778));
                    }
                }
            }
            return (EmbeddedDataReader.ReadInt32(3028) != 0);
        }

        /// <summary>
        /// Validates the project combo and path box against their label texts; the list created
        /// first is replaced by the out argument and then formatted into message.
        /// </summary>
        public bool TryGetCredential(out string message)
        {
            List<string> list = TaskSentinel05.Invoke();
            Tuple<Control, string>[] checks = ControlTupleArrayFactory.CreateControlTupleArray(EmbeddedDataReader.ReadInt32(3032));
            checks[EmbeddedDataReader.ReadInt32(3036)] = Tuple.Create<Control, string>(this.projectCombo, InstanceHolder019.Call(this.projectLabel));
            checks[EmbeddedDataReader.ReadInt32(3040)] = Tuple.Create<Control, string>(this.pathTextBox, InstanceHolder019.Call(this.pathLabel));
            bool flag = ControlExtensions.ValidateControls(checks, EmbeddedDataReader.ReadInt32(3044) != 0, null, out list, EmbeddedDataReader.ReadInt32(3048) != 0);
            message = SingletonHolder1022.Invoke(EmbeddedStringReader.ReadString(14807), list);
            return flag;
        }

        /// <summary>
        /// Stored through InstanceHolder0073 on the control and read back as a string; it also
        /// supplies the group box title and the MakeKey prefix.
        /// </summary>
        private string Section
        {
            get => 
                StringCaster.CastToString(SingletonHolder512.Invoke(this));
            set => 
                InstanceHolder0073.Invoke(this, value);
        }

        /// <summary>
        /// Including Section means the same hub id fetched for two sections produces two distinct
        /// keys in the shared hubs dictionary.
        /// </summary>
        private string MakeKey(string id) => 
            Peak.Invoke(EmbeddedStringReader.ReadString(14810), this.Section, id);

        /// <summary>
        /// The suffix is chosen by TaskSlot062. Zero and two embedded values each map to a fixed
        /// string, and any other value gives an empty suffix. The result is formatted with
        /// DefaultHolder060's text and then passed through Zephyr2.
        /// </summary>
        private static string GetHubDisplayName(Hub hub)
        {
            string format = EmbeddedStringReader.ReadString(14099);
            string suffix;
            if ((int) TaskSlot062.Call(hub) == 0)
            {
                suffix = EmbeddedStringReader.ReadString(14882);
            }
            else if ((int) TaskSlot062.Call(hub) == EmbeddedDataReader.ReadInt32(3208))
            {
                suffix = EmbeddedStringReader.ReadString(14869);
            }
            else if ((int) TaskSlot062.Call(hub) == EmbeddedDataReader.ReadInt32(3212))
            {
                suffix = EmbeddedStringReader.ReadString(14848);
            }
            else
            {
                suffix = "";
            }
            return Zephyr2.Call(Peak.Invoke(format, suffix, DefaultHolder060.Call(hub)));
        }

        /// <summary>
        /// Casts folderCombo's selected value; with the EmptyHubHolder entry selected, this is that
        /// placeholder value.
        /// </summary>
        private Hub SelectedHub =>
            PlanItemCast.CastTo(SelectedValueGetter.Call(this.folderCombo));

        /// <summary>
        /// Searches the whole static hubs cache, not just SelectedHub. A default pair from
        /// FirstOrDefault is caught by the null test, which returns null instead of searching
        /// projects.
        /// </summary>
        private Project3 GetSelectedProject()
        {
            KeyValuePair<string, Hub> pair = hubs.Where(entry => InstanceHolder0293.InvokeStub(this, DefaultHolder60.Invoke(ref entry), InstanceHolder534.Invoke(this))).FirstOrDefault<KeyValuePair<string, Hub>>();
            return ((DefaultHolder60.Invoke(ref pair) == null) ? null : ConstantHolder54.Call(DefaultHolder60.Invoke(ref pair)).FirstOrDefault<Project3>(project => InstanceHolder0293.InvokeStub(this, project, SingletonHolder863.Invoke(this))));
        }

        private void ShowSelectionWarning()
        {
            MessageDialogs.ShowWarning(Peak.Invoke(EmbeddedStringReader.ReadString(15271), InstanceHolder019.Call(this.folderLabel), InstanceHolder019.Call(this.projectLabel)), EmbeddedStringReader.ReadString(1152));
        }

        /// <summary>
        /// components is disposed only on an explicit dispose, then the base class releases the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                ComponentDisposer.Call(this.components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box that holds refreshLabel and a table layout with the folder, project
        /// and path rows plus browseButton, with sizes and texts from embedded data. LoadHubs is
        /// attached to refreshLabel, BrowseButton_Click to browseButton, and ItemPickerControl_Load
        /// to the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = InstanceHolder843.Invoke();
            this.refreshLabel = LabelFactory.Invoke();
            this.tableLayoutPanel = Mosaic.Invoke();
            this.folderCombo = InstanceHolder1066.Invoke();
            this.projectLabel = LabelFactory.Invoke();
            this.browseButton = InstanceHolder60.Invoke();
            this.projectCombo = InstanceHolder1066.Invoke();
            this.pathTextBox = SorrelHolder.Invoke();
            this.pathLabel = LabelFactory.Invoke();
            this.folderLabel = LabelFactory.Invoke();
            ConstantHolder109.Call(this.groupBox);
            ConstantHolder109.Call(this.tableLayoutPanel);
            ConstantHolder109.Invoke(this);
            SingletonHolder08.Call(ControlsAccessor.Call(this.groupBox), this.refreshLabel);
            SingletonHolder08.Call(ControlsAccessor.Call(this.groupBox), this.tableLayoutPanel);
            ServiceHolder107.Call(this.groupBox, (DockStyle) EmbeddedDataReader.ReadInt32(3216));
            ZinniaHolder.Call(this.groupBox, new Point(EmbeddedDataReader.ReadInt32(3220), EmbeddedDataReader.ReadInt32(3224)));
            CaptionSetter.Call(this.groupBox, EmbeddedStringReader.ReadString(14895));
            ServiceHolder010.Call(this.groupBox, new Padding(EmbeddedDataReader.ReadInt32(3228)));
            EnvelopeHolder2.Call(this.groupBox, new Size(EmbeddedDataReader.ReadInt32(3232), EmbeddedDataReader.ReadInt32(3236)));
            ConstantHolder022.Call(this.groupBox, EmbeddedDataReader.ReadInt32(3240));
            InstanceHolder0063.Call(this.groupBox, EmbeddedDataReader.ReadInt32(3244) != 0);
            InstanceHolder93.Call(this.groupBox, EmbeddedStringReader.ReadString(11181));
            ValueHolder048.Call(this.refreshLabel, (AnchorStyles) EmbeddedDataReader.ReadInt32(3248));
            Cargo.Call(this.refreshLabel, EmbeddedDataReader.ReadInt32(3252) != 0);
            ColorBinder.Call(this.refreshLabel, DefaultStandard.Invoke());
            FontSetter.Call(this.refreshLabel, FontFactory.Invoke(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(3256), (FontStyle) EmbeddedDataReader.ReadInt32(3260), (GraphicsUnit) EmbeddedDataReader.ReadInt32(3264), (byte) EmbeddedDataReader.ReadInt32(3268)));
            DefaultHolder113.Call(this.refreshLabel, SingletonHolder0511.Invoke());
            ZinniaHolder.Call(this.refreshLabel, new Point(EmbeddedDataReader.ReadInt32(3272), EmbeddedDataReader.ReadInt32(3276)));
            CaptionSetter.Call(this.refreshLabel, EmbeddedStringReader.ReadString(729));
            EnvelopeHolder2.Call(this.refreshLabel, new Size(EmbeddedDataReader.ReadInt32(3280), EmbeddedDataReader.ReadInt32(3284)));
            ConstantHolder022.Call(this.refreshLabel, EmbeddedDataReader.ReadInt32(3288));
            InstanceHolder93.Call(this.refreshLabel, EmbeddedStringReader.ReadString(752));
            ServiceHolder082.Call(this.refreshLabel, new EventHandler(this.LoadHubs));
            InstanceHolder051.Call(this.tableLayoutPanel, EmbeddedDataReader.ReadInt32(3292));
            InstanceHolder050.Call(StaticHolder97.Call(this.tableLayoutPanel), SingletonHolder0562.Invoke((SizeType) EmbeddedDataReader.ReadInt32(3296), EmbeddedDataReader.ReadSingle(3300)));
            InstanceHolder050.Call(StaticHolder97.Call(this.tableLayoutPanel), SingletonHolder0562.Invoke((SizeType) EmbeddedDataReader.ReadInt32(3304), EmbeddedDataReader.ReadSingle(3308)));
            InstanceHolder050.Call(StaticHolder97.Call(this.tableLayoutPanel), SingletonHolder0562.Invoke((SizeType) EmbeddedDataReader.ReadInt32(3312), EmbeddedDataReader.ReadSingle(3316)));
            StaticHolder21.Call(TableControlsGetter.Call(this.tableLayoutPanel), this.folderCombo, EmbeddedDataReader.ReadInt32(3320), EmbeddedDataReader.ReadInt32(3324));
            StaticHolder21.Call(TableControlsGetter.Call(this.tableLayoutPanel), this.projectLabel, EmbeddedDataReader.ReadInt32(3328), EmbeddedDataReader.ReadInt32(3332));
            StaticHolder21.Call(TableControlsGetter.Call(this.tableLayoutPanel), this.browseButton, EmbeddedDataReader.ReadInt32(3336), EmbeddedDataReader.ReadInt32(3340));
            StaticHolder21.Call(TableControlsGetter.Call(this.tableLayoutPanel), this.projectCombo, EmbeddedDataReader.ReadInt32(3344), EmbeddedDataReader.ReadInt32(3348));
            StaticHolder21.Call(TableControlsGetter.Call(this.tableLayoutPanel), this.pathTextBox, EmbeddedDataReader.ReadInt32(3352), EmbeddedDataReader.ReadInt32(3356));
            StaticHolder21.Call(TableControlsGetter.Call(this.tableLayoutPanel), this.pathLabel, EmbeddedDataReader.ReadInt32(3360), EmbeddedDataReader.ReadInt32(3364));
            StaticHolder21.Call(TableControlsGetter.Call(this.tableLayoutPanel), this.folderLabel, EmbeddedDataReader.ReadInt32(3368), EmbeddedDataReader.ReadInt32(3372));
            ServiceHolder107.Call(this.tableLayoutPanel, (DockStyle) EmbeddedDataReader.ReadInt32(3376));
            ZinniaHolder.Call(this.tableLayoutPanel, new Point(EmbeddedDataReader.ReadInt32(3380), EmbeddedDataReader.ReadInt32(3384)));
            CaptionSetter.Call(this.tableLayoutPanel, EmbeddedStringReader.ReadString(14922));
            SingletonHolder0523.Call(this.tableLayoutPanel, EmbeddedDataReader.ReadInt32(3388));
            CrestAnchor.Call(RowStylesGetter.Call(this.tableLayoutPanel), RowStyleFactory.Invoke((SizeType) EmbeddedDataReader.ReadInt32(3392), EmbeddedDataReader.ReadSingle(3396)));
            CrestAnchor.Call(RowStylesGetter.Call(this.tableLayoutPanel), RowStyleFactory.Invoke((SizeType) EmbeddedDataReader.ReadInt32(3400), EmbeddedDataReader.ReadSingle(3404)));
            CrestAnchor.Call(RowStylesGetter.Call(this.tableLayoutPanel), RowStyleFactory.Invoke((SizeType) EmbeddedDataReader.ReadInt32(3408), EmbeddedDataReader.ReadSingle(3412)));
            CrestAnchor.Call(RowStylesGetter.Call(this.tableLayoutPanel), RowStyleFactory.Invoke((SizeType) EmbeddedDataReader.ReadInt32(3416), EmbeddedDataReader.ReadSingle(3420)));
            EnvelopeHolder2.Call(this.tableLayoutPanel, new Size(EmbeddedDataReader.ReadInt32(3424), EmbeddedDataReader.ReadInt32(3428)));
            ConstantHolder022.Call(this.tableLayoutPanel, EmbeddedDataReader.ReadInt32(3432));
            Quill2.Call(this.tableLayoutPanel, this.folderCombo, EmbeddedDataReader.ReadInt32(3436));
            ServiceHolder107.Call(this.folderCombo, (DockStyle) EmbeddedDataReader.ReadInt32(3440));
            SingletonHolder0964.Call(this.folderCombo, (ComboBoxStyle) EmbeddedDataReader.ReadInt32(3444));
            ZenithRegistry.Call(this.folderCombo, EmbeddedDataReader.ReadInt32(3448) != 0);
            ZinniaHolder.Call(this.folderCombo, new Point(EmbeddedDataReader.ReadInt32(3452), EmbeddedDataReader.ReadInt32(3456)));
            CaptionSetter.Call(this.folderCombo, EmbeddedStringReader.ReadString(14965));
            EnvelopeHolder2.Call(this.folderCombo, new Size(EmbeddedDataReader.ReadInt32(3460), EmbeddedDataReader.ReadInt32(3464)));
            ConstantHolder022.Call(this.folderCombo, EmbeddedDataReader.ReadInt32(3468));
            ValueHolder048.Call(this.projectLabel, (AnchorStyles) EmbeddedDataReader.ReadInt32(3472));
            Cargo.Call(this.projectLabel, EmbeddedDataReader.ReadInt32(3476) != 0);
            ZinniaHolder.Call(this.projectLabel, new Point(EmbeddedDataReader.ReadInt32(3480), EmbeddedDataReader.ReadInt32(3484)));
            CaptionSetter.Call(this.projectLabel, EmbeddedStringReader.ReadString(14998));
            EnvelopeHolder2.Call(this.projectLabel, new Size(EmbeddedDataReader.ReadInt32(3488), EmbeddedDataReader.ReadInt32(3492)));
            ConstantHolder022.Call(this.projectLabel, EmbeddedDataReader.ReadInt32(3496));
            InstanceHolder93.Call(this.projectLabel, EmbeddedStringReader.ReadString(15033));
            ValueHolder048.Call(this.browseButton, (AnchorStyles) EmbeddedDataReader.ReadInt32(3500));
            ZinniaHolder.Call(this.browseButton, new Point(EmbeddedDataReader.ReadInt32(3504), EmbeddedDataReader.ReadInt32(3508)));
            CaptionSetter.Call(this.browseButton, EmbeddedStringReader.ReadString(15048));
            EnvelopeHolder2.Call(this.browseButton, new Size(EmbeddedDataReader.ReadInt32(3512), EmbeddedDataReader.ReadInt32(3516)));
            ConstantHolder022.Call(this.browseButton, EmbeddedDataReader.ReadInt32(3520));
            InstanceHolder93.Call(this.browseButton, EmbeddedStringReader.ReadString(533));
            TaskSentinel50.Call(this.browseButton, EmbeddedDataReader.ReadInt32(3524) != 0);
            ServiceHolder082.Call(this.browseButton, new EventHandler(this.BrowseButton_Click));
            Quill2.Call(this.tableLayoutPanel, this.projectCombo, EmbeddedDataReader.ReadInt32(3528));
            ServiceHolder107.Call(this.projectCombo, (DockStyle) EmbeddedDataReader.ReadInt32(3532));
            SingletonHolder0964.Call(this.projectCombo, (ComboBoxStyle) EmbeddedDataReader.ReadInt32(3536));
            ZenithRegistry.Call(this.projectCombo, EmbeddedDataReader.ReadInt32(3540) != 0);
            ZinniaHolder.Call(this.projectCombo, new Point(EmbeddedDataReader.ReadInt32(3544), EmbeddedDataReader.ReadInt32(3548)));
            CaptionSetter.Call(this.projectCombo, EmbeddedStringReader.ReadString(15081));
            EnvelopeHolder2.Call(this.projectCombo, new Size(EmbeddedDataReader.ReadInt32(3552), EmbeddedDataReader.ReadInt32(3556)));
            ConstantHolder022.Call(this.projectCombo, EmbeddedDataReader.ReadInt32(3560));
            Slot73.Call(this.projectCombo, new EventHandler(this.ProjectCombo_SelectedIndexChanged));
            JettyHolder.Call(this.pathTextBox, InstanceHolder29.Invoke(EmbeddedDataReader.ReadInt32(3564), EmbeddedDataReader.ReadInt32(3568), EmbeddedDataReader.ReadInt32(3572)));
            ServiceHolder107.Call(this.pathTextBox, (DockStyle) EmbeddedDataReader.ReadInt32(3576));
            ZinniaHolder.Call(this.pathTextBox, new Point(EmbeddedDataReader.ReadInt32(3580), EmbeddedDataReader.ReadInt32(3584)));
            CaptionSetter.Call(this.pathTextBox, EmbeddedStringReader.ReadString(15122));
            Quilt.Call(this.pathTextBox, EmbeddedDataReader.ReadInt32(3588) != 0);
            EnvelopeHolder2.Call(this.pathTextBox, new Size(EmbeddedDataReader.ReadInt32(3592), EmbeddedDataReader.ReadInt32(3596)));
            ConstantHolder022.Call(this.pathTextBox, EmbeddedDataReader.ReadInt32(3600));
            ValueHolder048.Call(this.pathLabel, (AnchorStyles) EmbeddedDataReader.ReadInt32(3604));
            Cargo.Call(this.pathLabel, EmbeddedDataReader.ReadInt32(3608) != 0);
            ZinniaHolder.Call(this.pathLabel, new Point(EmbeddedDataReader.ReadInt32(3612), EmbeddedDataReader.ReadInt32(3616)));
            CaptionSetter.Call(this.pathLabel, EmbeddedStringReader.ReadString(15159));
            EnvelopeHolder2.Call(this.pathLabel, new Size(EmbeddedDataReader.ReadInt32(3620), EmbeddedDataReader.ReadInt32(3624)));
            ConstantHolder022.Call(this.pathLabel, EmbeddedDataReader.ReadInt32(3628));
            InstanceHolder93.Call(this.pathLabel, EmbeddedStringReader.ReadString(632));
            ValueHolder048.Call(this.folderLabel, (AnchorStyles) EmbeddedDataReader.ReadInt32(3632));
            Cargo.Call(this.folderLabel, EmbeddedDataReader.ReadInt32(3636) != 0);
            ZinniaHolder.Call(this.folderLabel, new Point(EmbeddedDataReader.ReadInt32(3640), EmbeddedDataReader.ReadInt32(3644)));
            CaptionSetter.Call(this.folderLabel, EmbeddedStringReader.ReadString(15192));
            EnvelopeHolder2.Call(this.folderLabel, new Size(EmbeddedDataReader.ReadInt32(3648), EmbeddedDataReader.ReadInt32(3652)));
            ConstantHolder022.Call(this.folderLabel, EmbeddedDataReader.ReadInt32(3656));
            InstanceHolder93.Call(this.folderLabel, EmbeddedStringReader.ReadString(15219));
            FjordHolder.Invoke(this, new SizeF(EmbeddedDataReader.ReadSingle(3660), EmbeddedDataReader.ReadSingle(3664)));
            AutoScaleModeSetter.Invoke(this, (AutoScaleMode) EmbeddedDataReader.ReadInt32(3668));
            SingletonHolder08.Call(ControlsAccessor.Invoke(this), this.groupBox);
            CaptionSetter.Invoke(this, EmbeddedStringReader.ReadString(15226));
            EnvelopeHolder2.Invoke(this, new Size(EmbeddedDataReader.ReadInt32(3672), EmbeddedDataReader.ReadInt32(3676)));
            Marshaller.Invoke(this, new EventHandler(this.ItemPickerControl_Load));
            Isle2.Call(this.groupBox, EmbeddedDataReader.ReadInt32(3680) != 0);
            SingletonHolder0662.Call(this.groupBox);
            Isle2.Call(this.tableLayoutPanel, EmbeddedDataReader.ReadInt32(3684) != 0);
            SingletonHolder0662.Call(this.tableLayoutPanel);
            Isle2.Invoke(this, EmbeddedDataReader.ReadInt32(3688) != 0);
        }
    }
}
