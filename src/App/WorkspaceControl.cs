/*
 * A Windows Forms control that lets the user pick a workspace from a combo box and a folder inside
 * it, and exposes the choice through the IProjectConnection members. When it loads, it runs the
 * refresh handler. That handler reloads the workspace list into _workspaceCache and rebinds the
 * combo box, restoring the earlier selection when it can be found. Changing the combo box
 * selection stores the selected value and may show the resolved folder name. The browse button
 * opens a FolderBrowserForm for the current workspace and copies back the chosen path and name.
 */
using Talnelia.Asite.Dto.Workspace;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    internal sealed class WorkspaceControl : UserControl, IProjectConnection
    {
        /// <summary>
        /// Set by the constructor after InitializeComponent, so it is in place before the Load
        /// event starts the first refresh.
        /// </summary>
        internal AsiteSession2 _connection;

        /// <summary>
        /// Maps each workspace key to its display name and is rebuilt on every refresh.
        /// </summary>
        internal Dictionary<string, string> _workspaceCache;

        private IIntegrationExtension endPoint;

        private string projectId;

        private string folderId;

        private string additionalData;

        private IContainer components;

        private GroupBox groupBox;

        private Label workspaceLabel;

        private Button browseButton;

        internal ComboBox workspaceComboBox;

        internal TextBox detailsTextBox;

        private Label folderLabel;

        private Label refreshLabel;

        public WorkspaceControl(AsiteSession2 currentConnection)
        {
            this.InitializeComponent();
            this._connection = currentConnection;
        }

        /// <summary>
        /// Reuses the refresh handler so the first fill and a manual refresh load the combo box the
        /// same way.
        /// </summary>
        private void WorkspaceControl_Load(object sender, EventArgs e)
        {
            this.refreshLabel_Click(null, EventArgs.Empty);
        }

        private void workspaceComboBox_SelectionChanged(object sender, EventArgs e)
        {
            // Stores the combo box's selected value, cast to string, through SelectionSetter
            // before the folder context is checked.
            SelectionSetter.Call(this, StringCaster.CastToString(SelectedValueReader.Invoke(workspaceComboBox)));
            // The details box gets the name from GetFolderName only when StringValidator returns
            // false for the folder context.
            if (!StringValidator.Call(FolderContextReader.Call(this)))
            {
                detailsTextBox.Text = this.GetFolderName();
            }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            ColorBinder.Invoke(this, ConstantHolder91.Call());
            SingletonHolder4.Call();
            // Looks up the workspace for the stored workspace id, so the browser opens on that
            // workspace at the current folder.
            AsiteWorkspace asiteWorkspace = SingletonHolder0623.Invoke(Holder952.Call(this)).GetWorkspace(SingletonHolder0802.Call(this));
            FolderBrowserForm folderBrowserForm = new FolderBrowserForm(OptionHolder.Invoke(Holder952.Call(this))
                , asiteWorkspace, FolderContextReader.Call(this));
            try
            {
                ColorBinder.Invoke(this, SingletonHolder0982.Call());
                InstanceHolder93.Invoke(folderBrowserForm
                    .InfoLabel, InstanceHolder11.Call(EmbeddedStringReader.ReadString(13066), InstanceHolder019.Invoke(groupBox)));

                // The dialog result is compared with an embedded value; only on a match are the
                // selected path and name copied back, otherwise nothing changes.
                if ((int)InstanceHolder0634.Invoke(folderBrowserForm, this) == EmbeddedDataReader.ReadInt32(2184))
                {
                    InstanceHolder93.Invoke(detailsTextBox, folderBrowserForm.SelectedNodePath);
                    TaskSentinel15.Call(this, folderBrowserForm.SelectedNodeName);
                }
            }
            finally
            {
                // Disposal sits in finally so the form is released even if showing it throws.
                if (folderBrowserForm != null)
                {
                    ComponentDisposer.Invoke(folderBrowserForm);
                }
            }
        }

        private void refreshLabel_Click(object sender, EventArgs e)
        {
            // Read before the cache is replaced and the combo box is rebound, so the selection
            // restored below is the one held before this refresh.
            string workspace = SingletonHolder0802.Call(this);
            this._workspaceCache = StringMapHolder.Current;
            StaticHolder49.Invoke(workspaceComboBox, ServiceHolder018.Payload);

            // Sorted by the value later used as the display name and keyed by ConstantHolder46's
            // value; a repeated key makes ToDictionary throw, and the cache then keeps the value
            // assigned above.
            this._workspaceCache = SingletonHolder0623.Invoke(Holder952.Call(this))
            .GetWorkspaces()
            .OrderBy(w => SingletonHolder022.Invoke(w))                
            .ToDictionary(w => ConstantHolder46.Invoke(w), w => SingletonHolder022.Invoke(w)); // Linq construct            

            DisplayMemberSetter.Invoke(workspaceComboBox, EmbeddedStringReader.ReadString(281));
            ValueMemberSetter.Invoke(workspaceComboBox, EmbeddedStringReader.ReadString(288));            

            BindingSource workspaces = SingletonHolder483.Call(EngineHolder.Call(this), CurrentName.Name);
            // For example, with id "W1" and cache entry W1→"Alpha", the pair searched is
            // ("W1","Alpha"). If W1 is not cached, the id stands in as its own name. A null id
            // skips TryGetValue, which would throw on it.
            string workspaceName = workspace != null && this._workspaceCache.TryGetValue(workspace, out var cachedName) ? cachedName : workspace;
            // KeyValuePair equality compares both key and value, so a position is found only when
            // the bound list holds exactly that pair; otherwise IndexOf gives -1.
            workspaces.Position = workspaces.IndexOf(new KeyValuePair<string, string>(workspace, workspaceName));
            StaticHolder49.Invoke(workspaceComboBox, workspaces);
        }

        public IIntegrationExtension EndPoint { get => endPoint; set => endPoint = value; }

        public string ProjectId { get => projectId; set => projectId = value; }

        public string FolderId { get => folderId; set => folderId = value; }

        public string AdditionalData { get => additionalData; set => additionalData = value; }

        public string GetProjectName()
        {
            return SingletonHolder022.Invoke(SingletonHolder0623.Invoke(Holder952.Call(this))
                .GetWorkspace(SingletonHolder0802.Call(this)));
        }

        public string GetFolderName()
        {
            var fwList = SingletonHolder0623.Invoke(Holder952.Call(this))
                .GetWorkspace(SingletonHolder0802.Call(this));
            // Uses the workspace object and the folder context as they are at call time.
            return (OptionHolder.Invoke(Holder952.Call(this)).ResolveFolderName(fwList, FolderContextReader.Call(this)));
        }

        public bool ValidateReferences(MappingDialog mappingDialog, FileSyncForm fileSyncForm)
        {
            // Returns a fixed result read from embedded data; neither argument is used.
            return EmbeddedDataReader.ReadInt32(2188) != 0;
        }

        public bool TryGetCredential(out string credential)
        {
            // The credential is always the empty string; only the returned flag comes from
            // embedded data.
            credential = "";
            return EmbeddedDataReader.ReadInt32(2192) != 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (this.components != null)
                {
                    ComponentDisposer.Invoke(this.components);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box and its six child controls, adds the children to the group box and
        /// the group box to this control, sets layout and text from embedded data, and hands the
        /// browse, refresh, combo box and Load handlers to the helpers that attach them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = InstanceHolder843.Call();
            this.browseButton = InstanceHolder60.Call();
            this.workspaceLabel = LabelFactory.Call();
            this.detailsTextBox = SorrelHolder.Call();
            this.workspaceComboBox = InstanceHolder1066.Call();
            this.folderLabel = LabelFactory.Call();
            this.refreshLabel = LabelFactory.Call();
            ConstantHolder109.Invoke(this.groupBox);
            ConstantHolder109.Call(this);
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(this.groupBox), this.browseButton);
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(this.groupBox), this.workspaceLabel);
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(this.groupBox), this.detailsTextBox);
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(this.groupBox), this.workspaceComboBox);
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(this.groupBox), this.folderLabel);
            SingletonHolder08.Invoke(ControlsAccessor.Invoke(this.groupBox), this.refreshLabel);
            ServiceHolder107.Invoke(this.groupBox, (DockStyle)EmbeddedDataReader.ReadInt32(2196));
            ZinniaHolder.Invoke(this.groupBox, new Point(EmbeddedDataReader.ReadInt32(2200), EmbeddedDataReader.ReadInt32(2204)));
            InstanceHolder133.Invoke(this.groupBox, new Padding(EmbeddedDataReader.ReadInt32(2208), EmbeddedDataReader.ReadInt32(2212), EmbeddedDataReader.ReadInt32(2216), EmbeddedDataReader.ReadInt32(2220)));
            CaptionSetter.Invoke(this.groupBox, EmbeddedStringReader.ReadString(13163));
            ServiceHolder010.Invoke(this.groupBox, new Padding(EmbeddedDataReader.ReadInt32(2224), EmbeddedDataReader.ReadInt32(2228), EmbeddedDataReader.ReadInt32(2232), EmbeddedDataReader.ReadInt32(2236)));
            EnvelopeHolder2.Invoke(this.groupBox, new Size(EmbeddedDataReader.ReadInt32(2240), EmbeddedDataReader.ReadInt32(2244)));
            ConstantHolder022.Invoke(this.groupBox, EmbeddedDataReader.ReadInt32(2248));
            InstanceHolder0063.Invoke(this.groupBox, EmbeddedDataReader.ReadInt32(2252) != 0);
            InstanceHolder93.Invoke(this.groupBox, EmbeddedStringReader.ReadString(13190));
            ValueHolder048.Invoke(this.browseButton, (AnchorStyles)EmbeddedDataReader.ReadInt32(2256));
            ZinniaHolder.Invoke(this.browseButton, new Point(EmbeddedDataReader.ReadInt32(2260), EmbeddedDataReader.ReadInt32(2264)));
            InstanceHolder133.Invoke(this.browseButton, new Padding(EmbeddedDataReader.ReadInt32(2268), EmbeddedDataReader.ReadInt32(2272), EmbeddedDataReader.ReadInt32(2276), EmbeddedDataReader.ReadInt32(2280)));
            CaptionSetter.Invoke(this.browseButton, EmbeddedStringReader.ReadString(13201));
            EnvelopeHolder2.Invoke(this.browseButton, new Size(EmbeddedDataReader.ReadInt32(2284), EmbeddedDataReader.ReadInt32(2288)));
            ConstantHolder022.Invoke(this.browseButton, EmbeddedDataReader.ReadInt32(2292));
            InstanceHolder93.Invoke(this.browseButton, EmbeddedStringReader.ReadString(533));
            TaskSentinel50.Invoke(this.browseButton, EmbeddedDataReader.ReadInt32(2296) != 0);
            ServiceHolder082.Invoke(this.browseButton, new EventHandler(this.browseButton_Click));
            Cargo.Invoke(this.workspaceLabel, EmbeddedDataReader.ReadInt32(2300) != 0);
            ZinniaHolder.Invoke(this.workspaceLabel, new Point(EmbeddedDataReader.ReadInt32(2304), EmbeddedDataReader.ReadInt32(2308)));
            InstanceHolder133.Invoke(this.workspaceLabel, new Padding(EmbeddedDataReader.ReadInt32(2312), EmbeddedDataReader.ReadInt32(2316), EmbeddedDataReader.ReadInt32(2320), EmbeddedDataReader.ReadInt32(2324)));
            CaptionSetter.Invoke(this.workspaceLabel, EmbeddedStringReader.ReadString(13248));
            EnvelopeHolder2.Invoke(this.workspaceLabel, new Size(EmbeddedDataReader.ReadInt32(2328), EmbeddedDataReader.ReadInt32(2332)));
            ConstantHolder022.Invoke(this.workspaceLabel, EmbeddedDataReader.ReadInt32(2336));
            InstanceHolder93.Invoke(this.workspaceLabel, EmbeddedStringReader.ReadString(13287));
            ValueHolder048.Invoke(this.detailsTextBox, (AnchorStyles)EmbeddedDataReader.ReadInt32(2340));
            JettyHolder.Invoke(this.detailsTextBox, InstanceHolder29.Call(EmbeddedDataReader.ReadInt32(2344), EmbeddedDataReader.ReadInt32(2348), EmbeddedDataReader.ReadInt32(2352)));
            ZinniaHolder.Invoke(this.detailsTextBox, new Point(EmbeddedDataReader.ReadInt32(2356), EmbeddedDataReader.ReadInt32(2360)));
            InstanceHolder133.Invoke(this.detailsTextBox, new Padding(EmbeddedDataReader.ReadInt32(2364), EmbeddedDataReader.ReadInt32(2368), EmbeddedDataReader.ReadInt32(2372), EmbeddedDataReader.ReadInt32(2376)));
            CaptionSetter.Invoke(this.detailsTextBox, EmbeddedStringReader.ReadString(13306));
            Quilt.Invoke(this.detailsTextBox, EmbeddedDataReader.ReadInt32(2380) != 0);
            EnvelopeHolder2.Invoke(this.detailsTextBox, new Size(EmbeddedDataReader.ReadInt32(2384), EmbeddedDataReader.ReadInt32(2388)));
            ConstantHolder022.Invoke(this.detailsTextBox, EmbeddedDataReader.ReadInt32(2392));
            ValueHolder048.Invoke(this.workspaceComboBox, (AnchorStyles)EmbeddedDataReader.ReadInt32(2396));
            SingletonHolder0964.Invoke(this.workspaceComboBox, (ComboBoxStyle)EmbeddedDataReader.ReadInt32(2400));
            ZenithRegistry.Invoke(this.workspaceComboBox, EmbeddedDataReader.ReadInt32(2404) != 0);
            ZinniaHolder.Invoke(this.workspaceComboBox, new Point(EmbeddedDataReader.ReadInt32(2408), EmbeddedDataReader.ReadInt32(2412)));
            InstanceHolder133.Invoke(this.workspaceComboBox, new Padding(EmbeddedDataReader.ReadInt32(2416), EmbeddedDataReader.ReadInt32(2420), EmbeddedDataReader.ReadInt32(2424), EmbeddedDataReader.ReadInt32(2428)));
            CaptionSetter.Invoke(this.workspaceComboBox, EmbeddedStringReader.ReadString(13343));
            EnvelopeHolder2.Invoke(this.workspaceComboBox, new Size(EmbeddedDataReader.ReadInt32(2432), EmbeddedDataReader.ReadInt32(2436)));
            ConstantHolder022.Invoke(this.workspaceComboBox, EmbeddedDataReader.ReadInt32(2440));
            Slot73.Invoke(this.workspaceComboBox, new EventHandler(this.workspaceComboBox_SelectionChanged));
            Cargo.Invoke(this.folderLabel, EmbeddedDataReader.ReadInt32(2444) != 0);
            ZinniaHolder.Invoke(this.folderLabel, new Point(EmbeddedDataReader.ReadInt32(2448), EmbeddedDataReader.ReadInt32(2452)));
            InstanceHolder133.Invoke(this.folderLabel, new Padding(EmbeddedDataReader.ReadInt32(2456), EmbeddedDataReader.ReadInt32(2460), EmbeddedDataReader.ReadInt32(2464), EmbeddedDataReader.ReadInt32(2468)));
            CaptionSetter.Invoke(this.folderLabel, EmbeddedStringReader.ReadString(13384));
            EnvelopeHolder2.Invoke(this.folderLabel, new Size(EmbeddedDataReader.ReadInt32(2472), EmbeddedDataReader.ReadInt32(2476)));
            ConstantHolder022.Invoke(this.folderLabel, EmbeddedDataReader.ReadInt32(2480));
            InstanceHolder93.Invoke(this.folderLabel, EmbeddedStringReader.ReadString(632));
            Cargo.Invoke(this.refreshLabel, EmbeddedDataReader.ReadInt32(2484) != 0);
            ColorBinder.Invoke(this.refreshLabel, DefaultStandard.Call());
            FontSetter.Invoke(this.refreshLabel, FontFactory.Call(EmbeddedStringReader.ReadString(688), EmbeddedDataReader.ReadSingle(2488), (FontStyle)EmbeddedDataReader.ReadInt32(2492), (GraphicsUnit)EmbeddedDataReader.ReadInt32(2496), (byte)EmbeddedDataReader.ReadInt32(2500)));
            DefaultHolder113.Invoke(this.refreshLabel, SingletonHolder0511.Call());
            ZinniaHolder.Invoke(this.refreshLabel, new Point(EmbeddedDataReader.ReadInt32(2504), EmbeddedDataReader.ReadInt32(2508)));
            InstanceHolder133.Invoke(this.refreshLabel, new Padding(EmbeddedDataReader.ReadInt32(2512), EmbeddedDataReader.ReadInt32(2516), EmbeddedDataReader.ReadInt32(2520), EmbeddedDataReader.ReadInt32(2524)));
            CaptionSetter.Invoke(this.refreshLabel, EmbeddedStringReader.ReadString(729));
            EnvelopeHolder2.Invoke(this.refreshLabel, new Size(EmbeddedDataReader.ReadInt32(2528), EmbeddedDataReader.ReadInt32(2532)));
            ConstantHolder022.Invoke(this.refreshLabel, EmbeddedDataReader.ReadInt32(2536));
            InstanceHolder93.Invoke(this.refreshLabel, EmbeddedStringReader.ReadString(752));
            ServiceHolder082.Invoke(this.refreshLabel, new EventHandler(this.refreshLabel_Click));
            FjordHolder.Call(this, new SizeF(EmbeddedDataReader.ReadSingle(2540), EmbeddedDataReader.ReadSingle(2544)));
            AutoScaleModeSetter.Call(this, (AutoScaleMode)EmbeddedDataReader.ReadInt32(2548));
            SingletonHolder08.Invoke(ControlsAccessor.Call(this), this.groupBox);
            InstanceHolder133.Call(this, new Padding(EmbeddedDataReader.ReadInt32(2552), EmbeddedDataReader.ReadInt32(2556), EmbeddedDataReader.ReadInt32(2560), EmbeddedDataReader.ReadInt32(2564)));
            CaptionSetter.Call(this, EmbeddedStringReader.ReadString(13417));
            EnvelopeHolder2.Call(this, new Size(EmbeddedDataReader.ReadInt32(2568), EmbeddedDataReader.ReadInt32(2572)));
            Marshaller.Call(this, new EventHandler(this.WorkspaceControl_Load));
            Isle2.Invoke(this.groupBox, EmbeddedDataReader.ReadInt32(2576) != 0);
            SingletonHolder0662.Invoke(this.groupBox);
            Isle2.Call(this, EmbeddedDataReader.ReadInt32(2580) != 0);
        }
    }
}
