using System;
using System.Diagnostics;
using System.IO;
using Talnelia._360Sync.Platform;
using Xunit;

// The tests share the program's settings file and the stand-in's ports: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talnelia._360Sync.Tests
{
	/// <summary>Starts stubs/Server (built by .ci/run) over a store folder that the test lays out, on the ports of App.config.</summary>
	internal sealed class StandIn : IDisposable
	{
		internal static string RepositoryRoot => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));

		private readonly Process process;

		/// <summary>The store's folder: one sub-folder a service (DIR/forge, DIR/mail, ...).</summary>
		internal string Store { get; }

		/// <summary>Starts the services named with their ports, e.g. ("forge", 18081).</summary>
		internal StandIn(string store, params (string Service, int Port)[] services)
		{
			Store = store;
			string arguments = "\"" + Path.Combine(RepositoryRoot, "stubs/Server/bin/Debug/net10.0/StandInServer.dll") + "\" --store \"" + store + "\"";
			foreach (var service in services)
				arguments += " --" + service.Service + " " + service.Port;
			process = Process.Start(new ProcessStartInfo("dotnet", arguments) { UseShellExecute = false, RedirectStandardOutput = true });
			if (process.StandardOutput.ReadLine() != "stand-in server ready")
				throw new InvalidOperationException("stand-in server did not start: " + arguments);
		}

		public void Dispose()
		{
			if (!process.HasExited) process.Kill();
			process.WaitForExit();
		}

		/// <summary>Under Mono, System.Web's first use (HttpUtility, as the sign-in forms and clients call it) points
		/// ConfigurationManager at the test host process's configuration; this puts back this AppDomain's (App.config),
		/// as 360Sync.exe keeps its own.</summary>
		internal static void UseProgramConfiguration()
		{
			System.Web.HttpUtility.UrlEncode("a b");
			Type manager = typeof(System.Configuration.ConfigurationManager);
			manager.GetField("configSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
				.SetValue(null, Activator.CreateInstance(manager.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
		}
	}

	/// <summary>Keeps the program's settings file (9360Sync.cfg) as it was before a test changed it, and puts it back.</summary>
	internal sealed class KeptSettings : IDisposable
	{
		private readonly string file = Path.Combine(Program.UserDataPath, "9360Sync.cfg");
		private readonly string saved;

		internal KeptSettings() { saved = File.Exists(file) ? File.ReadAllText(file) : null; }

		public void Dispose()
		{
			if (saved == null) File.Delete(file); else File.WriteAllText(file, saved);
		}
	}
}
