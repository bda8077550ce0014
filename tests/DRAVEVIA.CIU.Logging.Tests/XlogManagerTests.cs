/*
 * Checks through XlogManager that warnings reach the per-category files under the logs folder,
 * reading each file back and searching for Guid-tagged text.
 */
using System;
using System.IO;
using DotNetty.Common.Internal.Logging;
using Xunit;

namespace DRAVEVIA.CIU.Logging.Tests
{
    public class XlogManagerTests
    {
        private static string ReadLog(string category)
        {
            // Uses the same path Xlogger writes to, and throws if that file was never created.
            return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "logs", category + ".log"));
        }

        [Fact]
        public void WarnOnNamedLoggerLandsInItsOwnFile()
        {
            // The Guid keeps the expected text unique across runs, since log files are only
            // appended to; the literal {0} checks that the text is written unformatted.
            var message = "ups on battery {0} " + Guid.NewGuid();

            XlogManager.Logger_NMS_UPS.Warn(message);

            Assert.Contains("[Warning] " + message, ReadLog("LOGGER_NMS_UPS"));
        }

        [Fact]
        public void LoggerTestWritesToMadeLoggerAndWarnsForUnknownName()
        {
            XlogManager.Logger_SYSLOG.Warn("syslog ready");
            var unknown = "LOGGER_UNKNOWN_" + Guid.NewGuid();

            var guid = XlogManager.LoggerTest("LOGGER_SYSLOG");
            var empty = XlogManager.LoggerTest(unknown);

            Assert.NotEqual(Guid.Empty, Guid.Parse(guid));
            Assert.Contains("--------logger test " + guid + "--------", ReadLog("LOGGER_SYSLOG"));
            // An unknown name yields Guid.Empty as a string and a warning in the LOGGER_CIU file.
            Assert.Equal(Guid.Empty.ToString(), empty);
            Assert.Contains("Can not get logger of " + unknown, ReadLog("LOGGER_CIU"));
        }

        [Fact]
        public void EnableInternalLoggerRecordsDotNettyLogs()
        {
            var message = "channel closed " + Guid.NewGuid();
            // The exception's full text must appear in the log after the message.
            var exception = new InvalidOperationException("socket reset " + Guid.NewGuid());

            XlogManager.EnableInternalLogger();
            InternalLoggerFactory.GetInstance("DotNetty.Transport.Channels").Warn(message, exception);

            var log = ReadLog("DotNetty.Transport.Channels");
            Assert.Contains("[Warning] " + message, log);
            Assert.Contains(exception.ToString(), log);
        }
    }
}
