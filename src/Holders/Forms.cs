using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System;
using Talnelia.Asite.Dto.Workspace;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
	internal static class EnabledBinder
	{
		internal static void Apply(ToolStripItem item, bool value) { item.Visible = value; }
	}

	internal static class StateHolder39
	{
		internal static void Apply(ToolStripItem item, string value) { item.Text = value; }
		internal static void Invoke(ToolStripItem item, string value) { item.Text = value; }
	}

	internal static class TipTextBinder
	{
		internal static void Apply(ToolTip toolTip, int value) { toolTip.AutoPopDelay = value; }
	}

	internal static class TipDelayBinder
	{
		internal static void Apply(ToolTip toolTip, int value) { toolTip.InitialDelay = value; }
	}

	internal static class KnotAnchor
	{
		internal static void Apply(ToolTip toolTip, bool value) { toolTip.ShowAlways = value; }
	}

	internal static class MessageBoxInvoker
	{
		internal static DialogResult Call(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
	}

	internal static class InstanceHolder019
	{
		internal static string Invoke(Control control) { return control.Text; }
		internal static string Call(Control control) { return control.Text; }
		internal static string Apply(Control control) { return control.Text; }
	}

	internal static class ToolStripMenuItemCaster
	{
		internal static ToolStripMenuItem CastToToolStripMenuItem(object value) { return (ToolStripMenuItem)value; }
	}

	internal static class MenuItemTagAccessor
	{
		internal static object Invoke(ToolStripItem item) { return item.Tag; }
	}

	internal static class InstanceHolder0244
	{
		internal static bool Invoke(ToolStripMenuItem item) { return item.Checked; }
		internal static bool Call(ToolStripMenuItem item) { return item.Checked; }
	}

	internal static class SharedHolder812
	{
		internal static ToolStripItemCollection Invoke(ToolStripDropDownItem item) { return item.DropDownItems; }
	}

	internal static class ColorBinder
	{
		internal static void Invoke(Control control, Cursor cursor) { control.Cursor = cursor; }
		internal static void Call(Control control, Cursor cursor) { control.Cursor = cursor; }
		internal static void Apply(Control control, Cursor cursor) { control.Cursor = cursor; }
	}

	internal static class SingletonHolder0982
	{
		internal static Cursor Invoke() { return Cursors.Default; }
		internal static Cursor Call() { return Cursors.Default; }
	}

	internal static class DefaultHolder892
	{
		internal static string Invoke(ToolStripComboBox comboBox) { return comboBox.Text; }
	}

	internal static class DashboardHolder
	{
		internal static DataGridViewSelectedRowCollection Invoke(DataGridView grid) { return grid.SelectedRows; }
	}

	internal static class Yew
	{
		internal static DataGridViewRow Invoke(DataGridViewSelectedRowCollection rows, int index) { return rows[index]; }
	}

	internal static class RowCellsAccessor
	{
		internal static DataGridViewCellCollection Invoke(DataGridViewRow row) { return row.Cells; }
	}

	internal static class InstanceHolder1342
	{
		internal static object Invoke(DataGridViewCell cell) { return cell.Value; }
	}

	internal static class ConstantHolder065
	{
		internal static void Call(string text) { Clipboard.SetText(text); }
	}

	internal static class GingerHolder
	{
		internal static void Invoke(IConnectionSettings settings) { settings.TestConnection(); }
	}

	internal static class SettingsCast
	{
		internal static IConnectionSettings CastTo(object value) { return (IConnectionSettings)value; }
	}

	internal static class StaticHolder015
	{
		internal static DataTable Create() { return new DataTable(); }
	}

	internal static class Slot122
	{
		internal static IIntegration Value;
	}

	internal static class MenuItems
	{
		internal static ToolStripMenuItem Root;
	}

	internal static class SlotHolder090
	{
		internal static bool Get() { return Talnelia._360Sync.WindowsSync.FeatureSetManager.AllowLiteFeaturesOnly(); }
		internal static bool Invoke() { return Talnelia._360Sync.WindowsSync.FeatureSetManager.AllowLiteFeaturesOnly(); }
	}

	internal static class Quiver
	{
		internal static ulong Invoke(Talnelia._360Sync.Platform.ApplicationSettings settings) { return settings.DisabledDataSources; }
	}

	internal static class KudzuHolder
	{
		internal static bool Invoke(IEnumerable<IntegrationExtensions.Requirements> requirements, IntegrationExtensions.Requirements requirement) { return System.Linq.Enumerable.Contains(requirements, requirement); }
	}

	internal static class InstanceHolder0794
	{
		internal static List<Type> Invoke(FeatureLockRegistry registry) { return registry.Types; }
	}

	internal static class InstanceHolder044
	{
		internal static bool Invoke(List<Type> types, Type type) { return types.Contains(type); }
	}

	internal static class PairKeyReader
	{
		internal static string Invoke(DisplayValuePair<string, IntegrationExtensions.Requirements> pair) { return pair.Display; }
	}

	internal static class SingletonHolder0084
	{
		internal static string Apply(Type type) { return type.Name; }
		internal static string Invoke(Type type) { return type.Name; }
	}

	internal static class ValueHolder041
	{
		internal static bool Invoke(Type type) { return type.IsAbstract; }
	}

	internal static class StateHolder97
	{
		internal static bool Invoke(Type baseType, Type type) { return baseType.IsAssignableFrom(type); }
	}

	internal static class SharedHolder31
	{
		internal static MainForm.SelectorCache Call() { return new MainForm.SelectorCache(); }
	}
}

