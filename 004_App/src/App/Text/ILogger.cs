/*
 * Declares a logging contract with warning, info and error levels, taking a message object, a
 * message plus an exception, or a format string with arguments.
 */
using System;

namespace App.Text
{

  public interface ILogger
  {

    void Warn(object message);
    void Warn(object message, Exception exception);
    void WarnFormat(string format, params object[] args);
    void Info(object message);
    void InfoFormat(string format, params object[] args);
    void Error(object message);
    void Error(object message, Exception exception);

  }
  public enum CookieMode
  {

    Disabled,
    Enabled
  }
  [Flags]
  public enum TraceFlags {

    Verbose=1,
    Debug=2,
    Trace=4,
    Headers=0x200,
    Body=0x1000,
    Cookies=0x2000,
    Timing=0x8000,
    Cache=0x80000,
    Compressed=0x20000000,
    /// <summary>
    /// Unsafe is the int sign bit, 0x80000000.
    /// </summary>
    Unsafe=-2147483648
  }
}
