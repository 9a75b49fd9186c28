using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The brands the program is sold under: name, colour, icon and website of each.
	/// </summary>
	internal static class Brands
	{
		internal enum Brand
		{
			Talnelia = 0
		}

		internal static string GetBrandName(Brand brand)
		{
			return brand.ToString();
		}

		internal static Color GetBrandColor(Brand brand)
		{
			return Color.FromArgb(0, 84, 147);
		}

		internal static Icon GetBrandIcon(Brand brand)
		{
			return Icon.ExtractAssociatedIcon(Application.ExecutablePath) ?? SystemIcons.Application;
		}

		internal static string GetWebsite(Brand brand)
		{
			return string.Concat("https://www.", brand.ToString().ToLowerInvariant(), ".com");
		}

		internal static void OpenWebsite(Brand brand)
		{
			Process.Start(GetWebsite(brand));
		}

		internal static Control CreateBrandControl(Brand brand)
		{
			LinkLabel label = new LinkLabel();
			label.AutoSize = true;
			label.Text = GetBrandName(brand);
			label.ForeColor = GetBrandColor(brand);
			label.Font = new Font(label.Font.FontFamily, 14f, FontStyle.Bold);
			label.LinkClicked += (sender, e) => OpenWebsite(brand);
			return label;
		}
	}
}