namespace App
{
	internal static class InstanceHolder010
	{
		internal static void Invoke(IIntegration integration, bool isNew) { integration.OpenConfigEditor(isNew); }
	}

	internal static class DefaultHolder41
	{
		internal static void Invoke(IIntegration integration, bool isNew) { integration.OpenPublishModelConfigEditor(isNew); }
	}

	internal static class ConstantHolder087
	{
		internal static string Invoke(Exception ex) { return ex.StackTrace; }
	}

	internal static class Cd50e4daTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(IConnectionSettings).TypeHandle; }
	}

	internal static class IntegrationTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(IIntegration).TypeHandle; }
	}

	internal static class SingletonHolder962
	{
		internal static void Invoke(PictureBox pictureBox, Image image) { pictureBox.Image = image; }
	}

	internal static class MenuClickHook
	{
		internal static void Invoke(ToolStripMenuItem item, EventHandler handler) { item.CheckedChanged += handler; }
	}

	internal static class DefaultHolder078
	{
		internal static void Invoke(ToolStripMenuItem item, bool value) { item.Checked = value; }
	}

	internal static class SingletonHolder0733
	{
		internal static void Invoke(DataGridView grid, bool value) { grid.AutoGenerateColumns = value; }
	}

	internal static class SharedHolder782
	{
		internal static void Invoke(DataGridView grid, object dataSource) { grid.DataSource = dataSource; }
	}

	internal static class TaskSlot040
	{
		internal static void Invoke(DataGridView grid, int value) { grid.RowHeadersWidth = value; }
	}

	internal static class SharedHolder08
	{
		internal static DataGridViewColumnCollection Invoke(DataGridView grid) { return grid.Columns; }
	}

	internal static class SharedHolder47
	{
		internal static DataGridViewColumn Invoke(DataGridViewColumnCollection columns, string columnName) { return columns[columnName]; }
	}

	internal static class SharedHolder141
	{
		internal static void Invoke(DataGridViewColumn column, bool value) { column.Visible = value; }
	}

	internal static class ColumnSizeHolder
	{
		internal static void Invoke(DataGridViewColumn column, int value) { column.Width = value; }
	}

	internal static class CouplingHolder
	{
		internal static void Invoke(DataGridViewColumn column, DataGridViewAutoSizeColumnMode mode) { column.AutoSizeMode = mode; }
	}
}

namespace App
{
	internal static class EditingControlHolder
	{
		internal static DataGridViewTextBoxEditingControl EditingControl;
	}

	internal static class InstanceHolder93
	{
		internal static void Invoke(Control control, string text) { control.Text = text; }
		internal static void Invoke(ToolStripItem item, string text) { item.Text = text; }
		internal static void Call(Control control, string text) { control.Text = text; }
		internal static void Call(ToolStripItem item, string text) { item.Text = text; }
		internal static void Apply(Control control, string text) { control.Text = text; }
		internal static void Apply(ToolStripItem item, string text) { item.Text = text; }
		internal static void SetText(Control control, string text) { control.Text = text; }
		internal static void SetText(ToolStripItem item, string text) { item.Text = text; }
	}

	internal static class SingletonHolder4
	{
		internal static void Invoke() { Application.DoEvents(); }
		internal static void Call() { Application.DoEvents(); }
		internal static void ProcessEvents() { Application.DoEvents(); }
	}

	internal static class InstanceHolder1211
	{
		internal static ToolStripButton Call() { return new ToolStripButton(); }
		internal static ToolStripButton GetValue() { return new ToolStripButton(); }
	}

	internal static class AmberHolder
	{
		internal static Color Invoke(ToolStripItem item) { return item.BackColor; }
		internal static Color ToColor(ToolStripItem item) { return item.BackColor; }
	}

	internal static class SingletonHolder794
	{
		internal static void Invoke(ToolStripItem item, Color color) { item.BackColor = color; }
		internal static void SetBackColor(ToolStripItem item, Color color) { item.BackColor = color; }
	}
}

namespace App
{
	internal static class ValueHolder100
	{
		internal static Type TargetType;
	}

