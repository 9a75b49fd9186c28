using System;
using System.IO;
using System.Windows.Forms;

namespace App
{
	internal static class ServiceHolder057
	{
		internal static void Apply(ProgressBar bar, int value) { bar.Minimum = value; }
	}

	internal static class Sentinel086
	{
		internal static void Apply(ProgressBar bar, int value) { bar.Maximum = value; }
	}

	internal static class ValueHolder003
	{
		internal static void Apply(ProgressBar bar, int value) { bar.Value = value; }
	}

	internal static class OpenAnchor
	{
		internal static void Apply(ProgressBar bar, int value) { bar.Step = value; }
	}

	internal static class ExposedAnchor
	{
		internal static int Apply(ProgressBar bar) { return bar.Value; }
	}

	internal static class SocketHolder
	{
		internal static ProgressBar Invoke() { return new ProgressBar(); }
	}

	internal static class SlotHolder025
	{
		internal static void Invoke(Form form, bool value) { form.ControlBox = value; }
	}

	internal static class InstanceHolder1006
	{
		internal static void Invoke(Form form, bool value) { form.ShowInTaskbar = value; }
	}

	internal static class InstanceHolder084
	{
		internal static string Invoke(ref DateTime value) { return value.ToString(); }
	}

	internal static class LinesWriter
	{
		internal static void Invoke(string path, string[] contents) { File.WriteAllLines(path, contents); }
	}

	internal static class TaskSlot132
	{
		internal static string Invoke() { return Path.GetTempFileName(); }
	}

	internal static class StateHolder76
	{
		internal static void Invoke(string path, string contents) { File.AppendAllText(path, contents); }
	}
}
