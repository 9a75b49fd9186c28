using System;
using System.IO;
using System.Linq;
using App;
using Xunit;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	public class SchedulerTests : IDisposable
	{
		private readonly string store = Path.Combine(Path.GetTempPath(), "360Sync-tasks-" + Guid.NewGuid().ToString("N"));

		public SchedulerTests()
		{
			Environment.SetEnvironmentVariable("TASKSCHEDULER_STORE", store);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("TASKSCHEDULER_STORE", null);
			if (Directory.Exists(store))
				Directory.Delete(store, true);
		}

		private static TaskSchedulerDialog Dialog()
		{
			var command = new ProcessSettings { FileName = "360Sync.exe", Arguments = "\"job.xml\" /log:\"job\"" };
			return new TaskSchedulerDialog("job (360Sync task)", "360Sync", command, true, true);
		}

		[Fact]
		public void AWeeklyTaskIsSavedReopenedAndRemovedWhenUnchecked()
		{
			using (var dialog = Dialog())
			{
				dialog.TaskEnabled = true;
				dialog.DaysOfWeek = new[] { DayOfWeek.Monday, DayOfWeek.Wednesday };
				dialog.UseUserAccount = true;
				dialog.SaveTask();
			}
			string task = Directory.GetFiles(store, "*.xml", SearchOption.AllDirectories).Single();
			Assert.Contains("job.xml", File.ReadAllText(task));

			using (var dialog = Dialog())
			{
				Assert.True(dialog.TaskEnabled);
				Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Wednesday }, dialog.DaysOfWeek.OrderBy(d => d).ToArray());
				dialog.ReportSaveError();
			}
			Assert.False(File.Exists(task));
		}

		[Fact]
		public void RunningAsAnAccountWithoutAPasswordIsRefused()
		{
			using (var dialog = Dialog())
			{
				dialog.TaskEnabled = true;
				dialog.DaysOfWeek = new[] { DayOfWeek.Friday };
				dialog.UseUserAccount = false;
				dialog.UserName = "alice";
				Assert.ThrowsAny<Exception>(() => dialog.SaveTask());
			}
			Assert.False(Directory.Exists(store) && Directory.GetFiles(store, "*.xml", SearchOption.AllDirectories).Any());
		}
	}
}