	internal static class ServiceHolder112
	{
		internal static System.Data.DataRow Row;
	}

	internal static class FourthCapturedTypeCaster
	{
		internal static FolderPickerControl Cast(object value) { return (FolderPickerControl)value; }
	}
}

namespace App
{
	internal static class SlotHolder068
	{
		internal static string Invoke(FolderSelectorControl control) { return control.FolderId; }
	}

	internal static class InstanceHolder843
	{
		internal static GroupBox Call() { return new GroupBox(); }
		internal static GroupBox Invoke() { return new GroupBox(); }
	}

	internal static class LabelFactory
	{
		internal static Label Call() { return new Label(); }
		internal static Label Invoke() { return new Label(); }
	}

	internal static class Mosaic
	{
		internal static TableLayoutPanel Invoke() { return new TableLayoutPanel(); }
	}

	internal static class InstanceHolder1066
	{
		internal static ComboBox Call() { return new ComboBox(); }
		internal static ComboBox Invoke() { return new ComboBox(); }
	}

	internal static class InstanceHolder60
	{
		internal static Button Call() { return new Button(); }
		internal static Button Invoke() { return new Button(); }
	}

	internal static class SorrelHolder
	{
		internal static TextBox Call() { return new TextBox(); }
		internal static TextBox Invoke() { return new TextBox(); }
	}

	internal static class ConstantHolder109
	{
		internal static void Call(Control control) { control.SuspendLayout(); }
		internal static void Invoke(Control control) { control.SuspendLayout(); }
	}

	internal static class SingletonHolder0662
	{
		internal static void Call(Control control) { control.PerformLayout(); }
		internal static void Invoke(Control control) { control.PerformLayout(); }
	}

	internal static class Isle2
	{
		internal static void Call(Control control, bool performLayout) { control.ResumeLayout(performLayout); }
		internal static void Invoke(Control control, bool performLayout) { control.ResumeLayout(performLayout); }
	}

	internal static class ControlsAccessor
	{
		internal static Control.ControlCollection Call(Control control) { return control.Controls; }
		internal static Control.ControlCollection Invoke(Control control) { return control.Controls; }
	}

	internal static class SingletonHolder08
	{
		internal static void Invoke(Control.ControlCollection controls, Control control) { controls.Add(control); }
		internal static void Apply(Control.ControlCollection controls, Control control) { controls.Add(control); }
		internal static void Call(Control.ControlCollection controls, Control control) { controls.Add(control); }
	}

	internal static class ServiceHolder107
	{
		internal static void Invoke(Control control, DockStyle dock) { control.Dock = dock; }
		internal static void Apply(Control control, DockStyle dock) { control.Dock = dock; }
		internal static void Call(Control control, DockStyle dock) { control.Dock = dock; }
	}

	internal static class ZinniaHolder
	{
		internal static void Invoke(Control control, Point location) { control.Location = location; }
		internal static void Apply(Control control, Point location) { control.Location = location; }
		internal static void Call(Control control, Point location) { control.Location = location; }
	}

	internal static class CaptionSetter
	{
		internal static void Apply(Control control, string name) { control.Name = name; }
		internal static void Call(Control control, string name) { control.Name = name; }
		internal static void Invoke(Control control, string name) { control.Name = name; }
	}

	internal static class ServiceHolder010
	{
		internal static void Call(Control control, Padding padding) { control.Padding = padding; }
		internal static void Invoke(Control control, Padding padding) { control.Padding = padding; }
	}

	internal static class EnvelopeHolder2
	{
		internal static void Apply(Control control, Size size) { control.Size = size; }
		internal static void Call(Control control, Size size) { control.Size = size; }
		internal static void Invoke(Control control, Size size) { control.Size = size; }
	}

	internal static class ConstantHolder022
	{
		internal static void Invoke(Control control, int tabIndex) { control.TabIndex = tabIndex; }
		internal static void Apply(Control control, int tabIndex) { control.TabIndex = tabIndex; }
		internal static void Call(Control control, int tabIndex) { control.TabIndex = tabIndex; }
	}

	internal static class InstanceHolder0063
	{
		internal static void Call(Control control, bool tabStop) { control.TabStop = tabStop; }
		internal static void Invoke(Control control, bool tabStop) { control.TabStop = tabStop; }
	}

	internal static class ValueHolder048
	{
		internal static void Invoke(Control control, AnchorStyles anchor) { control.Anchor = anchor; }
		internal static void Call(Control control, AnchorStyles anchor) { control.Anchor = anchor; }
	}

	internal static class Cargo
	{
		internal static void Invoke(Control control, bool autoSize) { control.AutoSize = autoSize; }
		internal static void Call(Control control, bool autoSize) { control.AutoSize = autoSize; }
	}

