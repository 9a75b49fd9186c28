/*
 * Holds the form's state: a data table and sync object reachable from elsewhere in the assembly, a
 * busy flag, pending connections keyed by string, drag-and-drop bookkeeping, and the toolbar,
 * menu, grid and panel controls. No methods live here.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Talnelia._360Sync.WindowsSync;

namespace App
{
    internal sealed partial class FileSyncForm : Form
    {
        #region Constants and Fields Declaration

        private const string NotFoundText = "<not found>";
        private const string NoConnectionText = "<no connection>";
        internal System.Data.DataTable MappingTable;
        private DataGridViewTextBoxEditingControl EditingControl;
        internal FileSync Sync;
        private FormDirtyTracker Connection;
        private bool isBusy;
        /// <summary>
        /// Readonly and created here, so the dictionary exists before constructor code runs and is
        /// never replaced, though its contents can change; its default comparer treats keys
        /// differing only in case as distinct.
        /// </summary>
        private readonly Dictionary<string, IProjectConnection> PendingItems
            = new Dictionary<string, IProjectConnection>();

        #endregion

        #region Private instance fields

        /// <summary>
        /// Until assigned, dragBox is Rectangle.Empty and both indexes are 0, so 0 alone does not
        /// show that no drag is under way.
        /// </summary>
        private Rectangle dragBox;
        private int dragIndex;
        private int dropIndex;

        #endregion

        #region Windows Form Designer generated fields

        private System.ComponentModel.IContainer components;
        private ToolStripContainer toolStripHost;
        private ToolStrip mainToolStrip;
        private ToolStripButton exportButton;
        private DataGridView mappingGrid;
        private ToolStripSeparator firstSeparator;
        private ToolStripLabel countLabel2;
        private ToolStripButton stopButton;
        private ToolStripSeparator secondSeparator;
        private ToolStripLabel elapsedLabel;
        private ToolStripButton openButton;
        private ToolStripButton saveButton;
        /// <summary>
        /// Unlike the other controls, this one, SaveItem and versionLabel are internal, so other
        /// types in the assembly can reach them directly.
        /// </summary>
        internal ToolStripDropDownButton toolsDropDown;
        private TableLayoutPanel layoutPanel;
        private ToolStripMenuItem fileMenu;
        private Panel leftPanel;
        private PictureBox logoBox;
        private Label statusLabel;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem closeMenuItem;
        private ToolStripMenuItem exitItem;
        internal ToolStripMenuItem SaveItem;
        private Label countLabel;
        private Panel bottomPanel;
        private ToolStripMenuItem addRowItem;
        private ToolStripMenuItem removeMenuItem;
        private ToolStripMenuItem clearItem;
        private ToolStripSeparator exitSeparator;
        internal ToolStripLabel versionLabel;

        #endregion
    }
}
