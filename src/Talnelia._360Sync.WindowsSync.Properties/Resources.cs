using System.Drawing;
using System.Drawing.Drawing2D;

namespace Talnelia._360Sync.WindowsSync.Properties
{
	/// <summary>
	/// Tool strip images of the configuration editors (the embedded image resources are not part of the sources; they are drawn here).
	/// </summary>
	internal static class Resources
	{
		private static Bitmap save;
		private static Bitmap add;
		private static Bitmap edit;
		private static Bitmap delete;
		private static Bitmap settings;

		internal static Bitmap Save
		{
			get { return save ?? (save = Draw(DrawSave)); }
		}

		internal static Bitmap Add
		{
			get { return add ?? (add = Draw(DrawAdd)); }
		}

		internal static Bitmap Edit
		{
			get { return edit ?? (edit = Draw(DrawEdit)); }
		}

		internal static Bitmap Delete
		{
			get { return delete ?? (delete = Draw(DrawDelete)); }
		}

		internal static Bitmap Settings
		{
			get { return settings ?? (settings = Draw(DrawSettings)); }
		}

		internal const string FilesizeSync = "File size: {0} bytes";
		internal const string IndexFileLocation = "Index file: {0}";
		internal const string IndexFileExists = "Index file kept in the synced folder: {0}";
		internal const string NoFailedSyncs = "No failed files are left; the index file is removed.";
		internal const string NotFoundCouldNotSyncGeneric = "The file was not found in {0} and could not be synced.";

		private static readonly System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>
		{
			{ "Engine.NoSharePointSettings.Plural", "Asite" },
			{ "Engine.SharePointConnectionNoticeMessage", "The server refused the login. Please check the user name and password." },
			{ "Engine.NoSharePointMessage", "Test Connection" },
			{ "Engine.NoSharePointConnectionMessage", "Could not connect with the entered user name and password." },
			{ "Engine.SharePointMessage", "Connection Error" },
			{ "Engine.SharePointConnectionTestedSuccessfulMessage", "Successfully connected to {0}." },
			{ "Engine.SharePointConnectionTestFailedMessage", "The connection test failed:\n{0}" },
		};

		/// <summary>A named message of the connection pages (SharePoint16v2.ConfigurationControl); an unknown name throws, naming it.</summary>
		internal static string GetValue(string name)
		{
			string value;
			if (!values.TryGetValue(name, out value))
				throw new System.Collections.Generic.KeyNotFoundException("Resource not found: " + name);
			return value;
		}

		private static Bitmap configFile;
		private static Bitmap connection;
		private static Icon icon1;

		/// <summary>The configuration editors' window image.</summary>
		internal static Bitmap _360_32x32ConfigFile
		{
			get { return configFile ?? (configFile = new Bitmap(Settings, 32, 32)); }
		}

		/// <summary>The plug-in's thumbnail.</summary>
		internal static Bitmap miniFactoryConnection
		{
			get { return connection ?? (connection = Draw(DrawSettings)); }
		}

		/// <summary>The plug-in's icon (none where the platform cannot make one).</summary>
		internal static Icon Icon1
		{
			get
			{
				if (icon1 == null)
				{
					try
					{
						icon1 = Icon.FromHandle(_360_32x32ConfigFile.GetHicon());
					}
					catch (System.Exception)
					{
						return null;
					}
				}
				return icon1;
			}
		}

		private static Bitmap Draw(System.Action<Graphics> paint)
		{
			Bitmap bitmap = new Bitmap(16, 16);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				graphics.Clear(Color.Transparent);
				paint(graphics);
			}
			return bitmap;
		}

		private static void DrawSave(Graphics g)
		{
			g.FillRectangle(Brushes.SteelBlue, 1, 1, 14, 14);
			g.FillRectangle(Brushes.White, 4, 2, 8, 5);
			g.FillRectangle(Brushes.LightGray, 4, 10, 8, 5);
		}

		private static void DrawAdd(Graphics g)
		{
			g.FillRectangle(Brushes.ForestGreen, 6, 2, 4, 12);
			g.FillRectangle(Brushes.ForestGreen, 2, 6, 12, 4);
		}

		private static void DrawEdit(Graphics g)
		{
			using (Pen pen = new Pen(Color.DarkOrange, 3f))
			{
				g.DrawLine(pen, 3, 13, 13, 3);
			}
			g.FillPolygon(Brushes.Black, new[] { new Point(1, 15), new Point(2, 11), new Point(5, 14) });
		}

		private static void DrawDelete(Graphics g)
		{
			using (Pen pen = new Pen(Color.Firebrick, 3f))
			{
				g.DrawLine(pen, 3, 3, 13, 13);
				g.DrawLine(pen, 13, 3, 3, 13);
			}
		}

		private static void DrawSettings(Graphics g)
		{
			g.FillEllipse(Brushes.DimGray, 2, 2, 12, 12);
			g.FillEllipse(Brushes.White, 6, 6, 4, 4);
		}
	}
}
