// Stand-in for Windows Script Host's IWshRuntimeLibrary (a COM library that only Windows has).
// WshShell.CreateShortcut gives a shortcut whose Save writes its target, arguments and working
// directory to the shortcut's path as a small text file, instead of a binary .lnk.
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace IWshRuntimeLibrary
{
	public interface IWshShortcut
	{
		string FullName { get; }
		string TargetPath { get; set; }
		string Arguments { get; set; }
		string WorkingDirectory { get; set; }
		void Save();
	}

	[Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")]
	public class WshShell
	{
		public object CreateShortcut(string pathLink)
		{
			return new WshShortcut(pathLink);
		}
	}

	public class WshShortcut : IWshShortcut
	{
		public WshShortcut(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; private set; }
		public string TargetPath { get; set; }
		public string Arguments { get; set; }
		public string WorkingDirectory { get; set; }

		public void Save()
		{
			var text = new StringBuilder();
			text.AppendLine("[Shortcut]");
			text.AppendLine("TargetPath=" + TargetPath);
			text.AppendLine("Arguments=" + Arguments);
			text.AppendLine("WorkingDirectory=" + WorkingDirectory);
			File.WriteAllText(FullName, text.ToString());
		}
	}
}
