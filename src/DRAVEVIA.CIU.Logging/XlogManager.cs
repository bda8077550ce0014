/*
 * Provides a single process-wide set of named loggers, each created on demand from one shared
 * XloggerProvider and then cached for reuse. Callers only use the static Logger_* properties. Each
 * property forwards to a private getter on the single instance, and that getter asks the provider
 * for a logger under a fixed category name the first time it runs. The same provider can also be
 * registered with DotNetty's internal logger factory, so library messages go through the same
 * channel. LoggerTest writes a traceable marker line through any named logger the provider can
 * resolve.
 */
namespace DRAVEVIA.CIU.Logging
{
    /// <summary>
    /// Instances can only be made from inside the class, because the constructor is private; the
    /// one instance created by Nested is the only one the static members ever touch.
    /// </summary>
    public class XlogManager
    {
        /// <summary>
        /// Holds the single instance that every static property and method goes through. It is
        /// assigned once in the static constructor and read-only afterwards.
        /// </summary>
        private static readonly XlogManager s_Loggers;
        /// <summary>
        /// Belongs to the single instance and is shared by all cached loggers, by
        /// EnableInternalLogger and by LoggerTest, so all of them draw from one provider.
        /// </summary>
        private readonly XloggerProvider m_Provider;

        /// <summary>
        /// Creates the provider before any getter can run, since every Get_* method and LoggerTest
        /// dereference m_Provider without a null check.
        /// </summary>
        private XlogManager()
        {
            m_Provider = new XloggerProvider();
        }

        /// <summary>
        /// Runs before the first use of any static member of XlogManager. Accessing Nested here
        /// forces the nested type's initializer, which builds the instance.
        /// </summary>
        static XlogManager()
        {
            // Inside a static constructor a static readonly field still has its default value, so
            // this branch is taken on that single run.
            if (s_Loggers == null)
            {
                s_Loggers = Nested.NestedLoggerManager;
            }
        }

        #region Nested class

        /// <summary>
        /// Holds the instance in a separate type, so it is built only when Nested is first accessed
        /// and not as part of XlogManager's own field initialization.
        /// </summary>
        private class Nested
        {
            /// <summary>
            /// Having an explicit static constructor, even an empty one, keeps the C# compiler from
            /// marking Nested as beforefieldinit. Its field initializer therefore runs exactly when
            /// Nested is first accessed.
            /// </summary>
            static Nested()
            {

            }
            /// <summary>
            /// Runs the private constructor, which creates the shared provider, once for the whole
            /// process.
            /// </summary>
            internal static XlogManager NestedLoggerManager = new XlogManager();
        }

        #endregion

        #region public

        /// <summary>
        /// Unlike the other properties, this one resolves the category named "Default" and not a
        /// "LOGGER_"-prefixed one.
        /// </summary>
        public static Xlogger Logger => s_Loggers.GetLogger();
        /// <summary>
        /// Besides its use by callers, LoggerTest also writes to this logger when it cannot resolve
        /// a requested name.
        /// </summary>
        public static Xlogger Logger_CIU => s_Loggers.Get_CIU();
        public static Xlogger Logger_ACCS_CMSH => s_Loggers.Get_ACCS_CMSH();
        public static Xlogger Logger_ACCS_CMSL => s_Loggers.Get_ACCS_CMSL();
        public static Xlogger Logger_ACCS_QCMS => s_Loggers.Get_ACCS_QCMS();
        public static Xlogger Logger_ACCS_WSTUI => s_Loggers.Get_ACCS_WSTUI();
        public static Xlogger Logger_ACCS_CONSOLE => s_Loggers.Get_ACCS_CONSOLE();
        public static Xlogger Logger_ANTI_CLIENT => s_Loggers.Get_ANTI_CLIENT();
        public static Xlogger Logger_ANTI_SERVER => s_Loggers.Get_ANTI_SERVER();
        public static Xlogger Logger_WMS_PRIMARY => s_Loggers.Get_WMS_PRIMARY();
        public static Xlogger Logger_WMS_SECONDARY => s_Loggers.Get_WMS_SECONDARY();
        public static Xlogger Logger_WMS_PLATFORM => s_Loggers.Get_WMS_PLATFORM();
        public static Xlogger Logger_ROC_CONTROL => s_Loggers.Get_ROC_CONTROL();
        public static Xlogger Logger_ROC_VIEW => s_Loggers.Get_ROC_VIEW();
        public static Xlogger Logger_ACOC_CONTROL => s_Loggers.Get_ACOC_CONTROL();
        public static Xlogger Logger_ACOC_VIEW => s_Loggers.Get_ACOC_VIEW();
        public static Xlogger Logger_VMS_LORS => s_Loggers.Get_VMS_LORS();
        public static Xlogger Logger_VMS_CABIN => s_Loggers.Get_VMS_CABIN();
        public static Xlogger Logger_TDSP => s_Loggers.Get_TDSP();
        public static Xlogger Logger_CNRS => s_Loggers.Get_CNRS();
        public static Xlogger Logger_AUDIO => s_Loggers.Get_AUDIO();
        public static Xlogger Logger_NMS_CAMERA => s_Loggers.Get_NMS_CAMERA();
        public static Xlogger Logger_NMS_SWITCH => s_Loggers.Get_NMS_SWITCH();
        public static Xlogger Logger_NMS_COMPUTER => s_Loggers.Get_NMS_COMPUTER();
        public static Xlogger Logger_NMS_UPS => s_Loggers.Get_NMS_UPS();
        public static Xlogger Logger_ESB => s_Loggers.Get_ESB();
        public static Xlogger Logger_CMS => s_Loggers.Get_CMS();
        public static Xlogger Logger_LCMS => s_Loggers.Get_LCMS();
        public static Xlogger Logger_SYSLOG => s_Loggers.Get_SYSLOG();

