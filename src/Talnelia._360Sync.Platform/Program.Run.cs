using App;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using File = System.IO.File;

namespace Talnelia._360Sync.Platform
{
	public static partial class Program
	{
		/// <summary>
		/// Finds the plug-in assembly a configuration names; a configuration made elsewhere names a path that
		/// may not exist here, so the same file name is looked for next to the program and in the plug-in folder.
		/// </summary>
		private static string FindPluginFile(string pluginFile)
		{
			string exe = typeof(Program).Assembly.Location;
			if (string.IsNullOrEmpty(pluginFile))
			{
				return exe;
			}
			if (File.Exists(pluginFile))
			{
				return pluginFile;
			}
			string name = Path.GetFileName(pluginFile);
			foreach (string folder in new[] { UserDataPath, ProfilePath })
			{
				string candidate = Path.Combine(folder, name);
				if (File.Exists(candidate))
				{
					return candidate;
				}
			}
			return exe;
		}

		/// <summary>
		/// Creates the integration <paramref name="typeName"/> from the assembly <paramref name="assemblyFile"/>;
		/// null when the assembly does not hold such an integration.
		/// </summary>
		/// <summary>The e-mail settings of the program's settings, made when there are none yet.</summary>
		internal static EmailSettings CreateEmailSettings()
		{
			if (Settings.Email == null)
			{
				Settings.Email = new EmailSettings();
			}
			return Settings.Email;
		}

		internal static IIntegration CreateIntegration(string assemblyFile, string typeName, bool initialize)
		{
			return CreateIntegration(assemblyFile, typeName, initialize, new string[0]);
		}

		internal static IIntegration CreateIntegration(string assemblyFile, string typeName, bool initialize, string[] args)
		{
			if (string.IsNullOrEmpty(assemblyFile) || string.IsNullOrEmpty(typeName))
			{
				return null;
			}
			Assembly own = typeof(Program).Assembly;
			Assembly assembly;
			if (string.Equals(Path.GetFullPath(assemblyFile), Path.GetFullPath(own.Location), StringComparison.OrdinalIgnoreCase))
			{
				assembly = own;
			}
			else
			{
				assembly = Assembly.LoadFrom(assemblyFile);
			}
			Type type = assembly.GetType(typeName, false);
			if (type == null || type.IsAbstract || !typeof(IIntegration).IsAssignableFrom(type))
			{
				return null;
			}
			IIntegration integration = (IIntegration)Activator.CreateInstance(type);
			integration.FullPath = assemblyFile;
			integration.SetLicenseData(LicenseClient == null ? null : LicenseClient.CustomData, ReportFeatureUsage);
			if (initialize)
			{
				integration.Initialize(Logger, Settings == null ? null : Settings.Email, args ?? new string[0]);
			}
			return integration;
		}

		private static void ReportFeatureUsage(string feature)
		{
			Logger.Debug(string.Format("Feature used: {0} (licence {1}, session {2})", feature, Telemetry.LicenseId, Telemetry.SessionId));
		}

