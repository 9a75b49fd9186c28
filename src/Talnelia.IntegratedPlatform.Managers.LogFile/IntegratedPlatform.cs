using System;
using System.Diagnostics;

namespace Talnelia.IntegratedPlatform.Managers.LogFile
{
    // Names the logger of an Asite API client after the class that asks for it.
    internal static class LogHelper
    {
        internal static string ReturnCurrentClassFullName()
        {
            Type type = new StackFrame(1, false).GetMethod().DeclaringType;
            return type == null ? typeof(LogHelper).FullName : type.FullName;
        }
    }
}

namespace Talnelia.IntegratedPlatform.Utilities
{
    internal static class UtilityFunctions
    {
        // The site URL of a workspace or folder as the base its API paths are appended to (always ending in a slash).
        internal static string GetSharePointSiteUrl(string siteUrl)
        {
            if (string.IsNullOrWhiteSpace(siteUrl))
            {
                throw new ArgumentException("The Asite item has no site URL.");
            }
            siteUrl = siteUrl.Trim();
            return siteUrl.EndsWith("/", StringComparison.Ordinal) ? siteUrl : siteUrl + "/";
        }
    }
}
