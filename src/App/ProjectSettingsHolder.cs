/*
 * Holds one static IProjectConnection shared by all callers; null until assigned.
 */
namespace App
{
    internal sealed class ProjectSettingsHolder
    {
        internal static IProjectConnection Settings;
    }
}