	internal static class DefaultStandard
	{
		internal static Cursor Call() { return Cursors.Hand; }
		internal static Cursor Invoke() { return Cursors.Hand; }
	}

	internal static class FontFactory
	{
		internal static Font Call(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet) { return new Font(familyName, emSize, style, unit, gdiCharSet); }
		internal static Font Invoke(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet) { return new Font(familyName, emSize, style, unit, gdiCharSet); }
	}

	internal static class FontSetter
	{
		internal static void Call(Control control, Font font) { control.Font = font; }
		internal static void Invoke(Control control, Font font) { control.Font = font; }
	}

	internal static class DefaultHolder113
	{
		internal static void Call(Control control, Color color) { control.ForeColor = color; }
		internal static void Invoke(Control control, Color color) { control.ForeColor = color; }
	}

	internal static class SingletonHolder0511
	{
		internal static Color Call() { return SystemColors.HotTrack; }
		internal static Color Invoke() { return SystemColors.HotTrack; }
	}

	internal static class JettyHolder
	{
		internal static void Call(Control control, Color color) { control.BackColor = color; }
		internal static void Invoke(Control control, Color color) { control.BackColor = color; }
	}

	internal static class ServiceHolder082
	{
		internal static void Call(Control control, EventHandler handler) { control.Click += handler; }
		internal static void Invoke(Control control, EventHandler handler) { control.Click += handler; }
	}

	internal static class InstanceHolder051
	{
		internal static void Call(TableLayoutPanel panel, int columnCount) { panel.ColumnCount = columnCount; }
	}

	internal static class SingletonHolder0523
	{
		internal static void Call(TableLayoutPanel panel, int rowCount) { panel.RowCount = rowCount; }
	}

	internal static class StaticHolder97
	{
		internal static TableLayoutColumnStyleCollection Call(TableLayoutPanel panel) { return panel.ColumnStyles; }
	}

	internal static class InstanceHolder050
	{
		internal static int Call(TableLayoutColumnStyleCollection styles, ColumnStyle style) { return styles.Add(style); }
	}

	internal static class SingletonHolder0562
	{
		internal static ColumnStyle Invoke(SizeType sizeType, float width) { return new ColumnStyle(sizeType, width); }
	}

	internal static class RowStylesGetter
	{
		internal static TableLayoutRowStyleCollection Call(TableLayoutPanel panel) { return panel.RowStyles; }
	}

	internal static class RowStyleFactory
	{
		internal static RowStyle Invoke(SizeType sizeType, float height) { return new RowStyle(sizeType, height); }
	}

	internal static class CrestAnchor
	{
		internal static int Call(TableLayoutRowStyleCollection styles, RowStyle style) { return styles.Add(style); }
	}

	internal static class TableControlsGetter
	{
		internal static TableLayoutControlCollection Call(TableLayoutPanel panel) { return (TableLayoutControlCollection)panel.Controls; }
	}

	internal static class StaticHolder21
	{
		internal static void Call(TableLayoutControlCollection controls, Control control, int column, int row) { controls.Add(control, column, row); }
	}

	internal static class Quill2
	{
		internal static void Call(TableLayoutPanel panel, Control control, int span) { panel.SetColumnSpan(control, span); }
	}

	internal static class SingletonHolder0964
	{
		internal static void Call(ComboBox comboBox, ComboBoxStyle style) { comboBox.DropDownStyle = style; }
		internal static void Invoke(ComboBox comboBox, ComboBoxStyle style) { comboBox.DropDownStyle = style; }
	}

	internal static class ZenithRegistry
	{
		internal static void Call(ListControl control, bool enabled) { control.FormattingEnabled = enabled; }
		internal static void Invoke(ListControl control, bool enabled) { control.FormattingEnabled = enabled; }
	}

	internal static class Quilt
	{
		internal static void Call(TextBoxBase textBox, bool readOnly) { textBox.ReadOnly = readOnly; }
		internal static void Invoke(TextBoxBase textBox, bool readOnly) { textBox.ReadOnly = readOnly; }
	}

	internal static class TaskSentinel50
	{
		internal static void Call(ButtonBase button, bool value) { button.UseVisualStyleBackColor = value; }
		internal static void Invoke(ButtonBase button, bool value) { button.UseVisualStyleBackColor = value; }
	}

	internal static class FjordHolder
	{
		internal static void Call(ContainerControl control, SizeF dimensions) { control.AutoScaleDimensions = dimensions; }
		internal static void Invoke(ContainerControl control, SizeF dimensions) { control.AutoScaleDimensions = dimensions; }
	}

	internal static class AutoScaleModeSetter
	{
		internal static void Call(ContainerControl control, AutoScaleMode mode) { control.AutoScaleMode = mode; }
		internal static void Invoke(ContainerControl control, AutoScaleMode mode) { control.AutoScaleMode = mode; }
	}

