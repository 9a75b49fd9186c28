using System;
using System.Diagnostics;
using System.IO;
using Talnelia._360Sync.WindowsSync;
using File = System.IO.File;

namespace Talnelia._360Sync.Tests
{
	/// <summary>Starts the built 360Sync.exe under Mono, as a user or a scheduled task does.</summary>
	internal static class ProgramRun
	{
		internal static string Exe => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "360Sync.exe");

		internal static int Run(string arguments, out string output, string input = null, int timeoutMs = 120000)
		{
			var info = new ProcessStartInfo("mono", "\"" + Exe + "\" " + arguments)
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
			};
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process process = Process.Start(info))
			{
				if (input != null)
				{
					process.StandardInput.Write(input);
					process.StandardInput.Flush();
				}
				var stdout = process.StandardOutput.ReadToEndAsync();
				var stderr = process.StandardError.ReadToEndAsync();
				if (!process.WaitForExit(timeoutMs))
				{
					process.Kill();
					throw new TimeoutException("360Sync.exe " + arguments + " did not end");
				}
				output = stdout.Result + stderr.Result;
				return process.ExitCode;
			}
		}

		/// <summary>Writes a configuration of one enabled mapping, whose two sides <paramref name="set"/> fills, into
		/// <paramref name="folder"/> and runs it unattended; the exit code, with the console output and the log.</summary>
		internal static int RunMapping(string folder, Action<ConfigFileSyncMapping> set, out string output)
		{
			var mapping = new ConfigFileSyncMapping { Name = "mapping", Enabled = true };
			set(mapping);
			var config = new ConfigFileSync();
			config.Mappings.Add(mapping);
			string file = Path.Combine(folder, "mapping.xml");
			File.WriteAllText(file, App.XmlExtensions.ToXml(config));
			string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "mapping.log");
			File.Delete(log);
			int exitCode = Run("\"" + file + "\" /log:\"mapping\"", out output);
			if (File.Exists(log)) output += File.ReadAllText(log);
			return exitCode;
		}
	}
}
