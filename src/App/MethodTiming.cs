/*
 * Runs a delegate under a stopwatch and logs its method name with the elapsed milliseconds,
 * whether the delegate returns or throws.
 */
using Talnelia.Util.Logging;
using System;
using System.Diagnostics;

namespace App
{
  internal static class MethodTiming
  {
    public static void Measure(Logger logger, Action action)
    {
      Stopwatch stopwatch = Stopwatch.StartNew();
      try
      {
        action();
      }
      finally
      {
        // Runs in finally, so the time is logged even on an exception, which still propagates to
        // the caller.
        stopwatch.Stop();
        logger.Info(string.Format("{0} finished in {1}", action.Method.Name, (object) stopwatch.ElapsedMilliseconds));
      }
    }

    public static T Measure<T>(Logger logger, Func<T> action)
    {
      Stopwatch stopwatch = Stopwatch.StartNew();
      try
      {
        // The result reaches the caller only after the finally block has logged the timing.
        return action();
      }
      finally
      {
        stopwatch.Stop();
        logger.Info(string.Format("{0} finished in {1}", action.Method.Name, (object) stopwatch.ElapsedMilliseconds));
      }
    }
  }
}
