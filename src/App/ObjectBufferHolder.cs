/*
 * Holds one static object array shared by all callers; null until assigned.
 */
namespace App
{
    internal sealed class ObjectBufferHolder
    {
        internal static object[] Items;
    }
}
