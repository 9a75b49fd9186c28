/*
 * Keeps one log4net appender in an assembly-wide static field.
 */
using log4net.Appender;

namespace App
{
    internal sealed class AppenderHolder
    {
        internal static IAppender Appender;
    }
}
