/*
 * Gives derived services a logger hook and one helper, ExecuteLogged, which runs a
 * string-returning function through MethodTiming.Measure with that logger.
 */
using Talnelia.Util.Logging;
using System;

namespace App
{
    internal abstract class LoggingServiceBase2
    {
        protected abstract Logger ServiceLogger { get; set; }

        protected LoggingServiceBase2()
        {
        }

        public string ExecuteLogged(Func<string> function)
        {
            return MethodTiming.Measure<string>(ServiceLogger, function);
        }
    }
}
