using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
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
}
