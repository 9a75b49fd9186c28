namespace App
{
    // Names of the assemblies ReflectionHelper.ResolveType looks in first; nothing sets them, so types resolve by their qualified name.
    internal static class PreProcessCore
    {
        internal static string coreAssemblyName;
        internal static string dashboardCoreAssemblyName;
        internal static string onlyOfficeCoreAssemblyName;
    }
}
