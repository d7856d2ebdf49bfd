using System;
using System.Collections.Generic;
using System.Diagnostics;
using Renrorix.Core.Enums;
using Renrorix.Core.Logging;

namespace b
{
    /// <summary>
    /// Named logger writing to the trace listeners every message at or above the global level.
    /// </summary>
    public class CoreLogger : ILogger
    {
        private static readonly Dictionary<string, CoreLogger> Loggers = new Dictionary<string, CoreLogger>();
        private readonly string name;

        private CoreLogger(string name)
        {
            this.name = name;
        }

        /// <summary>Least severity written by every logger</summary>
        public static LoggingLevel LoggingLevel { get; set; } = LoggingLevel.Info;

        /// <summary>The one logger of that name</summary>
        public static CoreLogger GetLogger(string name)
        {
            lock (Loggers)
            {
                CoreLogger logger;
                if (!Loggers.TryGetValue(name, out logger))
                {
                    logger = new CoreLogger(name);
                    Loggers.Add(name, logger);
                }
                return logger;
            }
        }

        bool ILogger.IsInfoEnabled { get { return LoggingLevel <= LoggingLevel.Info; } }
        bool ILogger.IsWarnEnabled { get { return LoggingLevel <= LoggingLevel.Warn; } }
        bool ILogger.IsErrorEnabled { get { return LoggingLevel <= LoggingLevel.Error; } }
        bool ILogger.IsFatalEnabled { get { return LoggingLevel <= LoggingLevel.Fatal; } }

        void ILogger.Debug(object message) { this.Write(LoggingLevel.Debug, message, null); }
        void ILogger.Debug(object message, Exception exception) { this.Write(LoggingLevel.Debug, message, exception); }
        void ILogger.DebugFormat(string format, params object[] args) { this.Write(LoggingLevel.Debug, null, format, args); }
        void ILogger.DebugFormat(string format, object arg0) { this.Write(LoggingLevel.Debug, null, format, arg0); }
        void ILogger.DebugFormat(string format, object arg0, object arg1) { this.Write(LoggingLevel.Debug, null, format, arg0, arg1); }
        void ILogger.DebugFormat(string format, object arg0, object arg1, object arg2) { this.Write(LoggingLevel.Debug, null, format, arg0, arg1, arg2); }
        void ILogger.DebugFormat(IFormatProvider provider, string format, params object[] args) { this.Write(LoggingLevel.Debug, provider, format, args); }

        void ILogger.Info(object message) { this.Write(LoggingLevel.Info, message, null); }
        void ILogger.Info(object message, Exception exception) { this.Write(LoggingLevel.Info, message, exception); }
        void ILogger.InfoFormat(string format, params object[] args) { this.Write(LoggingLevel.Info, null, format, args); }
        void ILogger.InfoFormat(string format, object arg0) { this.Write(LoggingLevel.Info, null, format, arg0); }
        void ILogger.InfoFormat(string format, object arg0, object arg1) { this.Write(LoggingLevel.Info, null, format, arg0, arg1); }
        void ILogger.InfoFormat(string format, object arg0, object arg1, object arg2) { this.Write(LoggingLevel.Info, null, format, arg0, arg1, arg2); }
        void ILogger.InfoFormat(IFormatProvider provider, string format, params object[] args) { this.Write(LoggingLevel.Info, provider, format, args); }

        void ILogger.Warn(object message) { this.Write(LoggingLevel.Warn, message, null); }
        void ILogger.Warn(object message, Exception exception) { this.Write(LoggingLevel.Warn, message, exception); }
        void ILogger.WarnFormat(string format, params object[] args) { this.Write(LoggingLevel.Warn, null, format, args); }
        void ILogger.WarnFormat(string format, object arg0) { this.Write(LoggingLevel.Warn, null, format, arg0); }
        void ILogger.WarnFormat(string format, object arg0, object arg1) { this.Write(LoggingLevel.Warn, null, format, arg0, arg1); }
        void ILogger.WarnFormat(string format, object arg0, object arg1, object arg2) { this.Write(LoggingLevel.Warn, null, format, arg0, arg1, arg2); }
        void ILogger.WarnFormat(IFormatProvider provider, string format, params object[] args) { this.Write(LoggingLevel.Warn, provider, format, args); }

        void ILogger.Error(object message) { this.Write(LoggingLevel.Error, message, null); }
        void ILogger.Error(object message, Exception exception) { this.Write(LoggingLevel.Error, message, exception); }
        void ILogger.ErrorFormat(string format, params object[] args) { this.Write(LoggingLevel.Error, null, format, args); }
        void ILogger.ErrorFormat(string format, object arg0) { this.Write(LoggingLevel.Error, null, format, arg0); }
        void ILogger.ErrorFormat(string format, object arg0, object arg1) { this.Write(LoggingLevel.Error, null, format, arg0, arg1); }
        void ILogger.ErrorFormat(string format, object arg0, object arg1, object arg2) { this.Write(LoggingLevel.Error, null, format, arg0, arg1, arg2); }
        void ILogger.ErrorFormat(IFormatProvider provider, string format, params object[] args) { this.Write(LoggingLevel.Error, provider, format, args); }

        void ILogger.Fatal(object message) { this.Write(LoggingLevel.Fatal, message, null); }
        void ILogger.Fatal(object message, Exception exception) { this.Write(LoggingLevel.Fatal, message, exception); }
        void ILogger.FatalFormat(string format, params object[] args) { this.Write(LoggingLevel.Fatal, null, format, args); }
        void ILogger.FatalFormat(string format, object arg0) { this.Write(LoggingLevel.Fatal, null, format, arg0); }
        void ILogger.FatalFormat(string format, object arg0, object arg1) { this.Write(LoggingLevel.Fatal, null, format, arg0, arg1); }
        void ILogger.FatalFormat(string format, object arg0, object arg1, object arg2) { this.Write(LoggingLevel.Fatal, null, format, arg0, arg1, arg2); }
        void ILogger.FatalFormat(IFormatProvider provider, string format, params object[] args) { this.Write(LoggingLevel.Fatal, provider, format, args); }

        private void Write(LoggingLevel level, IFormatProvider provider, string format, params object[] args)
        {
            if (level >= LoggingLevel)
            {
                this.Write(level, string.Format(provider, format, args), null);
            }
        }

        private void Write(LoggingLevel level, object message, Exception exception)
        {
            if (level >= LoggingLevel)
            {
                Trace.WriteLine(string.Format("{0} {1}: {2}{3}", level, this.name, message, exception == null ? string.Empty : Environment.NewLine + exception));
            }
        }
    }
}
