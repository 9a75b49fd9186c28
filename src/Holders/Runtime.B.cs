using System;
using Talnelia.Util.Logging;

namespace App
{
	internal static class FormatLogger
	{
		internal static void Invoke(Logger logger, string format, object arg0) { logger.InfoFormat(format, arg0); }
	}

	internal static class SingletonHolder0043
	{
		internal static void Invoke(Logger logger, string format, object[] args) { logger.InfoFormat(format, args); }
	}

	internal static class SingletonHolder059
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1) { logger.InfoFormat(format, arg0, arg1); }
	}

	internal static class SingletonHolder0604
	{
		internal static void Invoke(Logger logger, object message) { logger.Warn(message); }
	}

	internal static class CoralHolder
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1, object arg2) { logger.InfoFormat(format, arg0, arg1, arg2); }
		internal static void Call(Logger logger, string format, object arg0, object arg1, object arg2) { logger.InfoFormat(format, arg0, arg1, arg2); }
	}

	internal static class AnchorHolder2
	{
		internal static void Invoke(Logger logger, string format, object[] args) { logger.DebugFormat(format, args); }
	}

	internal static class DefaultHolder070
	{
		internal static void Invoke(Logger logger, string format, object arg0) { logger.DebugFormat(format, arg0); }
	}

	internal static class MissingNode
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1) { logger.DebugFormat(format, arg0, arg1); }
	}

	internal static class ProtectedSlotHolder027
	{
		internal static bool Invoke(Logger logger) { return logger.IsDebugEnabled; }
	}

	internal static class SingletonHolder0983
	{
		internal static int Call(string value) { return int.Parse(value); }
	}
}

namespace App
{
	internal static class LogProxy
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1) { logger.ErrorFormat(format, arg0, arg1); }
	}

	internal static class ErrorLogWriter
	{
		internal static void Call(Logger logger, string format, object arg0, object arg1) { logger.ErrorFormat(format, arg0, arg1); }
	}

	internal static class Slot26
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1, object arg2) { logger.ErrorFormat(format, arg0, arg1, arg2); }
	}

	internal static class SingletonHolder1024
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1, object arg2) { logger.DebugFormat(format, arg0, arg1, arg2); }
		internal static void Call(Logger logger, string format, object arg0, object arg1, object arg2) { logger.DebugFormat(format, arg0, arg1, arg2); }
	}

	internal static class InstanceHolder274
	{
		internal static void Call(Logger logger, string format, object arg0, object arg1) { logger.WarnFormat(format, arg0, arg1); }
	}

	internal static class WarningLogWriter
	{
		internal static void Call(Logger logger, string format, object arg0) { logger.WarnFormat(format, arg0); }
	}

	internal static class SharedHolder73
	{
		internal static void Call(Logger logger, object message) { logger.Error(message); }
	}
}
