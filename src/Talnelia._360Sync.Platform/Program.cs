/*
 * Entry point for the sync program, which either opens the main window or runs one configuration
 * unattended. Main first activates the licence, registers the error handler and starts telemetry,
 * then creates the shared lock registry and loads Settings; ProfilePath, SecondaryPath and
 * RunConfiguration all rely on those being set. With no arguments it prints a prompt, waits on a
 * timed read and shows the window. With arguments it checks required files, rebuilds the logger
 * and runs the configuration through a plugin loaded by type name. It then sends a report and
 * exits with a code chosen by the outcome.
 */
using App;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Talnelia.Util.Logging;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Windows.Forms;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace Talnelia._360Sync.Platform
{
	public static partial class Program
	{
		/// <summary>
		/// Holds the locked configuration types and feature requirements that RunConfiguration
		/// consults; it is null until Main assigns it.
		/// </summary>
		internal static FeatureLockRegistry SyncContext;
		private static MainForm _MainForm;
		internal static ApplicationSettings Settings;
		private static LicenseManager _licenseClient;
		private static readonly string CipherSeed = EmbeddedStringReader.ReadString(36974);

		/// <summary>
		/// Starts as a default logger so that failures before Main rebuilds it, such as in
		/// TryActivateLicense, can still be logged.
		/// </summary>
		internal static Logger Logger = new Logger();

		internal static MainForm MainForm
		{
			get { return _MainForm; }
			set { _MainForm = value; }
		}

		/// <summary>
		/// The folder of the running assembly.
		/// </summary>
		internal static string UserDataPath
		{
			// The assembly's own folder, used as the fallback for ProfilePath and SecondaryPath.
			get { return Path.GetDirectoryName(typeof(Program).Assembly.Location); }
		}

		/// <summary>
		/// The folder that holds the integration plugins.
		/// </summary>
		internal static string ProfilePath
		{
			get
			{
				// Reads Settings, so this getter needs Main to have loaded it first; a null or
				// empty setting falls back to the assembly folder.
				string path = Settings.Directories.Plugins;
				if (!string.IsNullOrEmpty(path))
				{
					return path;
				}
				return UserDataPath;
			}
		}

		/// <summary>
		/// The folder that holds the job configurations.
		/// </summary>
		internal static string SecondaryPath
		{
			get
			{
				string path = Settings.Directories.Configurations;
				if (!string.IsNullOrEmpty(path))
				{
					return path;
				}
				return UserDataPath;
			}
		}

		internal static LicenseManager LicenseClient
		{
			get { return _licenseClient; }
			private set { _licenseClient = value; }
		}

		internal static Brands.Brand Brand
		{
			// The brand comes from an integer in embedded data cast to the enum, not from
			// settings.
			get { return (Brands.Brand)EmbeddedDataReader.ReadInt32(11760); }
		}

		/// <summary>
		/// Start application sync process.
		/// </summary>
		[STAThread]
		internal static void Main(string[] args)
		{
			// The check runs before logging is configured and its result is ignored; LicenseClient
			// is still set whenever the LicenseManager constructor succeeds.
			TryActivateLicense(FileSync.LicenseTag, EmbeddedDataReader.ReadInt32(11764) != 0, EmbeddedDataReader.ReadInt32(11768) != 0);
			ErrorHandler.Register(Logger);
			LicenseManager license = LicenseClient;
			string licenseId;
			// A constructor failure in TryActivateLicense leaves LicenseClient null, so telemetry
			// starts with a null licence id.
			if (license == null)
			{
				licenseId = null;
			}
			else
			{
				licenseId = license.LicenseKey;
			}
			Telemetry.Initialize(licenseId);
			SyncContext = new FeatureLockRegistry();
			Settings = ApplicationSettings.Load();

			if (args.Length == 0)
			{
				int timeout = EmbeddedDataReader.ReadInt32(11772);
				Console.WriteLine("");
				Console.WriteLine(EmbeddedStringReader.ReadString(33134));
				Console.WriteLine(EmbeddedStringReader.ReadString(33264), timeout.ToString());
				Console.WriteLine("");
				try
				{
					// If the timed read throws, its message is printed and the process exits with
					// an embedded exit code instead of opening the window.
					TimedRunner.ReadWithTimeout(timeout);
					Console.WriteLine(EmbeddedStringReader.ReadString(33398));
					Console.WriteLine("");
					Console.WriteLine(EmbeddedStringReader.ReadString(33455));
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
					Environment.Exit(EmbeddedDataReader.ReadInt32(11776));
				}
				ShowMainForm();
				return;
			}

			// The configuration path is the argument at an index read from embedded data;
			// configName is its file name with an embedded substring removed and names the log
			// property and the report.
			string configFile = args[EmbeddedDataReader.ReadInt32(11780)];
			string configName = StringExtensions.ReplaceAll(System.IO.Path.GetFileName(configFile), EmbeddedStringReader.ReadString(33623), "");
			// The same argument doubles as a switch: when it matches an embedded keyword, ignoring
			// case and surrounding space, the window opens instead of a run.
			string option = configFile?.Trim()?.ToLower();
			if (option == EmbeddedStringReader.ReadString(33632))
			{
				ShowMainForm();
				return;
			}

			// This initial value is always replaced, either by RunConfiguration's result or by the
			// catch block.
			bool success = EmbeddedDataReader.ReadInt32(11784) != 0;
			string requiredFile, logConfigFile, message;
			try
			{
				// Both the required file beside the program and the log configuration named in app
				// settings must exist before the logger is rebuilt; a missing one throws into the
				// catch, which logs through the default logger.
				requiredFile = ResolvePath(string.Concat(AppDomain.CurrentDomain.BaseDirectory, EmbeddedStringReader.ReadString(33639)));
				if (!System.IO.File.Exists(requiredFile))
				{
					throw new FileNotFoundException(string.Concat(EmbeddedStringReader.ReadString(33654), requiredFile));
				}
				logConfigFile = ResolvePath(ConfigurationManager.AppSettings[EmbeddedStringReader.ReadString(33749)] ?? "");
				if (!System.IO.File.Exists(logConfigFile))
				{
					throw new FileNotFoundException(string.Concat(EmbeddedStringReader.ReadString(33776), logConfigFile));
				}
				var properties = new Dictionary<string, string>();
				properties.Add(EmbeddedStringReader.ReadString(33855), configName);
				// Recreating the logger with the configuration name as a property tags every later
				// line of this run with it.
				Logger = new Logger(logConfigFile, typeof(Program), properties);
				Logger.Info(string.Concat(EmbeddedStringReader.ReadString(33870), GetCurrentUserName()));
				Logger.Info(EmbeddedStringReader.ReadString(33895));
				CleanUpLogs();
				// Arguments after the skipped count become the plugin's switches.
				success = RunConfiguration(configFile, args.Skip(EmbeddedDataReader.ReadInt32(11788)).ToArray(), out message);
			}
			catch (Exception ex)
			{
				success = EmbeddedDataReader.ReadInt32(11792) != 0;
				message = string.Format(EmbeddedStringReader.ReadString(33944), Environment.NewLine, ex.Message);
				Logger.Error(EmbeddedStringReader.ReadString(34096), ex);
				Console.WriteLine(EmbeddedStringReader.ReadString(34131), ex.Message);
			}
			finally
			{
				// Runs whether RunConfiguration returned or threw, so the outcome is always
				// logged.
				Logger.Info(string.Concat(EmbeddedStringReader.ReadString(34152), success ? EmbeddedStringReader.ReadString(34184) : EmbeddedStringReader.ReadString(34169)));
			}

			try
			{
				// A reporting failure is only logged; it changes neither success nor the exit
				// code.
				SendReport(configName, success, message);
			}
			catch (Exception ex)
			{
				Logger.Error(EmbeddedStringReader.ReadString(34199));
				Logger.Error(ex);
			}
			Logger.InfoFormat(EmbeddedStringReader.ReadString(34294), Environment.NewLine);
			Environment.Exit(success ? EmbeddedDataReader.ReadInt32(11800) : EmbeddedDataReader.ReadInt32(11796));
		}

		private static string GetCurrentUserName()
		{
			return WindowsIdentity.GetCurrent().Name;
		}

		/// <summary>
		/// Checks the licence of the given licence id and keeps it as the current licence client.
		/// </summary>
		internal static bool TryActivateLicense(string licenseId, bool checkTrial, bool justWarnings)
		{
			try
			{
				LicenseManager license = new LicenseManager(licenseId);
				license.SetRegistrationInfo(Application.ProductName, Application.ProductVersion);
				LicenseClient = license;
				// LicenseClient is assigned before CheckLicense, so callers see the manager even
				// when the check returns false or throws.
				return license.CheckLicense(checkTrial, true, justWarnings);
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
				return false;
			}
		}

		/// <summary>
		/// Expands environment variables and makes a relative path absolute against the program's folder.
		/// </summary>
		private static string ResolvePath(string path)
		{
			// Null becomes empty, and empty or rooted results return unchanged; for example
			// "conf\a.xml" becomes the absolute path of BaseDirectory\conf\a.xml.
			path = Environment.ExpandEnvironmentVariables(path ?? "");
			if (path.Length == 0 || Path.IsPathRooted(path))
			{
				return path;
			}
			return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
		}

		private static void ShowMainForm()
		{
			// The console window is passed to ShowWindow with a command read from embedded data
			// before the modal form runs.
			App.NativeWindow.ShowWindow(App.NativeWindow.GetConsoleWindow(), EmbeddedDataReader.ReadInt32(11804));
			using (var form = new MainForm())
			{
				// MainForm keeps referring to this form after the using block disposes it.
				MainForm = form;
				form.BringToFront();
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Runs one sync configuration unattended: loads the plug-in the configuration names, hands it the
		/// configuration, the connections and the switches, and runs it.
		/// </summary>
		private static bool RunConfiguration(string configFile, string[] args, out string message)
		{
			string configPath = ResolvePath(configFile);
			if (!System.IO.File.Exists(configPath))
			{
				throw new FileNotFoundException(string.Concat("Configuration file not found: ", configPath), configPath);
			}
			System.Xml.Linq.XElement root = System.Xml.Linq.XDocument.Parse(System.IO.File.ReadAllText(configPath)).Root;
			// A root element named like ConfigPublishModel selects the publish model; any other
			// root is treated as a file sync configuration.
			bool isPublishModel = root.Name.LocalName == typeof(ConfigPublishModel).Name;
			// The main window's licence gate (LoadConfigRows, StartSync): a locked configuration type or data source does not run.
			App.MainForm.SelectorCache selectors = App.MainForm.SelectorCache.Instance;
			// Each mapping contributes its key and label, and Intersect keeps the distinct ones
			// that name a required feature; a configuration that deserializes to null gives an
			// empty model and so no names.
			List<string> locked = (isPublishModel
				? (XmlExtensions.FromXml<ConfigPublishModel>(configPath, false, false) ?? new ConfigPublishModel()).Mappings.SelectMany(m => new[] { selectors.GetPublishKey(m), selectors.GetPublishLabel(m) })
				: (XmlExtensions.FromXml<ConfigFileSync>(configPath, false, false) ?? new ConfigFileSync()).Mappings.SelectMany(m => new[] { selectors.GetFileKey(m), selectors.GetFileLabel(m) }))
				.Intersect(SyncContext.Requirements.Select(RequirementFlags.Call)).ToList();
			// The run is refused when the configuration type itself is locked or any mapping name
			// is; the message lists the locked names, or uses an embedded text when only the type
			// is locked.
			if (SyncContext.Types.Contains(isPublishModel ? typeof(ConfigPublishModel) : typeof(ConfigFileSync)) || locked.Count > 0)
			{
				message = locked.Count == 0 ? EmbeddedStringReader.ReadString(46669) : EmbeddedStringReader.ReadString(47512) + string.Join(", ", locked);
				Logger.Error(message);
				return false;
			}
			// Missing elements cast to null; an empty IntegrationType falls back to FileSync's
			// full type name.
			string pluginFile = (string)root.Element("DisplayName");
			string pluginType = (string)root.Element("IntegrationType");
			if (string.IsNullOrEmpty(pluginType))
			{
				pluginType = typeof(FileSync).FullName;
			}
			pluginFile = FindPluginFile(pluginFile);
			Logger.Info(string.Format("Configuration: {0}", configPath));
			Logger.Info(string.Format("Integration: {0} ({1})", pluginType, pluginFile));

			// A run of a configuration file tells the endpoints so (FileSync.PublishPropertyNames.IsThreeSixtyFile).
			IIntegration integration = CreateIntegration(pluginFile, pluginType, true, args.Concat(new[] { FileSync.PublishPropertyNames.IsThreeSixtyFile }).ToArray());
			if (integration == null)
			{
				// A plugin that cannot be created becomes a TypeLoadException, which Main catches
				// and reports as a failed run.
				throw new TypeLoadException(string.Format("The integration {0} could not be loaded from {1}.", pluginType, pluginFile));
			}
			ConfigureIntegration(integration, configPath, isPublishModel, true);
			// A control made before the run (e.g. a sign-in form while connecting) installs the WinForms context, whose posts
			// an unattended run never pumps: under Mono the WCF (SOAP) clients hand their answers to it and time out.
			System.Threading.SynchronizationContext.SetSynchronizationContext(null);
			return integration.DoIntegration(out message, isPublishModel);
		}
	}
}
