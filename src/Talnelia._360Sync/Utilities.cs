/*
 * Provides id comparison and discovery of integration extension types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App;

namespace Talnelia._360Sync
{
    internal static class Utilities
    {
        internal static Boolean CompareIds(String id1, String id2, Boolean caseSensitive = false)
        {
            // Nulls count as empty and whitespace is trimmed, so null equals "  " and " ab "
            // equals "AB" unless caseSensitive is true.
            return String.Equals((id1 ?? String.Empty).Trim(), (id2 ?? String.Empty).Trim(), caseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase);
        }

        #region Endpoint Utilities

        internal static IList<Type> FindAllIEndpoints()
        {
            // Only assemblies already loaded into the current domain are scanned; interfaces and
            // abstract types are dropped.
            return AppDomain.CurrentDomain.GetAssemblies().SelectMany(x => x.GetTypes()).Where(x => typeof(IIntegrationExtension).IsAssignableFrom(x) && !x.IsInterface && !x.IsAbstract).ToList();
        }

        #endregion
    }
}
