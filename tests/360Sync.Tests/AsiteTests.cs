using System;
using System.IO;
using System.Windows.Forms;
using App;
using Xunit;

namespace Talnelia._360Sync.Tests
{
	public class AsiteTests : IDisposable
	{
		private readonly string store = Path.Combine(Path.GetTempPath(), "360Sync-asite-" + Guid.NewGuid().ToString("N"));

		public AsiteTests()
		{
			Directory.CreateDirectory(Path.Combine(store, "asite", "Bridge", "Drawings", "Levels"));
			Directory.CreateDirectory(Path.Combine(store, "asite", "Harbour", "Reports"));
			File.WriteAllText(Path.Combine(store, "asite", "users.txt"), "ann@example.com\tsecret\n");
		}

		public void Dispose()
		{
			Directory.Delete(store, true);
		}

		private static string TestPage(string user, string password)
		{
			var page = new SourceConfigurationControl();
			foreach (var box in new[] { ("m_UserNameBox", user), ("m_PasswordBox", password) })
				((TextBox)typeof(SourceConfigurationControl).GetField(box.Item1, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page)).Text = box.Item2;
			string shown = null;
			MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = (text, caption) => shown = text;
			try { page.TestConnection(); }
			finally { MessageDialogs.NoticeOverride = MessageDialogs.ErrorOverride = null; }
			return shown;
		}

		[Fact]
		public void ThePageTestLogsInAndAWrongPasswordIsRefused()
		{
			using (new StandIn(store, ("asite", 18084)))
			{
				Assert.True(new SourceConfigurationControl().EnableTestConnectionButton);
				Assert.Equal("Successfully connected to Asite.", TestPage("ann@example.com", "secret"));
				Assert.Equal("The server refused the login. Please check the user name and password.", TestPage("ann@example.com", "wrong"));
			}
		}
	}
}