        /// <summary>
        /// Hands the same provider object to DotNetty's default InternalLoggerFactory. DotNetty
        /// loggers are then created by this provider alongside the application's own loggers.
        /// Nothing is routed there until this method is called.
        /// </summary>
        public static void EnableInternalLogger()
        {
            DotNetty.Common.Internal.Logging.InternalLoggerFactory.DefaultFactory.AddProvider(s_Loggers.m_Provider);
        }

        /// <summary>
        /// Returns an identifier that a caller can search for in the log output to check that the
        /// named logger actually writes somewhere.
        /// </summary>
        public static string LoggerTest(string name)
        {
            // Uses the provider's GetLogger lookup by arbitrary name, not CreateLogger, and keeps
            // the result out of the cached fields.
            var logger = s_Loggers.m_Provider.GetLogger(name);

            // A name the provider cannot resolve is reported through the CIU logger, not through
            // an exception.
            if (logger == null)
            {
                Logger_CIU.Warn("Can not get logger of " + name);

                // The all-zero GUID string, "00000000-0000-0000-0000-000000000000", marks failure.
                // A caller can compare against Guid.Empty to tell it apart from a real marker.
                return System.Guid.Empty.ToString();
            }
            else
            {
                // A fresh GUID on each call makes every test line unique, even when the same
                // logger is tested repeatedly.
                var guid = System.Guid.NewGuid().ToString();

                // Written at Warn level with the GUID between dashes, so the returned value
                // pinpoints this exact line in that logger's output.
                logger.Warn("--------logger test " + guid + "--------");

                return guid;
            }
        }
        #endregion

        #region private

        /// <summary>
        /// This getter and every Get_* method below follow the same lazy pattern. The first call
        /// creates the logger, stores it in its field, and returns that stored object on later
        /// calls. If the provider returns null, the field stays null and the next call asks again.
        /// </summary>
        private Xlogger GetLogger()
        {
            if (m_Logger == null)
            {
                // The cast requires the provider to return an Xlogger; any other ILogger type
                // would raise InvalidCastException here.
                m_Logger = (Xlogger)m_Provider.CreateLogger("Default");
            }

            return m_Logger;
        }

        private Xlogger Get_CIU()
        {
            if (m_Logger_CIU == null)
            {
                // The string passed here is the category name the provider receives. Changing it
                // changes which logger configuration this property resolves to.
                m_Logger_CIU = (Xlogger)m_Provider.CreateLogger("LOGGER_CIU");
            }

            return m_Logger_CIU;
        }

        private Xlogger Get_ACCS_CMSH()
        {
            if (m_Logger_ACCS_CMSH == null)
            {
                m_Logger_ACCS_CMSH = (Xlogger)m_Provider.CreateLogger("LOGGER_ACCS_CMSH");
            }

            return m_Logger_ACCS_CMSH;
        }

        private Xlogger Get_ACCS_CMSL()
        {
            if (m_Logger_ACCS_CMSL == null)
            {
                m_Logger_ACCS_CMSL = (Xlogger)m_Provider.CreateLogger("LOGGER_ACCS_CMSL");
            }

            return m_Logger_ACCS_CMSL;
        }

        private Xlogger Get_ACCS_QCMS()
        {
            if (m_Logger_ACCS_QCMS == null)
            {
                m_Logger_ACCS_QCMS = (Xlogger)m_Provider.CreateLogger("LOGGER_ACCS_QCMS");
            }

            return m_Logger_ACCS_QCMS;
        }

        private Xlogger Get_ACCS_WSTUI()
        {
            if (m_Logger_ACCS_WSTUI == null)
            {
                m_Logger_ACCS_WSTUI = (Xlogger)m_Provider.CreateLogger("LOGGER_ACCS_WSTUI");
            }

            return m_Logger_ACCS_WSTUI;
        }

