using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
	/// <summary>
	/// The settings a licence carries for the sync plug-in (feature names, usage reporting, the run limits),
	/// read from the licence's custom data ("Key=Value" pairs separated by line breaks or semicolons).
	/// Without a licence every setting has its default, and the defaults keep the limits in force.
	/// </summary>
	internal static class LicenseHandler
	{
		internal enum LicenseConfigurations
		{
			FeaturePrefix,
			FeatureSuffix,
			ReportUsage,
			LimitMessage,
			LimitFilesPerFolder,
			LimitFolderLevel,
			FeatureSets
		}

		private static readonly Dictionary<string, string> Settings = new Dictionary<string, string>(StringComparer.Ordinal);

		internal static void Load(string licenseData)
		{
			lock (Settings)
			{
				Settings.Clear();
				foreach (string entry in (licenseData ?? "").Split(new[] { '\r', '\n', ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					int separator = entry.IndexOf('=');
					if (separator > 0)
					{
						Settings[entry.Substring(0, separator).Trim()] = entry.Substring(separator + 1).Trim();
					}
				}
			}
		}

		/// <summary>The licence's value of a setting, else <paramref name="defaultValue"/>.</summary>
		/// <param name="ignoreCase">Match the setting's name regardless of case.</param>
		internal static string GetSetting(LicenseConfigurations setting, string defaultValue, bool ignoreCase)
		{
			string name = setting.ToString();
			lock (Settings)
			{
				foreach (KeyValuePair<string, string> pair in Settings)
				{
					if (string.Equals(pair.Key, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
					{
						return pair.Value;
					}
				}
			}
			return defaultValue;
		}

		/// <summary>The feature sets the licence grants (its FeatureSets setting, a comma-separated list).</summary>
		internal static IEnumerable<string> GetLicensedFeatureSets()
		{
			return GetSetting(LicenseConfigurations.FeatureSets, "", true)
				.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(feature => feature.Trim());
		}

		/// <summary>A message the licence carries (e.g. the limit notice shown in the editors), line breaks written as \n.</summary>
		internal static string FormatMessage(LicenseConfigurations setting, string defaultValue, bool ignoreCase)
		{
			return (GetSetting(setting, defaultValue, ignoreCase) ?? "").Replace("\\n", Environment.NewLine);
		}
	}

	/// <summary>
	/// Reports the use of the plug-in's licensed features under the licence's feature names.
	/// </summary>
	internal sealed class LicenseContext
	{
		public ReportFeatureUsage FeatureReporter { get; set; }

		public string Category { get; set; }

		public string Label { get; set; }

		public void ReportUsage(string feature)
		{
			ReportFeatureUsage reporter = FeatureReporter;
			if (reporter != null)
			{
				reporter(string.Concat(Category ?? "", feature, Label ?? ""));
			}
		}
	}
}
