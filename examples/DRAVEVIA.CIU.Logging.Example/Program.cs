/*
 * Shows the logging setup in use: it writes warnings through two named loggers, turns on DotNetty
 * internal logging and logs through it, then prints LoggerTest results and the logs folder path.
 */
using System;
using System.IO;
using DotNetty.Common.Internal.Logging;

namespace DRAVEVIA.CIU.Logging.Example
{
    public class Program
    {
        public static void Main()
        {
            XlogManager.Logger_CIU.Warn("CIU link down");
            XlogManager.Logger_NMS_UPS.Warn("UPS on battery");

            XlogManager.EnableInternalLogger();
            InternalLoggerFactory.GetInstance("DotNetty.Example").Warn("DotNetty internal warning");

            // A known name here and an unknown one on the next line show both LoggerTest outcomes.
            Console.WriteLine("LOGGER_NMS_UPS: " + XlogManager.LoggerTest("LOGGER_NMS_UPS"));
            Console.WriteLine("LOGGER_NONE: " + XlogManager.LoggerTest("LOGGER_NONE"));
            Console.WriteLine("Logs: " + Path.Combine(AppContext.BaseDirectory, "logs"));
        }
    }
}