        private Xlogger Get_ACCS_CONSOLE()
        {
            if (m_Logger_ACCS_CONSOLE == null)
            {
                m_Logger_ACCS_CONSOLE = (Xlogger)m_Provider.CreateLogger("LOGGER_ACCS_CONSOLE");
            }

            return m_Logger_ACCS_CONSOLE;
        }

        private Xlogger Get_ANTI_CLIENT()
        {
            if (m_Logger_ANTI_CLIENT == null)
            {
                m_Logger_ANTI_CLIENT = (Xlogger)m_Provider.CreateLogger("LOGGER_ANTI_CLIENT");
            }

            return m_Logger_ANTI_CLIENT;
        }

        private Xlogger Get_ANTI_SERVER()
        {
            if (m_Logger_ANTI_SERVER == null)
            {
                m_Logger_ANTI_SERVER = (Xlogger)m_Provider.CreateLogger("LOGGER_ANTI_SERVER");
            }

            return m_Logger_ANTI_SERVER;
        }

        private Xlogger Get_WMS_PRIMARY()
        {
            if (m_Logger_WMS_PRIMARY == null)
            {
                m_Logger_WMS_PRIMARY = (Xlogger)m_Provider.CreateLogger("LOGGER_WMS_PRIMARY");
            }

            return m_Logger_WMS_PRIMARY;
        }

        private Xlogger Get_WMS_SECONDARY()
        {
            if (m_Logger_WMS_SECONDARY == null)
            {
                m_Logger_WMS_SECONDARY = (Xlogger)m_Provider.CreateLogger("LOGGER_WMS_SECONDARY");
            }

            return m_Logger_WMS_SECONDARY;
        }

        /// <summary>
        /// Like each getter, this one is reached only through its matching static property, here
        /// Logger_WMS_PLATFORM.
        /// </summary>
        private Xlogger Get_WMS_PLATFORM()
        {
            if (m_Logger_WMS_PLATFORM == null)
            {
                m_Logger_WMS_PLATFORM = (Xlogger)m_Provider.CreateLogger("LOGGER_WMS_PLATFORM");
            }

            return m_Logger_WMS_PLATFORM;
        }

        private Xlogger Get_ROC_CONTROL()
        {
            if (m_Logger_ROC_CONTROL == null)
            {
                m_Logger_ROC_CONTROL = (Xlogger)m_Provider.CreateLogger("LOGGER_ROC_CONTROL");
            }

            return m_Logger_ROC_CONTROL;
        }

        private Xlogger Get_ROC_VIEW()
        {
            if (m_Logger_ROC_VIEW == null)
            {
                m_Logger_ROC_VIEW = (Xlogger)m_Provider.CreateLogger("LOGGER_ROC_VIEW");
            }

            return m_Logger_ROC_VIEW;
        }

        private Xlogger Get_ACOC_CONTROL()
        {
            if (m_Logger_ACOC_CONTROL == null)
            {
                m_Logger_ACOC_CONTROL = (Xlogger)m_Provider.CreateLogger("LOGGER_ACOC_CONTROL");
            }

            return m_Logger_ACOC_CONTROL;
        }

        private Xlogger Get_ACOC_VIEW()
        {
            if (m_Logger_ACOC_VIEW == null)
            {
                m_Logger_ACOC_VIEW = (Xlogger)m_Provider.CreateLogger("LOGGER_ACOC_VIEW");
            }

            return m_Logger_ACOC_VIEW;
        }

        private Xlogger Get_VMS_LORS()
        {
            if (m_Logger_VMS_LORS == null)
            {
                m_Logger_VMS_LORS = (Xlogger)m_Provider.CreateLogger("LOGGER_VMS_LORS");
            }

            return m_Logger_VMS_LORS;
        }

        private Xlogger Get_VMS_CABIN()
        {
            if (m_Logger_VMS_CABIN == null)
            {
                m_Logger_VMS_CABIN = (Xlogger)m_Provider.CreateLogger("LOGGER_VMS_CABIN");
            }

            return m_Logger_VMS_CABIN;
        }

        private Xlogger Get_TDSP()
        {
            if (m_Logger_TDSP == null)
            {
                m_Logger_TDSP = (Xlogger)m_Provider.CreateLogger("LOGGER_TDSP");
            }

            return m_Logger_TDSP;
        }

        private Xlogger Get_CNRS()
        {
            if (m_Logger_CNRS == null)
            {
                m_Logger_CNRS = (Xlogger)m_Provider.CreateLogger("LOGGER_CNRS");
            }

            return m_Logger_CNRS;
        }

