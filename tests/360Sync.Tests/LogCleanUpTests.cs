using System;
using System.IO;
using App;
using Xunit;

namespace Talnelia._360Sync.Tests
{
	public class LogCleanUpTests
	{
		[Fact]
		public void ThePreviewListsOnlyTheLogsOlderThanTheDaysKept()
		{
			string logs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "cleanup-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(logs);
			string old = Path.Combine(logs, "old.log"), recent = Path.Combine(logs, "recent.log");
			File.WriteAllText(old, "old");
			File.WriteAllText(recent, "recent");
			File.SetLastWriteTime(old, DateTime.Now.AddDays(-60));

			string list = LogFileDeletionForm.DeleteOldLogs(30, true);

			Assert.Contains(old, list);
			Assert.DoesNotContain(recent, list);
			Assert.True(File.Exists(old));
			Directory.Delete(logs, true);
		}
	}
}
