using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace App
{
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
}