	internal static class Marshaller
	{
		internal static void Call(UserControl control, EventHandler handler) { control.Load += handler; }
		internal static void Invoke(UserControl control, EventHandler handler) { control.Load += handler; }
	}

	internal static class Slot73
	{
		internal static void Call(ComboBox comboBox, EventHandler handler) { comboBox.SelectedIndexChanged += handler; }
		internal static void Invoke(ComboBox comboBox, EventHandler handler) { comboBox.SelectedIndexChanged += handler; }
	}

	internal static class SelectionChangedRemover
	{
		internal static void Call(ComboBox comboBox, EventHandler handler) { comboBox.SelectedIndexChanged -= handler; }
	}

	internal static class StaticHolder49
	{
		internal static void Call(ListControl control, object dataSource) { control.DataSource = dataSource; }
		internal static void Invoke(ListControl control, object dataSource) { control.DataSource = dataSource; }
	}

	internal static class DisplayMemberSetter
	{
		internal static void Call(ListControl control, string member) { control.DisplayMember = member; }
		internal static void Invoke(ListControl control, string member) { control.DisplayMember = member; }
	}

	internal static class ValueMemberSetter
	{
		internal static void Call(ListControl control, string member) { control.ValueMember = member; }
		internal static void Invoke(ListControl control, string member) { control.ValueMember = member; }
	}

	internal static class SelectedValueGetter
	{
		internal static object Call(ListControl control) { return control.SelectedValue; }
	}

	internal static class SingletonHolder1333
	{
		internal static ComboBox.ObjectCollection Call(ComboBox comboBox) { return comboBox.Items; }
		internal static ComboBox.ObjectCollection Invoke(ComboBox comboBox) { return comboBox.Items; }
	}

	internal static class TaskSlot038
	{
		internal static void Call(ComboBox comboBox, object item) { comboBox.SelectedItem = item; }
	}

	internal static class SingletonHolder483
	{
		internal static BindingSource Call(object dataSource, string dataMember) { return new BindingSource(dataSource, dataMember); }
		internal static BindingSource Invoke(object dataSource, string dataMember) { return new BindingSource(dataSource, dataMember); }
	}

	internal static class SingletonHolder512
	{
		internal static object Invoke(Control control) { return control.Tag; }
	}

	internal static class InstanceHolder0073
	{
		internal static void Invoke(Control control, object tag) { control.Tag = tag; }
	}

	internal static class InstanceHolder0594
	{
		internal static EventArgs Call() { return EventArgs.Empty; }
		internal static EventArgs Invoke() { return EventArgs.Empty; }
	}

	internal static class InstanceHolder0634
	{
		internal static DialogResult Call(Form form, IWin32Window owner) { return form.ShowDialog(owner); }
		internal static DialogResult Invoke(Form form, IWin32Window owner) { return form.ShowDialog(owner); }
	}

	internal static class TaskSlot001
	{
		internal static void Call(TreeView tree, TreeViewEventHandler handler) { tree.AfterCheck += handler; }
	}

	internal static class TreeEventNodeGetter
	{
		internal static TreeNode Call(TreeViewEventArgs e) { return e.Node; }
	}

	internal static class InstanceHolder027
	{
		internal static TreeNodeCollection Call(TreeNode node) { return node.Nodes; }
	}

	internal static class StateHolder54
	{
		internal static TreeNode Call(TreeView tree) { return tree.SelectedNode; }
	}

	internal static class NodeTextReader
	{
		internal static string Call(TreeNode node) { return node.Text; }
	}

	internal static class EndPointGetter
	{
		internal static IIntegrationExtension Invoke(ItemPickerControl picker) { return picker.EndPoint; }
	}

	internal static class SingletonHolder863
	{
		internal static string Invoke(ItemPickerControl picker) { return picker.ProjectId; }
	}

	internal static class InstanceDefaultHolder067
	{
		internal static void Invoke(ItemPickerControl picker, string value) { picker.ProjectId = value; }
	}

	internal static class ServiceHolder049
	{
		internal static string Invoke(ItemPickerControl picker) { return picker.FolderId; }
	}

	internal static class BannerHolder
	{
		internal static void Invoke(ItemPickerControl picker, string value) { picker.FolderId = value; }
	}

	internal static class DualSlotHolder081
	{
		internal static string Invoke(ItemPickerControl picker) { return picker.ItemId; }
		internal static string Get(ItemPickerControl picker) { return picker.ItemId; }
	}

	internal static class SlotWriter
	{
		internal static void Invoke(ItemPickerControl picker, string value) { picker.ItemId = value; }
	}

	internal static class InstanceHolder534
	{
		internal static string Invoke(ItemPickerControl picker) { return picker.AdditionalData; }
	}

