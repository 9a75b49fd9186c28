// Stand-in for TaskDefinition, its actions, triggers, settings and principal of the TaskScheduler NuGet
// package (Microsoft.Win32.TaskScheduler): plain objects read from and written to the task's XML file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
	public sealed class TaskDefinition
	{
		public ActionCollection Actions { get; } = new ActionCollection();

		public TriggerCollection Triggers { get; } = new TriggerCollection();

		public TaskSettings Settings { get; } = new TaskSettings();

		public TaskPrincipal Principal { get; } = new TaskPrincipal();

		internal XElement ToXml(string name)
		{
			return new XElement("Task",
				new XAttribute("Name", name),
				new XElement("Principal", new XAttribute("UserId", this.Principal.UserId ?? ""), new XAttribute("LogonType", this.Principal.LogonType)),
				new XElement("Settings",
					new XAttribute("Enabled", this.Settings.Enabled),
					new XAttribute("DisallowStartIfOnBatteries", this.Settings.DisallowStartIfOnBatteries),
					new XAttribute("StopIfGoingOnBatteries", this.Settings.StopIfGoingOnBatteries),
					new XAttribute("MultipleInstances", this.Settings.MultipleInstances)),
				new XElement("Triggers", this.Triggers.Select(t => t.ToXml())),
				new XElement("Actions", this.Actions.OfType<ExecAction>().Select(a => new XElement("Exec",
					new XAttribute("Path", a.Path ?? ""), new XAttribute("Arguments", a.Arguments ?? ""), new XAttribute("WorkingDirectory", a.WorkingDirectory ?? "")))));
		}

		internal static TaskDefinition FromXml(XElement task)
		{
			var definition = new TaskDefinition();
			var principal = task.Element("Principal");
			definition.Principal.UserId = (string)principal.Attribute("UserId");
			definition.Principal.LogonType = (TaskLogonType)Enum.Parse(typeof(TaskLogonType), (string)principal.Attribute("LogonType"));
			var settings = task.Element("Settings");
			definition.Settings.Enabled = (bool)settings.Attribute("Enabled");
			definition.Settings.DisallowStartIfOnBatteries = (bool)settings.Attribute("DisallowStartIfOnBatteries");
			definition.Settings.StopIfGoingOnBatteries = (bool)settings.Attribute("StopIfGoingOnBatteries");
			definition.Settings.MultipleInstances = (TaskInstancesPolicy)Enum.Parse(typeof(TaskInstancesPolicy), (string)settings.Attribute("MultipleInstances"));
			foreach (var trigger in task.Element("Triggers").Elements())
			{
				definition.Triggers.Add(Trigger.FromXml(trigger));
			}

			foreach (var exec in task.Element("Actions").Elements("Exec"))
			{
				definition.Actions.Add((string)exec.Attribute("Path"), (string)exec.Attribute("Arguments"), (string)exec.Attribute("WorkingDirectory"));
			}

			return definition;
		}
	}

	public abstract class Action
	{
		public abstract TaskActionType ActionType { get; }
	}

	public sealed class ExecAction : Action
	{
		public ExecAction(string path, string arguments = null, string workingDirectory = null)
		{
			this.Path = path;
			this.Arguments = arguments;
			this.WorkingDirectory = workingDirectory;
		}

		public override TaskActionType ActionType => TaskActionType.Execute;

		public string Path { get; set; }

		public string Arguments { get; set; }

		public string WorkingDirectory { get; set; }
	}

	public sealed class ActionCollection : IEnumerable<Action>
	{
		private readonly List<Action> actions = new List<Action>();

		public int Count => this.actions.Count;

		public Action this[int index] => this.actions[index];

		public ExecAction Add(string path, string arguments = null, string workingDirectory = null)
		{
			var action = new ExecAction(path, arguments, workingDirectory);
			this.actions.Add(action);
			return action;
		}

		public void Clear() => this.actions.Clear();

		public IEnumerator<Action> GetEnumerator() => this.actions.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
	}

	public sealed class RepetitionPattern
	{
		public TimeSpan Duration { get; set; }

		public TimeSpan Interval { get; set; }

		public bool StopAtDurationEnd { get; set; }
	}

	public abstract class Trigger
	{
		protected Trigger(TaskTriggerType type)
		{
			this.TriggerType = type;
		}

		public TaskTriggerType TriggerType { get; }

		public bool Enabled { get; set; } = true;

		public DateTime StartBoundary { get; set; } = DateTime.Now;

		public DateTime EndBoundary { get; set; } = DateTime.MaxValue;

		public RepetitionPattern Repetition { get; } = new RepetitionPattern();

		internal virtual XElement ToXml()
		{
			return new XElement(this.TriggerType + "Trigger",
				new XAttribute("Enabled", this.Enabled),
				new XAttribute("StartBoundary", this.StartBoundary.ToString("s", CultureInfo.InvariantCulture)),
				new XAttribute("EndBoundary", this.EndBoundary.ToString("s", CultureInfo.InvariantCulture)),
				new XAttribute("RepetitionInterval", this.Repetition.Interval.ToString("c")),
				new XAttribute("RepetitionDuration", this.Repetition.Duration.ToString("c")),
				new XAttribute("StopAtDurationEnd", this.Repetition.StopAtDurationEnd));
		}

		internal static Trigger FromXml(XElement element)
		{
			Trigger trigger;
			if (element.Name.LocalName == "WeeklyTrigger")
			{
				trigger = new WeeklyTrigger(
					(DaysOfTheWeek)Enum.Parse(typeof(DaysOfTheWeek), (string)element.Attribute("DaysOfWeek")),
					short.Parse((string)element.Attribute("WeeksInterval"), CultureInfo.InvariantCulture));
			}
			else
			{
				trigger = new TimeTrigger();
			}

			trigger.Enabled = (bool)element.Attribute("Enabled");
			trigger.StartBoundary = DateTime.Parse((string)element.Attribute("StartBoundary"), CultureInfo.InvariantCulture);
			trigger.EndBoundary = DateTime.Parse((string)element.Attribute("EndBoundary"), CultureInfo.InvariantCulture);
			trigger.Repetition.Interval = TimeSpan.Parse((string)element.Attribute("RepetitionInterval"), CultureInfo.InvariantCulture);
			trigger.Repetition.Duration = TimeSpan.Parse((string)element.Attribute("RepetitionDuration"), CultureInfo.InvariantCulture);
			trigger.Repetition.StopAtDurationEnd = (bool)element.Attribute("StopAtDurationEnd");
			return trigger;
		}
	}

	public sealed class TimeTrigger : Trigger
	{
		public TimeTrigger() : base(TaskTriggerType.Time)
		{
		}
	}

	public sealed class WeeklyTrigger : Trigger
	{
		public WeeklyTrigger(DaysOfTheWeek daysOfWeek = DaysOfTheWeek.Sunday, short weeksInterval = 1) : base(TaskTriggerType.Weekly)
		{
			this.DaysOfWeek = daysOfWeek;
			this.WeeksInterval = weeksInterval;
		}

		public DaysOfTheWeek DaysOfWeek { get; set; }

		public short WeeksInterval { get; set; }

		internal override XElement ToXml()
		{
			var element = base.ToXml();
			element.Add(new XAttribute("DaysOfWeek", this.DaysOfWeek), new XAttribute("WeeksInterval", this.WeeksInterval));
			return element;
		}
	}

	public sealed class TriggerCollection : IEnumerable<Trigger>
	{
		private readonly List<Trigger> triggers = new List<Trigger>();

		public int Count => this.triggers.Count;

		public Trigger this[int index] => this.triggers[index];

		public TTrigger Add<TTrigger>(TTrigger trigger) where TTrigger : Trigger
		{
			this.triggers.Add(trigger);
			return trigger;
		}

		public void Clear() => this.triggers.Clear();

		public IEnumerator<Trigger> GetEnumerator() => this.triggers.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
	}

	public sealed class TaskSettings
	{
		public bool Enabled { get; set; } = true;

		public bool DisallowStartIfOnBatteries { get; set; } = true;

		public bool StopIfGoingOnBatteries { get; set; } = true;

		public TaskInstancesPolicy MultipleInstances { get; set; } = TaskInstancesPolicy.IgnoreNew;
	}

	public sealed class TaskPrincipal
	{
		public string UserId { get; set; }

		public TaskLogonType LogonType { get; set; } = TaskLogonType.InteractiveToken;
	}
}
