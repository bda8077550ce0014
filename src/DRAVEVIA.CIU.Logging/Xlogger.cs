/*
 * Appends timestamped text lines to one file per logger category under the application's logs
 * folder. Warn wraps its message in a Log call whose formatter returns the message unchanged.
 */
using System;
using System.Globalization;
using System.IO;
using Microsoft.Extensions.Logging;

namespace DRAVEVIA.CIU.Logging
{
    public class Xlogger : ILogger
    {
        private readonly string m_Path;
        private readonly object m_Lock = new object();

        public Xlogger(string categoryName)
        {
            // For category LOGGER_CIU this gives <base>/logs/LOGGER_CIU.log; the folder is created
            // at write time, not here.
            m_Path = Path.Combine(AppContext.BaseDirectory, "logs", categoryName + ".log");
        }

        public void Warn(string message)
        {
            Log(LogLevel.Warning, default(EventId), message, null, (state, exception) => state);
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (!IsEnabled(logLevel))
            {
                return;
            }

            // Produces "<local time> [Warning] <message>", the form the tests search for.
            var line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " [" + logLevel + "] " + formatter(state, exception);

            if (exception != null)
            {
                line += " " + exception;
            }

            // The lock belongs to this instance, so it orders writes from one Xlogger only.
            lock (m_Lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(m_Path));
                File.AppendAllText(m_Path, line + Environment.NewLine);
            }
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            // Every level except None is written.
            return logLevel != LogLevel.None;
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            return null;
        }
    }
}
