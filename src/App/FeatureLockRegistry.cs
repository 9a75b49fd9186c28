using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia._360Sync.WindowsSync;
using Requirements = Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements;

namespace App
{
	/// <summary>
	/// The data sources and configuration types the licence's feature sets do not allow (locked).
	/// </summary>
	internal sealed class FeatureLockRegistry
	{
		internal FeatureLockRegistry()
		{
			Requirements = new List<Requirements>();
			Types = new List<Type>();
			IList<FeatureSetManager.Feature> allowed = FeatureSetManager.AllowedFeatures();
			if (!allowed.Contains(FeatureSetManager.Feature.All) && allowed.Contains(FeatureSetManager.Feature.WindowsToBim360Docs))
			{
				Requirements.AddRange(ServiceLocator.ResolveAll<Requirements>().Where(IsOutsideLiteFeatures));
			}
			if (!allowed.Contains(FeatureSetManager.Feature.PublishModel))
			{
				Types.Add(typeof(ConfigPublishModel));
			}
		}

		/// <summary>The locked data sources.</summary>
		internal List<Requirements> Requirements { get; private set; }

		/// <summary>The locked configuration types.</summary>
		internal List<Type> Types { get; private set; }

		private static bool IsOutsideLiteFeatures(Requirements requirement)
		{
			return requirement != Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements.Windows
				&& requirement != Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements.Bim360TeamDocs;
		}
	}
}
