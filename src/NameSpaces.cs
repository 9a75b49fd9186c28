namespace App
{
    internal sealed class SingletonHolder0993
    {
        internal static ProjectBrowserForm Connection;
    }
    internal sealed class SingletonHolder1036
    {
        internal static log4net.ILog Log;
    }
}
