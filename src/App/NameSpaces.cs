/*
 * Keeps shared static slots for a Vault lifecycle definition, root folder, ProjectBrowserForm and
 * log4net logger, each in its own sealed holder class.
 */
namespace App
{
    /// <summary>
    /// Fields here are never set in these classes and stay null until assigned.
    /// </summary>
    internal sealed class SingletonHolder0232
    {
        internal static Autodesk.Connectivity.WebServices.LfCycDef LifeCycleDefinition;
    }
    internal sealed class SingletonHolder0273
    {
        internal static Autodesk.Connectivity.WebServices.Folder RootFolder;
    }
    internal sealed class SingletonHolder0993
    {
        internal static ProjectBrowserForm Connection;
    }
    internal sealed class SingletonHolder1036
    {
        internal static log4net.ILog Log;
    }
}
