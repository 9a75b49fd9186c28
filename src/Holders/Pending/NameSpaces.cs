
namespace App
{
    internal sealed class SingletonHolder0232
    {
        internal static Autodesk.Connectivity.WebServices.LfCycDef LifeCycleDefinition;
    }
    internal sealed class SingletonHolder0273
    {
        internal static Autodesk.Connectivity.WebServices.Folder RootFolder;
    }
}
