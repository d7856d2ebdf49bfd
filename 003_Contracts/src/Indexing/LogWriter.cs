/*
 * Sends the assembly's log messages through one CoreLogger, fetched once under a StringTable name,
 * with static Debug, Info, Warn, Error and Fatal calls in plain, exception and format forms. Every
 * logging method casts the logger to ILogger and forwards its arguments unchanged, so level
 * filtering and formatting happen inside the logger. The level checks read the logger's own flags,
 * except IsDebugEnabled, which reads the static CoreLogger.LoggingLevel.
 */
namespace Indexing
{
    using b;
    using Localization;
    using Renrorix.Core.Enums;
    using Renrorix.Core.Logging;
    using System;
    using System.Diagnostics;

    internal static class LogWriter
    {
        /// <summary>
        /// Created when the class is first used and shared by all callers. If fetching the logger
        /// throws, the type initializer fails, and every later call here throws
        /// TypeInitializationException.
        /// </summary>
        private static readonly CoreLogger Logger = CoreLogger.GetLogger(StringTable.GetString250());

        /// <summary>
        /// Takes an object so callers can pass any value; turning it into text is left to the
        /// logger.
        /// </summary>
        public static void LogDebug(object message)
        {
            ((ILogger)Logger).Debug(message);
        }

        /// <summary>
        /// The exception goes to the logger as a separate argument, so the exception object itself
        /// reaches it rather than only its text.
        /// </summary>
        public static void LogDebug(object message, Exception exception)
        {
            ((ILogger)Logger).Debug(message, exception);
        }

        /// <summary>
        /// The params form builds an array on each call. Calls with one to three arguments bind to
        /// the fixed-argument overloads below, which avoid that array.
        /// </summary>
        public static void LogDebugFormat(string format, params object[] args)
        {
            ((ILogger)Logger).DebugFormat(format, args);
        }

        public static void LogDebugFormat(string format, object arg0)
        {
            ((ILogger)Logger).DebugFormat(format, arg0);
        }

        public static void LogDebugFormat(string format, object arg0, object arg1)
        {
            ((ILogger)Logger).DebugFormat(format, arg0, arg1);
        }

        public static void LogDebugFormat(string format, object arg0, object arg1, object arg2)
        {
            ((ILogger)Logger).DebugFormat(format, arg0, arg1, arg2);
        }

        /// <summary>
        /// Use this form to fix culture-dependent formatting such as numbers and dates; the other
        /// overloads leave the provider choice to the logger.
        /// </summary>
        public static void LogDebugFormat(IFormatProvider provider, string format, params object[] args)
        {
            ((ILogger)Logger).DebugFormat(provider, format, args);
        }

        public static void LogInfo(object message)
        {
            ((ILogger)Logger).Info(message);
        }

        public static void LogInfo(object message, Exception exception)
        {
            ((ILogger)Logger).Info(message, exception);
        }

        /// <summary>
        /// The Info, Warn, Error and Fatal groups repeat the Debug overload set exactly, differing
        /// only in the ILogger method they call.
        /// </summary>
        public static void LogInfoFormat(string format, params object[] args)
        {
            ((ILogger)Logger).InfoFormat(format, args);
        }

        public static void LogInfoFormat(string format, object arg0)
        {
            ((ILogger)Logger).InfoFormat(format, arg0);
        }

        public static void LogInfoFormat(string format, object arg0, object arg1)
        {
            ((ILogger)Logger).InfoFormat(format, arg0, arg1);
        }

        public static void LogInfoFormat(string format, object arg0, object arg1, object arg2)
        {
            ((ILogger)Logger).InfoFormat(format, arg0, arg1, arg2);
        }

        public static void LogInfoFormat(IFormatProvider provider, string format, params object[] args)
        {
            ((ILogger)Logger).InfoFormat(provider, format, args);
        }

        public static void LogWarn(object message)
        {
            ((ILogger)Logger).Warn(message);
        }

