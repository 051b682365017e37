// Stand-in for the logging facade (Autodesk.Bcg.Logging) that the model-service parts log through:
// only the members they call, writing through log4net.
using System;

namespace Autodesk.Bcg.Logging
{
    public partial interface ILog
    {
        void Debug(object message);
        void Info(object message);
        void InfoFormat(string format, params object[] args);
        void Error(object message);
        void Error(object message, Exception exception);

        /// <summary>Logs the exception and returns it for the caller to throw.</summary>
        Exception DebugException(string message, Exception exception);
    }

    public static partial class LogManager
    {
        public static ILog GetLogger(Type type)
        {
            return new Logger(log4net.LogManager.GetLogger(type));
        }

        private partial class Logger : ILog
        {
            private readonly log4net.ILog log;

            public Logger(log4net.ILog log)
            {
                this.log = log;
            }

            public void Debug(object message) { log.Debug(message); }
            public void Info(object message) { log.Info(message); }
            public void InfoFormat(string format, params object[] args) { log.InfoFormat(format, args); }
            public void Error(object message) { log.Error(message); }
            public void Error(object message, Exception exception) { log.Error(message, exception); }

            public Exception DebugException(string message, Exception exception)
            {
                log.Debug(message, exception);
                return exception;
            }
        }
    }
}