	internal static class SingletonHolder0303
	{
		internal static void Invoke(ItemPickerControl picker, string value) { picker.AdditionalData = value; }
	}
}

namespace App
{
	internal static class SingletonHolder1237
	{
		internal static void Set(PublishSettingsForm form, string sourceName) { form.SourceName = sourceName; }
	}

	internal static class FormStateReader
	{
		internal static string Get(PublishSettingsForm form) { return form.SourceName; }
	}

	internal static class PickerValueSetter
	{
		internal static void Set(ItemPickerControl picker, string itemId) { picker.ItemId = itemId; }
	}

	internal static class DefaultHolder812
	{
		internal static string Get(IProjectConnection connection) { return connection.AdditionalData; }
	}

	internal static class InstanceHolder0724
	{
		internal static string Get(IProjectConnection connection) { return connection.ProjectId; }
	}

	internal static class DrumHolder
	{
		internal static string Get(IProjectConnection connection) { return connection.FolderId; }
	}

	internal static class InstanceHolder045
	{
		internal static Form Get(Form form) { return form.Owner; }
	}

	internal static class InstanceHolder133
	{
		internal static void Invoke(Control control, Padding value) { control.Margin = value; }
		internal static void Call(Control control, Padding value) { control.Margin = value; }
		internal static void Apply(Control control, Padding value) { control.Margin = value; }
	}

	internal static class SelectedValueReader
	{
		internal static object Invoke(ListControl control) { return control.SelectedValue; }
	}

	// WorkspaceControl's own members
	internal static class Holder952
	{
		internal static AsiteSession2 Call(WorkspaceControl control) { return control._connection; }
	}

	internal static class EngineHolder
	{
		internal static Dictionary<string, string> Call(WorkspaceControl control) { return control._workspaceCache; }
	}

	internal static class SingletonHolder0802
	{
		internal static string Call(WorkspaceControl control) { return control.ProjectId; }
	}

	internal static class SelectionSetter
	{
		internal static void Call(WorkspaceControl control, string value) { control.ProjectId = value; }
	}

	internal static class FolderContextReader
	{
		internal static string Call(WorkspaceControl control) { return control.FolderId; }
	}

	internal static class TaskSentinel15
	{
		internal static void Call(WorkspaceControl control, string value) { control.FolderId = value; }
	}

	internal static class StringMapHolder
	{
		internal static Dictionary<string, string> Current;
	}

	internal static class SingletonHolder022
	{
		internal static string Invoke(AsiteWorkspace workspace) { return workspace.Workspace_Name; }
	}

	internal static class Translator
	{
		internal static string Call(string prompt, string title, string defaultResponse, int xPos, int yPos) { return Microsoft.VisualBasic.Interaction.InputBox(prompt, title, defaultResponse, xPos, yPos); }
	}

	internal static class DataGridViewTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(DataGridView).TypeHandle; }
	}

	internal static class TextBoxTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(TextBox).TypeHandle; }
	}

	internal static class ComboBoxTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(ComboBox).TypeHandle; }
	}

	internal static class CheckBoxTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(CheckBox).TypeHandle; }
	}

	internal static class DateTimePickerTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(DateTimePicker).TypeHandle; }
	}

	internal static class SingletonHolder068
	{
		internal static void Invoke(DataGridView grid, bool readOnly) { grid.ReadOnly = readOnly; }
	}

	internal static class InstanceHolder066
	{
		internal static int Invoke(Control.ControlCollection controls) { return controls.Count; }
	}

	internal static class TypeArrayFactory
	{
		internal static Type[] CreateTypeArray(int length) { return new Type[length]; }
	}

	internal static class TextBoxCast
	{
		internal static TextBox CastTo(object value) { return (TextBox)value; }
	}

	internal static class CheckStateSetter
	{
		internal static void Invoke(Control control, bool enabled) { control.Enabled = enabled; }
	}

	internal static class ControlCast
	{
		internal static Control CastToControl(object value) { return (Control)value; }
	}

	internal static class ControlTupleArrayLength
	{
		internal static int GetLength(Array array) { return array.Length; }
	}

	internal static class InstanceHolder232
	{
		internal static T1 Invoke<T1, T2>(Tuple<T1, T2> tuple) { return tuple.Item1; }
	}

	internal static class SingletonHolder0122
	{
		internal static T2 Invoke<T1, T2>(Tuple<T1, T2> tuple) { return tuple.Item2; }
	}

	internal static class SharedHolder1252
	{
		internal static bool Invoke(Control control) { return control.InvokeRequired; }
	}

	internal static class InstanceHolder0313
	{
		internal static object Invoke(object control, Delegate method, object[] args) { return ((Control)control).Invoke(method, args); }
	}

	internal static class InstanceHolder1234
	{
		internal static Size Invoke(Control control) { return control.Size; }
	}

	internal static class Nectar
	{
		internal static int Invoke(ref Size size) { return size.Width; }
	}

	internal static class Sentinel090
	{
		internal static int Invoke(ref Size size) { return size.Height; }
	}

	internal static class OutletRegistry
	{
		internal static void Invoke(Form form, Size value) { form.ClientSize = value; }
	}

	internal static class ServiceHolder037
	{
		internal static Brands.Brand Apply(LicenseManager manager) { return manager.GetBranding(); }
	}

	internal static class TaskSentinel22
	{
		internal static void Apply(Control control, bool value) { control.Visible = value; }
	}

	internal static class StaticHolder092
	{
		internal static void Apply(Control control, bool value) { control.AutoSize = value; }
	}

	internal static class ConstantHolder106
	{
		internal static void Apply(UserControl control, AutoSizeMode value) { control.AutoSizeMode = value; }
	}

	internal static class Legend
	{
		internal static void Apply(Control control, ImageLayout value) { control.BackgroundImageLayout = value; }
	}

	internal static class SingletonHolder0932
	{
		internal static void Invoke(Form form, Size value) { form.ClientSize = value; }
		internal static void Call(Form form, Size value) { form.ClientSize = value; }
	}

	internal static class SingletonHolder753
	{
		internal static void Invoke(Form form, bool value) { form.MaximizeBox = value; }
	}

	internal static class ControlBoxBinder
	{
		internal static void Invoke(Form form, bool value) { form.MinimizeBox = value; }
	}

	internal static class Quarry2
	{
		internal static void Invoke(Form form, FormStartPosition value) { form.StartPosition = value; }
		internal static void Call(Form form, FormStartPosition value) { form.StartPosition = value; }
	}

	internal static class Holder90
	{
		internal static void Invoke(Form form) { form.Close(); }
	}
}

