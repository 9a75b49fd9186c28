/*
 * Keeps one log4net NativeError in an assembly-wide static field.
 */
using log4net.Util;

namespace App
{
    internal sealed class NativeErrorHolder
    {
        internal static NativeError NativeError;
    }
}