		/// <summary>
		/// Connects the data sources an integration needs, each through the first source (by priority) that can connect it.
		/// </summary>
		/// <param name="requiredOnly">Only the data sources the integration names in RequiredConnections.</param>
		/// <param name="throwOnError">Fail when a data source the integration must have cannot be connected.</param>
		internal static IIntegrationConnection[] GetConnections(IIntegration integration, bool requiredOnly, bool throwOnError)
		{
			List<IIntegrationConnection> connections = new List<IIntegrationConnection>();
			Type[] types;
			try
			{
				types = typeof(Program).Assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException ex)
			{
				types = ex.Types.Where(t => t != null).ToArray();
			}
			IEnumerable<IIntegrationSource> sources = types
				.Where(t => t.IsClass && !t.IsAbstract && typeof(IIntegrationSource).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
				.Select(t => (IIntegrationSource)Activator.CreateInstance(t))
				.OrderBy(s => s.Priority)
				.ToList();
			HashSet<IntegrationExtensions.Requirements> connected = new HashSet<IntegrationExtensions.Requirements>();
			foreach (IIntegrationSource source in sources)
			{
				IntegrationExtensions.Requirements dataSource = source.DataSource;
				if (connected.Contains(dataSource))
				{
					continue;
				}
				if (requiredOnly && (integration.RequiredConnections & dataSource) != dataSource)
				{
					continue;
				}
				string error;
				try
				{
					if (source.TryConnect(integration, connections, out error))
					{
						IIntegrationConnection connection = source.CreateConnection();
						if (connection != null && connection.Connection != null)
						{
							connections.Add(connection);
							connected.Add(dataSource);
							Logger.Info(string.Format("Connected: {0}", dataSource.RequirementDisplayString()));
						}
						continue;
					}
				}
				catch (Exception ex)
				{
					error = ex.Message;
				}
				if (!string.IsNullOrEmpty(error))
				{
					Logger.Warn(string.Format("Not connected: {0} ({1})", dataSource.RequirementDisplayString(), error.TrimEnd(',')));
					if (throwOnError && integration.RequiredConnectionsMustBeConnected)
					{
						throw new InvalidOperationException(string.Format("{0} could not be connected: {1}", dataSource.RequirementDisplayString(), error.TrimEnd(',')));
					}
				}
			}
			return connections.ToArray();
		}

		/// <summary>
		/// Hands an integration a configuration file (a file sync or a publish-model configuration) and, if asked, its connections.
		/// </summary>
		internal static IIntegrationConfig ConfigureIntegration(IIntegration integration, string configFile, bool isPublishModel, bool connect)
		{
			IIntegrationConfig config = isPublishModel
				? integration.SetPublishModelConfiguration(configFile)
				: integration.SetConfiguration(configFile);
			if (config != null)
			{
				config.FilePath = configFile;
			}
			if (connect)
			{
				integration.SetConnections(GetConnections(integration, true, true));
			}
			return config;
		}

		/// <summary>
		/// Deletes the log files older than the days the log clean-up settings keep.
		/// </summary>
		private static void CleanUpLogs()
		{
			LogFileDeletionSettings settings = Settings == null ? null : Settings.LogDeletion;
			if (settings == null || !settings.Enabled)
			{
				return;
			}
			DateTime limit = DateTime.Now.AddDays(-Math.Max(0, settings.DaysToKeep));
			HashSet<string> current = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			HashSet<string> folders = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			Talnelia.Util.Logging.Logger.ForEachFileAppender(appender =>
			{
				string file = ((log4net.Appender.FileAppender)appender).File;
				if (!string.IsNullOrEmpty(file))
				{
					current.Add(Path.GetFullPath(file));
					folders.Add(Path.GetDirectoryName(Path.GetFullPath(file)));
				}
			});
			foreach (string folder in folders.Where(Directory.Exists))
			{
				foreach (string file in Directory.GetFiles(folder, "*.log*"))
				{
					if (current.Contains(Path.GetFullPath(file)) || File.GetLastWriteTime(file) >= limit)
					{
						continue;
					}
					try
					{
						File.Delete(file);
						Logger.Info(string.Concat("Old log file deleted: ", file));
					}
					catch (Exception ex)
					{
						Logger.Warn(string.Concat("Old log file could not be deleted: ", file), ex);
					}
				}
			}
		}

		/// <summary>
		/// Mails the run's summary as the e-mail settings ask (on success, on error, with the log attached).
		/// </summary>
		private static void SendReport(string configName, bool success, string message)
		{
			EmailSettings email = Settings == null ? null : Settings.Email;
			if (email == null || string.IsNullOrEmpty(email.Server) || string.IsNullOrEmpty(email.ToEmail))
			{
				return;
			}
			if (success ? !email.SendOnSuccess : !email.SendOnError)
			{
				return;
			}
			List<string> attachments = new List<string>();
			if (email.IncludeLogs)
			{
				Talnelia.Util.Logging.Logger.ForEachFileAppender(appender =>
				{
					log4net.Appender.FileAppender fileAppender = (log4net.Appender.FileAppender)appender;
					fileAppender.ImmediateFlush = true;
					if (!string.IsNullOrEmpty(fileAppender.File) && File.Exists(fileAppender.File))
					{
						string copy = Path.Combine(Path.GetTempPath(), Path.GetFileName(fileAppender.File));
						File.Copy(fileAppender.File, copy, true);
						attachments.Add(copy);
					}
				});
			}
			string subject = string.Format("{0}: {1} - {2}", System.Windows.Forms.Application.ProductName, Path.GetFileName(configName), success ? "Succeeded" : "Failed");
			Logger.Info(string.Concat("Sending the summary e-mail to ", email.ToEmail));
			EmailSender.SendEmail(email, email.ToEmail, subject, message ?? "", null, null, attachments.ToArray(), Logger, false, false);
		}
	}
}
