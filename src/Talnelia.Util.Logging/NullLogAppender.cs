// An ILog that drops every message: the logger a Logger uses until a log configuration is loaded.
using System;
using log4net;

namespace Talnelia.Util.Logging {
  public sealed class NullLogAppender : ILog {
    public void Debug(object message) { }
    public void Debug(object message, Exception exception) { }
    public void DebugFormat(string format, params object[] args) { }
    public void DebugFormat(string format, object arg0) { }
    public void DebugFormat(string format, object arg0, object arg1) { }
    public void DebugFormat(string format, object arg0, object arg1, object arg2) { }
    public void DebugFormat(IFormatProvider provider, string format, params object[] args) { }
    public bool IsDebugEnabled { get { return false; } }

    public void Info(object message) { }
    public void Info(object message, Exception exception) { }
    public void InfoFormat(string format, params object[] args) { }
    public void InfoFormat(string format, object arg0) { }
    public void InfoFormat(string format, object arg0, object arg1) { }
    public void InfoFormat(string format, object arg0, object arg1, object arg2) { }
    public void InfoFormat(IFormatProvider provider, string format, params object[] args) { }
    public bool IsInfoEnabled { get { return false; } }

    public void Warn(object message) { }
    public void Warn(object message, Exception exception) { }
    public void WarnFormat(string format, params object[] args) { }
    public void WarnFormat(string format, object arg0) { }
    public void WarnFormat(string format, object arg0, object arg1) { }
    public void WarnFormat(string format, object arg0, object arg1, object arg2) { }
    public void WarnFormat(IFormatProvider provider, string format, params object[] args) { }
    public bool IsWarnEnabled { get { return false; } }

    public void Error(object message) { }
    public void Error(object message, Exception exception) { }
    public void ErrorFormat(string format, params object[] args) { }
    public void ErrorFormat(string format, object arg0) { }
    public void ErrorFormat(string format, object arg0, object arg1) { }
    public void ErrorFormat(string format, object arg0, object arg1, object arg2) { }
    public void ErrorFormat(IFormatProvider provider, string format, params object[] args) { }
    public bool IsErrorEnabled { get { return false; } }

    public void Fatal(object message) { }
    public void Fatal(object message, Exception exception) { }
    public void FatalFormat(string format, params object[] args) { }
    public void FatalFormat(string format, object arg0) { }
    public void FatalFormat(string format, object arg0, object arg1) { }
    public void FatalFormat(string format, object arg0, object arg1, object arg2) { }
    public void FatalFormat(IFormatProvider provider, string format, params object[] args) { }
    public bool IsFatalEnabled { get { return false; } }

    log4net.Core.ILogger log4net.Core.ILoggerWrapper.Logger { get { return null; } }
  }
}
