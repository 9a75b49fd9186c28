/*
 * Works out which feature sets the license allows and, when only Windows-to-BIM-360 is allowed,
 * switches endpoints to match. AllowedFeatures parses the licensed feature-set strings on its
 * first call and caches the result in a static list. RestrictEndpointDirections reads that cache
 * directly, so AllowedFeatures must run before it. A feature set counts when its string contains a
 * marker regardless of letter case and the number after the marker's last occurrence is 1. A
 * publish-model license also puts the main form into read-only mode.
 */
using Talnelia._360Sync.Platform.Extension;
using App;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talnelia._360Sync.WindowsSync
{
    static class FeatureSetManager
    {
        internal enum Feature
        {
            All,
            WindowsToBim360Docs,
            PublishModel
        }

        const String LITE_VERSION_MARKER = "lite-v";
        const String PUBLISH_MODEL_VERSION_MARKER = "publishmodel-v";

        static IList<Feature> _allowedFeatures;

        internal static IList<Feature> AllowedFeatures()
        {
            if (_allowedFeatures == null)
                ParseAllowedFeatures();
            return _allowedFeatures;
        }

        internal static IList<IIntegrationExtension> RestrictEndpointDirections(IList<IIntegrationExtension> endpoints)
        {
            // Acts only when the list is exactly [WindowsToBim360Docs]. A license that also grants
            // publish-model features adds All, so this branch is skipped.
            if (!_allowedFeatures.Contains(Feature.All) && _allowedFeatures.Count == 1 &&
                _allowedFeatures.Contains(Feature.WindowsToBim360Docs))
            {
                // Only the first endpoint with each exact name is touched, and a missing one is
                // skipped. The same list instance is returned either way.
                var v360Endpoint = endpoints.FirstOrDefault(x => x.ExtensionName == "BIM 360 Team/Docs");
                var windowsEndpoint = endpoints.FirstOrDefault(x => x.ExtensionName == "Windows");
                if (v360Endpoint != null)
                {
                    v360Endpoint.Initialize();
                }
                if (windowsEndpoint != null)
                {
                    windowsEndpoint.Shutdown();
                }
            }

            return endpoints;
        }

        private static void ParseAllowedFeatures()
        {
            // Example: licensed sets {"Lite-v1"} give [WindowsToBim360Docs]. {"Lite-v2"} fails the
            // version check and ends as [All] below.
            _allowedFeatures = new List<Feature>();
            if (AllowLiteFeaturesOnly() && LiteFeatureSetVersion() == 1)
                _allowedFeatures.Add(Feature.WindowsToBim360Docs);

            if (AllowPublishModelFeatures() && PublishModelFeatureSetVersion() == 1)
            {
                _allowedFeatures.Add(Feature.All);
                _allowedFeatures.Add(Feature.PublishModel);
                // Sets a static flag on MainForm as a side effect of parsing. Because the result
                // is cached, this runs once.
                MainForm.IsReadOnlyMode = true;
            }

            if (_allowedFeatures.Count == 0)
                _allowedFeatures.Add(Feature.All);
        }

        internal static bool AllowLiteFeaturesOnly()
        {
            return !string.IsNullOrEmpty(FindLiteIndicatorInCustomLicenseData());
        }

        internal static bool AllowPublishModelFeatures()
        {
            return !string.IsNullOrEmpty(FindPublishModelIndicatorInCustomLicenseData());
        }


        private static string FindLiteIndicatorInCustomLicenseData()
        {
            return LicenseHandler.GetLicensedFeatureSets().FirstOrDefault(f => f.ToLower().Contains(LITE_VERSION_MARKER));
        }
        private static string FindPublishModelIndicatorInCustomLicenseData()
        {
            return LicenseHandler.GetLicensedFeatureSets().FirstOrDefault(f => f.ToLower().Contains(PUBLISH_MODEL_VERSION_MARKER));
        }

        private static int LiteFeatureSetVersion()
        {
            // No custom setting sent in license file
            int version = -1;
            var lite = FindLiteIndicatorInCustomLicenseData();
            if (!string.IsNullOrWhiteSpace(lite))
            {
                var startPos = lite.ToLower().LastIndexOf(LITE_VERSION_MARKER) + LITE_VERSION_MARKER.Length;
                // Example: "Lite-v1" lowers to "lite-v1", the marker is found at 0, startPos is 6,
                // and "1" parses to 1. Trailing text, as in "lite-v1a", makes TryParse fail, which
                // sets version to 0, not -1.
                Int32.TryParse(lite.Substring(startPos),out version);
            }
            return version;
        }

        private static int PublishModelFeatureSetVersion()
        {
            // No custom setting sent in license file
            int version = -1;
            var lite = FindPublishModelIndicatorInCustomLicenseData();
            if (!string.IsNullOrWhiteSpace(lite))
            {
                var startPos = lite.ToLower().LastIndexOf(PUBLISH_MODEL_VERSION_MARKER) + PUBLISH_MODEL_VERSION_MARKER.Length;
                Int32.TryParse(lite.Substring(startPos), out version);
            }
            return version;
        }
    }
}
