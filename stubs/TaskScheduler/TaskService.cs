// Stand-in for TaskService, TaskFolder and Task of the TaskScheduler NuGet package (Microsoft.Win32.TaskScheduler):
// the task store is a folder (env var TASKSCHEDULER_STORE, else "TaskScheduler" under the user's application data),
// each task folder a subdirectory, each registered task one XML file "<name>.xml" in it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
	public sealed class TaskService : IDisposable
	{
		public TaskService()
		{
			var store = Environment.GetEnvironmentVariable("TASKSCHEDULER_STORE");
			if (string.IsNullOrEmpty(store))
			{
				store = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TaskScheduler");
			}

			Directory.CreateDirectory(store);
			this.RootFolder = new TaskFolder(this, store, "\\");
		}

		public TaskFolder RootFolder { get; }

		public TaskDefinition NewTask() => new TaskDefinition();

		public TaskFolder GetFolder(string folderName)
		{
			var folder = this.RootFolder;
			foreach (var part in (folderName ?? "").Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (!folder.SubFolders.Exists(part))
				{
					return null;
				}

				folder = folder.SubFolders[part];
			}

			return folder;
		}

		public void Dispose()
		{
		}
	}

	public sealed class TaskFolder
	{
		private readonly string directory;

		internal TaskFolder(TaskService service, string directory, string path)
		{
			this.TaskService = service;
			this.directory = directory;
			this.Path = path;
		}

		public TaskService TaskService { get; }

		public string Path { get; }

		public string Name => this.Path == "\\" ? "\\" : this.Path.Substring(this.Path.LastIndexOf('\\') + 1);

		public TaskFolderCollection SubFolders => new TaskFolderCollection(
			Directory.GetDirectories(this.directory).OrderBy(d => d, StringComparer.OrdinalIgnoreCase)
				.Select(d => new TaskFolder(this.TaskService, d, this.SubPath(FileName.Decode(System.IO.Path.GetFileName(d))))));

		public TaskCollection Tasks => new TaskCollection(
			Directory.GetFiles(this.directory, "*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).Select(f => new Task(this, f)));

		public TaskFolder CreateFolder(string subFolderName, string sddl = null, bool exceptionOnExists = true)
		{
			var target = System.IO.Path.Combine(this.directory, FileName.Encode(subFolderName));
			if (Directory.Exists(target) && exceptionOnExists)
			{
				throw new IOException("Cannot create a folder that already exists: " + this.SubPath(subFolderName));
			}

			Directory.CreateDirectory(target);
			return new TaskFolder(this.TaskService, target, this.SubPath(subFolderName));
		}

		public void DeleteTask(string name, bool exceptionOnNotExists = true)
		{
			var file = this.TaskFile(name);
			if (!File.Exists(file))
			{
				if (exceptionOnNotExists)
				{
					throw new FileNotFoundException("The task does not exist: " + this.SubPath(name), file);
				}

				return;
			}

			File.Delete(file);
		}

		public Task RegisterTaskDefinition(string path, TaskDefinition definition, TaskCreation createType, string userId, string password = null, TaskLogonType logonType = TaskLogonType.S4U, string sddl = null)
		{
			var file = this.TaskFile(path);
			var exists = File.Exists(file);
			if (exists && (createType & TaskCreation.Update) == 0)
			{
				throw new IOException("The task exists already: " + this.SubPath(path));
			}

			if (!exists && (createType & TaskCreation.Create) == 0)
			{
				throw new FileNotFoundException("The task does not exist: " + this.SubPath(path), file);
			}

			if (logonType == TaskLogonType.Password && (string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(password)))
			{
				throw new UnauthorizedAccessException("A user name and a password are needed to register a task that runs with a password.");
			}

			definition.Principal.UserId = string.IsNullOrEmpty(userId) ? Environment.UserName : userId;
			definition.Principal.LogonType = logonType;
			if ((createType & TaskCreation.Disable) != 0)
			{
				definition.Settings.Enabled = false;
			}

			definition.ToXml(path).Save(file);
			return new Task(this, file);
		}

		internal string TaskFile(string name) => System.IO.Path.Combine(this.directory, FileName.Encode(name) + ".xml");

		private string SubPath(string name) => (this.Path == "\\" ? "" : this.Path) + "\\" + name;
	}

	public sealed class TaskFolderCollection : IEnumerable<TaskFolder>
	{
		private readonly List<TaskFolder> folders;

		internal TaskFolderCollection(IEnumerable<TaskFolder> folders)
		{
			this.folders = folders.ToList();
		}

		public int Count => this.folders.Count;

		public TaskFolder this[string name]
		{
			get
			{
				var folder = this.folders.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
				if (folder == null)
				{
					throw new ArgumentException("No task folder named " + name, nameof(name));
				}

				return folder;
			}
		}

		public bool Exists(string folderName) => this.folders.Any(f => string.Equals(f.Name, folderName, StringComparison.OrdinalIgnoreCase));

		public IEnumerator<TaskFolder> GetEnumerator() => this.folders.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
	}

	public sealed class TaskCollection : IEnumerable<Task>
	{
		private readonly List<Task> tasks;

		internal TaskCollection(IEnumerable<Task> tasks)
		{
			this.tasks = tasks.ToList();
		}

		public int Count => this.tasks.Count;

		public Task this[string name] => this.tasks.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));

		public bool Exists(string taskName) => this[taskName] != null;

		public IEnumerator<Task> GetEnumerator() => this.tasks.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
	}

	public sealed class Task
	{
		private readonly string file;

		internal Task(TaskFolder folder, string file)
		{
			this.Folder = folder;
			this.file = file;
			this.Name = (string)XElement.Load(file).Attribute("Name");
		}

		public TaskFolder Folder { get; }

		public TaskService TaskService => this.Folder.TaskService;

		public string Name { get; }

		public string Path => (this.Folder.Path == "\\" ? "" : this.Folder.Path) + "\\" + this.Name;

		public TaskDefinition Definition => TaskDefinition.FromXml(XElement.Load(this.file));

		public bool Enabled
		{
			get { return this.Definition.Settings.Enabled; }

			set
			{
				var definition = this.Definition;
				definition.Settings.Enabled = value;
				definition.ToXml(this.Name).Save(this.file);
			}
		}

		public TaskState State => this.Enabled ? TaskState.Ready : TaskState.Disabled;
	}

	internal static class FileName
	{
		private static readonly char[] Invalid = System.IO.Path.GetInvalidFileNameChars().Concat(new[] { '%', '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).Distinct().ToArray();

		internal static string Encode(string name)
		{
			var builder = new StringBuilder();
			foreach (var c in name)
			{
				if (Array.IndexOf(Invalid, c) >= 0)
				{
					builder.Append('%').Append(((int)c).ToString("X2"));
				}
				else
				{
					builder.Append(c);
				}
			}

			return builder.ToString();
		}

		internal static string Decode(string name) => Uri.UnescapeDataString(name);
	}
}
