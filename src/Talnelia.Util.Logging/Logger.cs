/*
 * Wraps a log4net ILog so that callers can later ask whether anything was logged at each level.
 * Every constructor sets the wrapped Log. One constructor first loads an XML configuration file
 * and publishes global properties to it. Each Debug, Info, Warn, Error and Fatal overload raises
 * its level's flag and then forwards the call unchanged to Log. The static helpers walk the root
 * logger's appenders in the global repository, independent of any instance.
 */
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talnelia.Util.Logging {
  /// <summary>
  /// Implements ILoggerWrapper as well as ILog, so log4net code that unwraps wrappers reaches the
  /// underlying logger of the wrapped Log.
  /// </summary>
  public sealed class Logger : ILog, log4net.Core.ILoggerWrapper {
    /// <summary>
    /// Starts as a NullLogAppender, so an instance built with the parameterless constructor still
    /// has a non-null target to forward to.
    /// </summary>
    public ILog Log { get; private set; } = new NullLogAppender();

    public Logger() {
    }

    public Logger(Type type) {
      if (type != null) {
        Log = LogManager.GetLogger(type);
      } else {
        // Keeps the instance already assigned by the property initializer; a new NullLogAppender
        // is created only if Log were null here.
        Log = this.Log ?? new NullLogAppender();
      }
    }

    public Logger(string name) {
      // The logger is looked up in the repository for the assembly that contains Logger, not the
      // caller's assembly.
      Log = name != null ? LogManager.GetLogger(typeof(Logger).Assembly, name) : new NullLogAppender();
    }

    public Logger(ILog log) {
      Log = log ?? new NullLogAppender();
    }

    /// <summary>
    /// Configuring log4net here is process-wide, so it changes output for every logger, not only
    /// this instance.
    /// </summary>
    public Logger(string configFile, Type type, System.Collections.Generic.Dictionary<string, string> properties) {
      var fileInfo = new FileInfo(configFile);

      if (!fileInfo.Exists) {
        // The message includes the full resolved path, so a relative configFile shows where it was
        // actually looked for.
        throw new FileNotFoundException(string.Concat("ログ設定ファイルが見つかりません。", fileInfo.FullName));
      } else {
        // A null properties dictionary is treated as empty. The values go into GlobalContext
        // before Configure runs so that the XML configuration can refer to them while it is
        // loaded.
        foreach (KeyValuePair<string, string> keyValue in (properties ?? new System.Collections.Generic.Dictionary<string, string>())) {
          log4net.GlobalContext.Properties[keyValue.Key] = keyValue.Value;
        }
        log4net.Config.XmlConfigurator.Configure(fileInfo);
        Log = LogManager.GetLogger(type);
      }
    }


    /// <summary>
    /// The flags record that a call was made, not that output was written. They are set even when
    /// the level is disabled; for example, Debug("x") with debug off still makes HasDebugMessage
    /// true.
    /// </summary>
    public bool HasDebugMessage { get; private set; }
    public bool HasInfoMessage { get; private set; }
    public bool HasWarnMessage { get; private set; }
    public bool HasErrorMessage { get; private set; }
    public bool HasFatalMessage { get; private set; }

    /// <summary>
    /// True if any level flag is set. The trailing false does not change the result.
    /// </summary>
    public bool HasMessage {
      get {
        return (this.HasDebugMessage) ||
                (this.HasInfoMessage) ||
                (this.HasWarnMessage) ||
                (this.HasErrorMessage) ||
                (this.HasFatalMessage) ||
                false ;
      }
    }

    /// <summary>
    /// This is the only way to clear the flags; nothing else in the class sets them back to false.
    /// </summary>
    public void ResetHasMessageFlags() {
      this.HasDebugMessage = false ;
      this.HasInfoMessage = false ;
      this.HasWarnMessage = false ;
      this.HasErrorMessage = false ;
      this.HasFatalMessage = false ;
    }

    /// <summary>
    /// Only appenders attached directly to the root logger are visited. The cast throws if the
    /// default repository is not a log4net Hierarchy.
    /// </summary>
    private static bool ForEachAppender<T>(
      Action<T> forEach,
      Predicate<T> where = null
    ) where T : log4net.Appender.IAppender {
      where = where ?? ((x) => true);
      // The query is lazy, so the filter is evaluated during the foreach below and again by Any().
      var collection = ((Hierarchy)LogManager.GetRepository()).Root.Appenders.OfType<T>().Where(x => where(x));

      foreach (var item in collection) {
        forEach(item);
      }

      // Returns true when at least one appender of type T passed the filter, and false when none
      // did, even if forEach was never called.
      return collection.Any();
    }

    public static bool ForEachFileAppender(
      Action<object> forEach,
      Predicate<object> where = null
    ) {
      // Action<object> and Predicate<object> are accepted where FileAppender delegates are
      // expected, because those delegate types are contravariant.
      return ForEachAppender<FileAppender>(forEach, where);
    }

    public static bool ForEachMemoryAppender(
      Action<object> forEach,
      Predicate<object> where = null
    ) {
      return ForEachAppender<MemoryAppender>(forEach, where);
    }

    public void Debug(object message) {
      this.HasDebugMessage = true;
      this.Log.Debug(message);
    }

    public void Debug(object message, Exception exception) {
      this.HasDebugMessage = true;
      this.Log.Debug(message, exception);
    }

    /// <summary>
    /// A call with a string and an Exception binds here rather than to the params overload, so the
    /// exception is logged as an exception rather than used as a format argument.
    /// </summary>
    public void Debug(string message, Exception exception) {
      this.HasDebugMessage = true;
      this.Log.Debug(message, exception);
    }

    public void Debug(string format, params object[] args) {
      this.HasDebugMessage = true;
      // With no arguments the text is logged verbatim rather than formatted, so Debug("a {0}")
      // writes "a {0}" literally instead of failing on a missing argument. The same rule applies
      // to Info, Warn, Error and Fatal.
      if (args == null || args.Length == 0) { this.Log.Debug(format); } else { this.Log.DebugFormat(format, args); }
    }

    /// <summary>
    /// Unlike Debug(string, params object[]), this always goes through DebugFormat, so the format
    /// is parsed even when args is empty.
    /// </summary>
    public void DebugFormat(string format, params object[] args) {
      this.HasDebugMessage = true;
      this.Log.DebugFormat(format, args);
    }

    public void DebugFormat(string format, object arg0) {
      this.HasDebugMessage = true;
      this.Log.DebugFormat(format, arg0);
    }

    public void DebugFormat(string format, object arg0, object arg1) {
      this.HasDebugMessage = true;
      this.Log.DebugFormat(format, arg0, arg1);
    }

    public void DebugFormat(string format, object arg0, object arg1, object arg2) {
      this.HasDebugMessage = true;
      this.Log.DebugFormat(format, arg0, arg1, arg2);
    }

    public void DebugFormat(IFormatProvider provider, string format, params object[] args) {
      this.HasDebugMessage = true;
      this.Log.DebugFormat(provider, format, args);
    }


    public void Info(object message) {
      this.HasInfoMessage = true;
      this.Log.Info(message);
    }

    public void Info(object message, Exception exception) {
      this.HasInfoMessage = true;
      this.Log.Info(message, exception);
    }

    public void Info(string message, Exception exception) {
      this.HasInfoMessage = true;
      this.Log.Info(message, exception);
    }

    public void Info(string format, params object[] args) {
      this.HasInfoMessage = true;
      if (args == null || args.Length == 0) { this.Log.Info(format); } else { this.Log.InfoFormat(format, args); }
    }

    public void InfoFormat(string format, params object[] args) {
      this.HasInfoMessage = true;
      this.Log.InfoFormat(format, args);
    }

    public void InfoFormat(string format, object arg0) {
      this.HasInfoMessage = true;
      this.Log.InfoFormat(format, arg0);
    }

    public void InfoFormat(string format, object arg0, object arg1) {
      this.HasInfoMessage = true;
      this.Log.InfoFormat(format, arg0, arg1);
    }

    public void InfoFormat(string format, object arg0, object arg1, object arg2) {
      this.HasInfoMessage = true;
      this.Log.InfoFormat(format, arg0, arg1, arg2);
    }

    public void InfoFormat(IFormatProvider provider, string format, params object[] args) {
      this.HasInfoMessage = true;
      this.Log.InfoFormat(provider, format, args);
    }


    public void Warn(object message) {
      this.HasWarnMessage = true;
      this.Log.Warn(message);
    }

    public void Warn(object message, Exception exception) {
      this.HasWarnMessage = true;
      this.Log.Warn(message, exception);
    }

    public void Warn(string message, Exception exception) {
      this.HasWarnMessage = true;
      this.Log.Warn(message, exception);
    }

    public void Warn(string format, params object[] args) {
      this.HasWarnMessage = true;
      if (args == null || args.Length == 0) { this.Log.Warn(format); } else { this.Log.WarnFormat(format, args); }
    }

    public void WarnFormat(string format, params object[] args) {
      this.HasWarnMessage = true;
      this.Log.WarnFormat(format, args);
    }

    public void WarnFormat(string format, object arg0) {
      this.HasWarnMessage = true;
      this.Log.WarnFormat(format, arg0);
    }

    public void WarnFormat(string format, object arg0, object arg1) {
      this.HasWarnMessage = true;
      this.Log.WarnFormat(format, arg0, arg1);
    }

    public void WarnFormat(string format, object arg0, object arg1, object arg2) {
      this.HasWarnMessage = true;
      this.Log.WarnFormat(format, arg0, arg1, arg2);
    }

    public void WarnFormat(IFormatProvider provider, string format, params object[] args) {
      this.HasWarnMessage = true;
      this.Log.WarnFormat(provider, format, args);
    }


    public void Error(object message) {
      this.HasErrorMessage = true;
      this.Log.Error(message);
    }

    public void Error(object message, Exception exception) {
      this.HasErrorMessage = true;
      this.Log.Error(message, exception);
    }

    public void Error(string message, Exception exception) {
      this.HasErrorMessage = true;
      this.Log.Error(message, exception);
    }

    public void Error(string format, params object[] args) {
      this.HasErrorMessage = true;
      if (args == null || args.Length == 0) { this.Log.Error(format); } else { this.Log.ErrorFormat(format, args); }
    }

    public void ErrorFormat(string format, params object[] args) {
      this.HasErrorMessage = true;
      this.Log.ErrorFormat(format, args);
    }

    public void ErrorFormat(string format, object arg0) {
      this.HasErrorMessage = true;
      this.Log.ErrorFormat(format, arg0);
    }

    public void ErrorFormat(string format, object arg0, object arg1) {
      this.HasErrorMessage = true;
      this.Log.ErrorFormat(format, arg0, arg1);
    }

    public void ErrorFormat(string format, object arg0, object arg1, object arg2) {
      this.HasErrorMessage = true;
      this.Log.ErrorFormat(format, arg0, arg1, arg2);
    }

    public void ErrorFormat(IFormatProvider provider, string format, params object[] args) {
      this.HasErrorMessage = true;
      this.Log.ErrorFormat(provider, format, args);
    }


    public void Fatal(object message) {
      this.HasFatalMessage = true;
      this.Log.Fatal(message);
    }

    public void Fatal(object message, Exception exception) {
      this.HasFatalMessage = true;
      this.Log.Fatal(message, exception);
    }

    public void Fatal(string message, Exception exception) {
      this.HasFatalMessage = true;
      this.Log.Fatal(message, exception);
    }

    public void Fatal(string format, params object[] args) {
      this.HasFatalMessage = true;
      if (args == null || args.Length == 0) { this.Log.Fatal(format); } else { this.Log.FatalFormat(format, args); }
    }

    public void FatalFormat(string format, params object[] args) {
      this.HasFatalMessage = true;
      this.Log.FatalFormat(format, args);
    }

    public void FatalFormat(string format, object arg0) {
      this.HasFatalMessage = true;
      this.Log.FatalFormat(format, arg0);
    }

    public void FatalFormat(string format, object arg0, object arg1) {
      this.HasFatalMessage = true;
      this.Log.FatalFormat(format, arg0, arg1);
    }

    public void FatalFormat(string format, object arg0, object arg1, object arg2) {
      this.HasFatalMessage = true;
      this.Log.FatalFormat(format, arg0, arg1, arg2);
    }

    public void FatalFormat(IFormatProvider provider, string format, params object[] args) {
      this.HasFatalMessage = true;
      this.Log.FatalFormat(provider, format, args);
    }

    /// <summary>
    /// Routes through Info, so this sets HasInfoMessage and uses the same no-argument verbatim
    /// rule.
    /// </summary>
    public void WriteLine(string format, params object[] args) {
      this.Info(format, args);
    }

    /// <summary>
    /// The enabled checks come from the wrapped Log and do not depend on the message flags.
    /// </summary>
    public bool IsDebugEnabled { get { return this.Log.IsDebugEnabled; } }
    public bool IsInfoEnabled { get { return this.Log.IsInfoEnabled; } }
    public bool IsWarnEnabled { get { return this.Log.IsWarnEnabled; } }
    public bool IsErrorEnabled { get { return this.Log.IsErrorEnabled; } }
    public bool IsFatalEnabled { get { return this.Log.IsFatalEnabled; } }
    /// <summary>
    /// Explicit implementation, visible only through ILoggerWrapper; it returns the underlying
    /// logger of Log, not of this wrapper.
    /// </summary>
    log4net.Core.ILogger log4net.Core.ILoggerWrapper.Logger { get { return this.Log.Logger; } }
  }

}
