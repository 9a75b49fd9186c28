using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	internal static class SingletonHolder962
	{
		internal static void Invoke(PictureBox pictureBox, Image image) { pictureBox.Image = image; }
	}

	internal static class MenuClickHook
	{
		internal static void Invoke(ToolStripItem item, EventHandler handler) { item.Click += handler; }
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
}