        private Xlogger Get_AUDIO()
        {
            if (m_Logger_AUDIO == null)
            {
                m_Logger_AUDIO = (Xlogger)m_Provider.CreateLogger("LOGGER_AUDIO");
            }

            return m_Logger_AUDIO;
        }

        private Xlogger Get_NMS_CAMERA()
        {
            if (m_Logger_NMS_CAMERA == null)
            {
                m_Logger_NMS_CAMERA = (Xlogger)m_Provider.CreateLogger("LOGGER_NMS_CAMERA");
            }

            return m_Logger_NMS_CAMERA;
        }

        private Xlogger Get_NMS_SWITCH()
        {
            if (m_Logger_NMS_SWITCH == null)
            {
                m_Logger_NMS_SWITCH = (Xlogger)m_Provider.CreateLogger("LOGGER_NMS_SWITCH");
            }

            return m_Logger_NMS_SWITCH;
        }

        private Xlogger Get_NMS_COMPUTER()
        {
            if (m_Logger_NMS_COMPUTER == null)
            {
                m_Logger_NMS_COMPUTER = (Xlogger)m_Provider.CreateLogger("LOGGER_NMS_COMPUTER");
            }

            return m_Logger_NMS_COMPUTER;
        }

        private Xlogger Get_NMS_UPS()
        {
            if (m_Logger_NMS_UPS == null)
            {
                m_Logger_NMS_UPS = (Xlogger)m_Provider.CreateLogger("LOGGER_NMS_UPS");
            }

            return m_Logger_NMS_UPS;
        }

        private Xlogger Get_ESB()
        {
            if (m_Logger_ESB == null)
            {
                m_Logger_ESB = (Xlogger)m_Provider.CreateLogger("LOGGER_ESB");
            }

            return m_Logger_ESB;
        }

        private Xlogger Get_CMS()
        {
            if (m_Logger_CMS == null)
            {
                m_Logger_CMS = (Xlogger)m_Provider.CreateLogger("LOGGER_CMS");
            }

            return m_Logger_CMS;
        }

        private Xlogger Get_LCMS()
        {
            if (m_Logger_LCMS == null)
            {
                m_Logger_LCMS = (Xlogger)m_Provider.CreateLogger("LOGGER_LCMS");
            }

            return m_Logger_LCMS;
        }

        /// <summary>
        /// This is the last lazy getter; it follows the same create-once-then-cache pattern under
        /// the category "LOGGER_SYSLOG".
        /// </summary>
        private Xlogger Get_SYSLOG()
        {
            if (m_Logger_SYSLOG == null)
            {
                m_Logger_SYSLOG = (Xlogger)m_Provider.CreateLogger("LOGGER_SYSLOG");
            }

            return m_Logger_SYSLOG;
        }

        /// <summary>
        /// These fields are cache slots that start null, each filled by its matching getter on
        /// first use. Adding a logger means adding a field, a getter with its category name, and a
        /// public property, because nothing ties the three together except naming.
        /// </summary>
        private Xlogger m_Logger;
        private Xlogger m_Logger_CIU;
        private Xlogger m_Logger_ACCS_CMSH;
        private Xlogger m_Logger_ACCS_CMSL;
        private Xlogger m_Logger_ACCS_QCMS;
        private Xlogger m_Logger_ACCS_WSTUI;
        private Xlogger m_Logger_ACCS_CONSOLE;
        private Xlogger m_Logger_ANTI_CLIENT;
        private Xlogger m_Logger_ANTI_SERVER;
        private Xlogger m_Logger_WMS_PRIMARY;
        private Xlogger m_Logger_WMS_SECONDARY;
        private Xlogger m_Logger_WMS_PLATFORM;
        private Xlogger m_Logger_ROC_CONTROL;
        private Xlogger m_Logger_ROC_VIEW;
        private Xlogger m_Logger_ACOC_CONTROL;
        private Xlogger m_Logger_ACOC_VIEW;
        private Xlogger m_Logger_VMS_LORS;
        private Xlogger m_Logger_VMS_CABIN;
        private Xlogger m_Logger_TDSP;
        private Xlogger m_Logger_CNRS;
        private Xlogger m_Logger_AUDIO;
        private Xlogger m_Logger_NMS_CAMERA;
        private Xlogger m_Logger_NMS_SWITCH;
        private Xlogger m_Logger_NMS_COMPUTER;
        private Xlogger m_Logger_NMS_UPS;
        private Xlogger m_Logger_ESB;
        private Xlogger m_Logger_CMS;
        private Xlogger m_Logger_LCMS;
        /// <summary>
        /// Like the other cache fields, this one is written only by its getter and is never reset,
        /// so a logger once created lives as long as the instance.
        /// </summary>
        private Xlogger m_Logger_SYSLOG;

        #endregion
    }
}
