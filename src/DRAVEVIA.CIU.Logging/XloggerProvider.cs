/*
 * Hands out one cached Xlogger per category name, created on the first CreateLogger call and
 * shared by later calls for that name.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace DRAVEVIA.CIU.Logging
{
    public class XloggerProvider : ILoggerProvider
    {
        private readonly ConcurrentDictionary<string, Xlogger> m_Loggers = new ConcurrentDictionary<string, Xlogger>();

        public ILogger CreateLogger(string categoryName)
        {
            return m_Loggers.GetOrAdd(categoryName, name => new Xlogger(name));
        }

        /// <summary>
        /// Only looks up the name; it yields null for a name never passed to CreateLogger.
        /// </summary>
        public Xlogger GetLogger(string name)
        {
            m_Loggers.TryGetValue(name, out var logger);

            return logger;
        }

        public void Dispose()
        {
        }
    }
}