namespace App
{
	internal static class Verifier
	{
		internal static DialogResult Invoke(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
	}

	internal static class InstanceHolder344
	{
		internal static void Invoke(CheckBox checkBox, bool value) { checkBox.Checked = value; }
	}

	internal static class Holder66
	{
		internal static bool Invoke(CheckBox checkBox) { return checkBox.Checked; }
	}

	internal static class MissingSentinel
	{
		internal static void Invoke(NumericUpDown upDown, decimal value) { upDown.Value = value; }
	}

	internal static class SharedHolder142
	{
		internal static void Invoke(NumericUpDown upDown, decimal value) { upDown.Maximum = value; }
	}

	internal static class ConstantHolder091
	{
		internal static decimal Invoke(NumericUpDown upDown) { return upDown.Value; }
	}

	internal static class Holder892
	{
		internal static void Call(Form form, FormClosingEventHandler handler) { form.FormClosing += handler; }
	}

	internal static class SingletonHolder0332
	{
		internal static void Invoke(FormClosingEventArgs e, bool value) { e.Cancel = value; }
	}

	internal static class CanvasHolder2
	{
		internal static ToolStripContainer Call() { return new ToolStripContainer(); }
	}

	internal static class SlotHolder021
	{
		internal static CheckBox Call() { return new CheckBox(); }
	}

	internal static class SlotHolder129
	{
		internal static NumericUpDown Call() { return new NumericUpDown(); }
	}

	internal static class ToolStripFactory
	{
		internal static ToolStrip Call() { return new ToolStrip(); }
	}

	internal static class SharedHolder1292
	{
		internal static ToolStripContentPanel Invoke(ToolStripContainer container) { return container.ContentPanel; }
	}

	internal static class ProtectedSlotHolder006
	{
		internal static ToolStripPanel Invoke(ToolStripContainer container) { return container.TopToolStripPanel; }
	}

	internal static class Inlay
	{
		internal static void Invoke(ISupportInitialize component) { component.BeginInit(); }
	}

	internal static class SharedHolder262
	{
		internal static void Invoke(ISupportInitialize component) { component.EndInit(); }
	}

	internal static class ComboEventBinder
	{
		internal static void Invoke(CheckBox checkBox, EventHandler handler) { checkBox.CheckedChanged += handler; }
	}

	internal static class Mica
	{
		internal static ToolStripItemCollection Invoke(ToolStrip toolStrip) { return toolStrip.Items; }
	}

	internal static class ToolStripItemArrayCreator
	{
		internal static ToolStripItem[] CreateArray(int length) { return new ToolStripItem[length]; }
	}

	internal static class StaticHolder080
	{
		internal static void Invoke(ToolStrip toolStrip, bool value) { toolStrip.Stretch = value; }
	}

	internal static class Holder116
	{
		internal static void Invoke(ToolStripItem item, Image image) { item.Image = image; }
	}

	internal static class ServiceHolder009
	{
		internal static void Invoke(ToolStripItem item, Color color) { item.ImageTransparentColor = color; }
	}