        public static void LogWarn(object message, Exception exception)
        {
            ((ILogger)Logger).Warn(message, exception);
        }

        public static void LogWarnFormat(string format, params object[] args)
        {
            ((ILogger)Logger).WarnFormat(format, args);
        }

        public static void LogWarnFormat(string format, object arg0)
        {
            ((ILogger)Logger).WarnFormat(format, arg0);
        }

        public static void LogWarnFormat(string format, object arg0, object arg1)
        {
            ((ILogger)Logger).WarnFormat(format, arg0, arg1);
        }

        public static void LogWarnFormat(string format, object arg0, object arg1, object arg2)
        {
            ((ILogger)Logger).WarnFormat(format, arg0, arg1, arg2);
        }

        public static void LogWarnFormat(IFormatProvider provider, string format, params object[] args)
        {
            ((ILogger)Logger).WarnFormat(provider, format, args);
        }

        public static void LogError(object message)
        {
            ((ILogger)Logger).Error(message);
        }

        /// <summary>
        /// Pass failures through this overload rather than folding the exception into the message,
        /// so the logger receives the exception object.
        /// </summary>
        public static void LogError(object message, Exception exception)
        {
            ((ILogger)Logger).Error(message, exception);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            ((ILogger)Logger).ErrorFormat(format, args);
        }

        public static void LogErrorFormat(string format, object arg0)
        {
            ((ILogger)Logger).ErrorFormat(format, arg0);
        }

        public static void LogErrorFormat(string format, object arg0, object arg1)
        {
            ((ILogger)Logger).ErrorFormat(format, arg0, arg1);
        }

        public static void LogErrorFormat(string format, object arg0, object arg1, object arg2)
        {
            ((ILogger)Logger).ErrorFormat(format, arg0, arg1, arg2);
        }

        public static void LogErrorFormat(IFormatProvider provider, string format, params object[] args)
        {
            ((ILogger)Logger).ErrorFormat(provider, format, args);
        }

        public static void LogFatal(object message)
        {
            ((ILogger)Logger).Fatal(message);
        }

        public static void LogFatal(object message, Exception exception)
        {
            ((ILogger)Logger).Fatal(message, exception);
        }

        public static void LogFatalFormat(string format, params object[] args)
        {
            ((ILogger)Logger).FatalFormat(format, args);
        }

        public static void LogFatalFormat(string format, object arg0)
        {
            ((ILogger)Logger).FatalFormat(format, arg0);
        }

        public static void LogFatalFormat(string format, object arg0, object arg1)
        {
            ((ILogger)Logger).FatalFormat(format, arg0, arg1);
        }

        public static void LogFatalFormat(string format, object arg0, object arg1, object arg2)
        {
            ((ILogger)Logger).FatalFormat(format, arg0, arg1, arg2);
        }

        public static void LogFatalFormat(IFormatProvider provider, string format, params object[] args)
        {
            ((ILogger)Logger).FatalFormat(provider, format, args);
        }

        /// <summary>
        /// Unlike the other checks, this ignores the instance logger and tests the shared
        /// CoreLogger.LoggingLevel. It returns true only when that level equals LoggingLevel.Debug,
        /// and false for every other value.
        /// </summary>
        public static bool IsDebugEnabled()
        {
            LoggingLevel level = CoreLogger.LoggingLevel;
            return (level == LoggingLevel.Debug) == true;
        }

        /// <summary>
        /// These read the flags from the instance logger; check them before building costly
        /// messages for the matching Log method.
        /// </summary>
        public static bool IsInfoEnabled()
        {
            return ((ILogger)Logger).IsInfoEnabled;
        }

        public static bool IsWarnEnabled()
        {
            return ((ILogger)Logger).IsWarnEnabled;
        }

        public static bool IsErrorEnabled()
        {
            return ((ILogger)Logger).IsErrorEnabled;
        }

        public static bool IsFatalEnabled()
        {
            return ((ILogger)Logger).IsFatalEnabled;
        }
    }
}
