using System.Drawing;
using System.Windows.Forms;

namespace App
{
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
}