	internal static class ProbeAnchor
	{
		internal static void Invoke(ToolStripItem item, string name) { item.Name = name; }
	}

	internal static class ItemSizeSetter
	{
		internal static void Invoke(ToolStripItem item, Size size) { item.Size = size; }
	}

	internal static class ClickBinder
	{
		internal static void Invoke(ToolStripItem item, EventHandler handler) { item.Click += handler; }
	}

	internal static class SingletonHolder0603
	{
		internal static Image Call() { return Talnelia._360Sync.WindowsSync.Properties.Resources.Save; }
	}

	internal static class JayHolder
	{
		internal static Image Call() { return Talnelia._360Sync.WindowsSync.Properties.Resources.Edit; }
	}

	internal static class ReloadImageProvider
	{
		internal static Image Call() { return Talnelia._360Sync.WindowsSync.Properties.Resources.Settings; }
	}

	internal static class AnchorProvider
	{
		internal static void Call(Form form, FormBorderStyle style) { form.FormBorderStyle = style; }
		internal static void Invoke(Form form, FormBorderStyle style) { form.FormBorderStyle = style; }
	}

	internal static class SentinelLocator
	{
		internal static void Call(Form form, EventHandler handler) { form.Load += handler; }
	}

	internal static class Holder87
	{
		internal static void Invoke(Control control, bool value) { typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, value, null); }
	}

	internal static class TaskSentinel88
	{
		internal static bool Invoke(BrandBanner2 banner) { return banner.OpenWebsiteOnClick; }
	}

	internal static class StaticHolder004
	{
		internal static Color Invoke() { return Color.Transparent; }
	}

	internal static class ColorHolder
	{
		internal static Color Invoke() { return Color.Transparent; }
	}

	internal static class ValueHolder083
	{
		internal static Image Invoke() { return Brands.GetBrandIcon(Brands.Brand.Talnelia).ToBitmap(); }
	}

	internal static class InstanceHolder0963
	{
		internal static Color Invoke() { return Color.White; }
	}

	internal static class TidyToken
	{
		internal static Rectangle Invoke(Control control) { return control.ClientRectangle; }
	}

	internal static class StaticHolder1152
	{
		internal static int Invoke(ref Rectangle rectangle) { return rectangle.Width; }
	}

	internal static class InstanceHolder038
	{
		internal static int Invoke(ref Rectangle rectangle) { return rectangle.Height; }
	}

	internal static class InstanceHolder0282
	{
		internal static void Run(Graphics graphics, Brush brush, Rectangle rectangle) { graphics.FillRectangle(brush, rectangle); }
	}

	internal static class ProtectedSlotHolder058
	{
		internal static Graphics Run(PaintEventArgs e) { return e.Graphics; }
	}

	internal static class ServiceHolder057
	{
		internal static void Apply(ProgressBar bar, int value) { bar.Minimum = value; }
	}

	internal static class Sentinel086
	{
		internal static void Apply(ProgressBar bar, int value) { bar.Maximum = value; }
	}

	internal static class ValueHolder003
	{
		internal static void Apply(ProgressBar bar, int value) { bar.Value = value; }
	}

	internal static class OpenAnchor
	{
		internal static void Apply(ProgressBar bar, int value) { bar.Step = value; }
	}

	internal static class ExposedAnchor
	{
		internal static int Apply(ProgressBar bar) { return bar.Value; }
	}

	internal static class SocketHolder
	{
		internal static ProgressBar Invoke() { return new ProgressBar(); }
	}

	internal static class SlotHolder025
	{
		internal static void Invoke(Form form, bool value) { form.ControlBox = value; }
	}

	internal static class InstanceHolder1006
	{
		internal static void Invoke(Form form, bool value) { form.ShowInTaskbar = value; }
	}

	internal static class InstanceHolder084
	{
		internal static string Invoke(ref DateTime value) { return value.ToString(); }
	}

	internal static class LinesWriter
	{
		internal static void Invoke(string path, string[] contents) { File.WriteAllLines(path, contents); }
	}

	internal static class TaskSlot132
	{
		internal static string Invoke() { return Path.GetTempFileName(); }
	}

	internal static class StateHolder76
	{
		internal static void Invoke(string path, string contents) { File.AppendAllText(path, contents); }
	}

	internal static class DefaultHolder120 { internal static void Invoke(ComboBox.ObjectCollection items) { items.Clear(); } }
	internal static class SharedHolder93 { internal static void Invoke(ComboBox.ObjectCollection items, object[] values) { items.AddRange(values); } }

	// Vault property dialogs
	internal static class DispatchHolder
	{
		internal static Control Value;
	}

	internal static class BrookHolder
	{
		internal static Color GetColor() { return Color.LightYellow; }
	}
}
