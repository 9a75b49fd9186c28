using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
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
}
