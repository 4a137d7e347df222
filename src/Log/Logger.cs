/*
 * Static logging facade over log4net with five levels: I, D, W, E and F. Every call first runs a
 * one-time setup that loads a log4net configuration file from the assembly's folder if one is
 * there. Each level has a format overload and an exception-only overload that both feed the
 * message overload. The message overload checks that the level is enabled before writing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Config;

namespace IXVEVO.SCCM.Asset.Log
{
    public class Logger
    {
        /// <summary>
        /// Set after the first setup attempt whether or not the file existed, so a missing file is
        /// not looked for again.
        /// </summary>
        private static bool IsInitialized = false;
        /// <summary>
        /// In a static field initializer GetCurrentMethod is the type initializer, so every entry
        /// is logged under the Logger type's name.
        /// </summary>
        protected static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static void initLogger()
        {
            if (!IsInitialized)
            {
                // 指定配置文件路径
                string configFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SccmPlugin.log4net");
                if (File.Exists(configFile))
                {
                    XmlConfigurator.Configure(new FileInfo(configFile));
                }
                IsInitialized = true;
            }
        }

        public static void WriteCurrentFuntionName()
        {
            initLogger();
            // 输出当前函数
            StackFrame sf = new StackFrame(1);
            I("{0} is called.", sf.GetMethod().Name);
        }

        public static void I(string format, params object[] args)
        {
            // Naming the exception argument binds this call to the message overload rather than
            // back to this params overload. A format whose placeholders exceed the supplied args
            // throws FormatException before anything is written.
            I(string.Format(format, args), exception: null);
        }

        public static void D(string format, params object[] args)
        {
            D(string.Format(format, args), exception: null);
        }

        public static void W(string format, params object[] args)
        {
            W(string.Format(format, args), exception: null);
        }

        public static void E(string format, params object[] args)
        {
            E(string.Format(format, args), exception: null);
        }

        public static void F(string format, params object[] args)
        {
            F(string.Format(format, args), exception: null);
        }

        public static void I(Exception err)
        {
            I("", err);
        }

        public static void D(Exception err)
        {
            D("", err);
        }

        public static void W(Exception err)
        {
            W("", err);
        }

        public static void E(Exception err)
        {
            E("", err);
        }

        public static void F(Exception err)
        {
            F("", err);
        }

        /// <summary>
        /// With no exception the message alone is written; with one, log4net records both. Nothing
        /// is written when the level is disabled, though setup still runs.
        /// </summary>
        public static void I(string msg, Exception exception = null)
        {
            initLogger();
            if (logger.IsInfoEnabled)
            {
                if (exception != null)
                {
                    logger.Info(msg, exception);
                }
                else
                {
                    logger.Info(msg);
                }
            }
        }

        public static void D(string msg, Exception exception = null)
        {
            initLogger();
            if (logger.IsDebugEnabled)
            {
                if (exception != null)
                {
                    logger.Debug(msg, exception);
                }
                else
                {
                    logger.Debug(msg);
                }
            }
        }

        public static void W(string msg, Exception exception = null)
        {
            initLogger();
            if (logger.IsWarnEnabled)
            {
                if (exception != null)
                {
                    logger.Warn(msg, exception);
                }
                else
                {
                    logger.Warn(msg);
                }
            }
        }

        public static void E(string msg, Exception exception = null)
        {
            initLogger();
            if (logger.IsErrorEnabled)
            {
                if (exception != null)
                {
                    logger.Error(msg, exception);
                }
                else
                {
                    logger.Error(msg);
                }
            }
        }

        public static void F(string msg, Exception exception = null)
        {
            initLogger();
            if (logger.IsFatalEnabled)
            {
                if (exception != null)
                {
                    logger.Fatal(msg, exception);
                }
                else
                {
                    logger.Fatal(msg);
                }
            }
        }
    }
}
