using System;
using System.Diagnostics;
using System.IO;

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
	}
}
