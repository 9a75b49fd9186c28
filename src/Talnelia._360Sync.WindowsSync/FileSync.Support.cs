using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Talnelia._360Sync.WindowsSync
{
	/// <summary>
	/// Log texts of the sync index handling.
	/// </summary>
	internal static class Validations
	{
		internal const string ProcessingPreviousFailedAttempts = "Processing the files that failed in previous runs...";
		internal const string NoLongerExist = "The file {0} no longer exists in the source; it is removed from the failed files.";
		internal const string ProcessingPreviousFailedAttemptsComplete = "Processing the files that failed in previous runs is complete.";
	}

	internal static class WindowsSyncConstants
	{
		/// <summary>The folder (below the plug-in's folder) that holds the sync index files kept locally.</summary>
		internal const string _360SYNC_INDEX_DIRECTORY = "Index";
	}

	internal static class Core
	{
		/// <summary>The id of the source file an index entry stands for.</summary>
		internal static string GetPhysicalFileId(IndexLookup<SyncIndexFile> entry)
		{
			return entry.Name;
		}
	}

	/// <summary>
	/// The window the configuration editors are shown over: it stands in the task bar under the product's name
	/// while an editor is open and closes when the editor has closed.
	/// </summary>
	internal static class ConfigurationDialogs
	{
		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool DestroyIcon(IntPtr handle);

		internal sealed class Lifetime
		{
			private readonly Form parent;

			internal Lifetime(Form parent)
			{
				this.parent = parent;
			}

			public void AppendProductName(string text)
			{
				parent.Text = string.Concat(Application.ProductName, text);
			}
		}

		internal static Form ConfigurationDialogParent(Image image, out Lifetime lifetime)
		{
			Form parent = new Form();
			parent.FormBorderStyle = FormBorderStyle.None;
			parent.ShowInTaskbar = true;
			parent.StartPosition = FormStartPosition.CenterScreen;
			parent.Size = new Size(1, 1);
			parent.Opacity = 0;
			parent.Text = Application.ProductName;
			Bitmap bitmap = image as Bitmap;
			if (bitmap != null)
			{
				try
				{
					IntPtr hicon = bitmap.GetHicon();
					parent.Icon = Icon.FromHandle(hicon);
					parent.Disposed += (sender, e) =>
					{
						try
						{
							DestroyIcon(hicon);
						}
						catch (Exception)
						{
						}
					};
				}
				catch (Exception)
				{
				}
			}
			bool left = false;
			parent.Deactivate += (sender, e) => left = true;
			parent.Activated += (sender, e) =>
			{
				if (left)
				{
					parent.BeginInvoke(new Action(parent.Close));
				}
			};
			// Mono activates no window when the editor closes; it turns the window off for the editor's modal loop and on after it.
			parent.EnabledChanged += (sender, e) =>
			{
				if (parent.Enabled)
				{
					parent.BeginInvoke(new Action(parent.Close));
				}
			};
			lifetime = new Lifetime(parent);
			return parent;
		}
	}
}

namespace Talnelia._360Sync.WindowsSync
{
	/// <summary>
	/// An integration extension that can publish models: it compares a published model at the source with the one at the target.
	/// </summary>
	internal interface IPublishModelStore
	{
		IPublishModelSet Models { get; }
	}

	internal interface IPublishModelSet
	{
		/// <summary>0 when the target model is up to date, otherwise the outcome of bringing it up to date.</summary>
		int Compare(string sourceId, string targetId, bool publishChildModels);
	}
}
