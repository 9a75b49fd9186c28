using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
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
}
