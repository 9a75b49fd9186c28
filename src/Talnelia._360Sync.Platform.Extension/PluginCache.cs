using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using App;

namespace Talnelia._360Sync.Platform.Extension
{
    /// <summary>
    /// Finds (once) the data-source connection pages compiled into the program and hands out one instance of each.
    /// </summary>
    internal static class PluginCache
    {
        private static Type[] pageTypes;

        public static IEnumerable<IConnectionSettings> GetIntegrations()
        {
            if (pageTypes == null)
            {
                Type[] types;
                try
                {
                    types = Assembly.GetExecutingAssembly().GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                pageTypes = types
                    .Where(t => t.IsClass && !t.IsAbstract && typeof(IConnectionSettings).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                    .OrderBy(t => t.FullName)
                    .ToArray();
            }
            return pageTypes.Select(t => (IConnectionSettings)Activator.CreateInstance(t)).ToList();
        }
    }
}
