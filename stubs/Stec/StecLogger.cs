// Stand-in for the vendor framework logger Stec.Common.Log.StecLogger: a static logger that
// writes through log4net. It is the one implementation; Velmeren.Common.Log.VelmerenLogger
// delegates to it. If log4net has not been configured when the first line is written, one
// FileAppender is set up in code, writing to %LOCALAPPDATA%/DrawingManagement/log/client.log
// (the splash screen finds that FileAppender to open the log folder).
using System;
using System.IO;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Repository;

namespace Stec.Common.Log
{
    public static class StecLogger
    {
        private const string LoggerName = "client";

        private static readonly object initLock = new object();
        private static ILog logger;

        /// <summary>The log4net logger every call goes through; configures log4net on first use.</summary>
        private static ILog Logger
        {
            get
            {
                ILog current = logger;
                if (current != null)
                {
                    return current;
                }
                lock (initLock)
                {
                    if (logger == null)
                    {
                        var assembly = typeof(StecLogger).Assembly;
                        ILoggerRepository repository = LogManager.GetRepository(assembly);
                        if (!repository.Configured)
                        {
                            BasicConfigurator.Configure(repository, CreateFileAppender());
                        }
                        logger = LogManager.GetLogger(assembly, LoggerName);
                    }
                    return logger;
                }
            }
        }

        /// <summary>Full path of the log file used when log4net is configured here.</summary>
        private static string DefaultLogFile
        {
            get
            {
                string baseDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (string.IsNullOrEmpty(baseDir))
                {
                    baseDir = Path.GetTempPath();
                }
                return Path.Combine(Path.Combine(Path.Combine(baseDir, "DrawingManagement"), "log"), "client.log");
            }
        }

        private static IAppender CreateFileAppender()
        {
            var layout = new PatternLayout("%date [%thread] %-5level %message%newline%exception");
            layout.ActivateOptions();
            var appender = new FileAppender
            {
                Name = "ClientFile",
                File = DefaultLogFile,
                AppendToFile = true,
                Encoding = new UTF8Encoding(false),
                // Several processes (the client, tests) may write the same file.
                LockingModel = new FileAppender.MinimalLock(),
                Layout = layout,
            };
            appender.ActivateOptions();
            return appender;
        }

        public static void Info(object message)
        {
            Logger.Info(message);
        }

        public static void Info(string message, System.Exception exception)
        {
            Logger.Info(message, exception);
        }

        /// <summary>Writes the text as it is (no formatting, so braces in it are harmless).</summary>
        public static void InfoFormat(string message)
        {
            Logger.Info(message);
        }

        public static void InfoFormat(string format, params object[] args)
        {
            Logger.InfoFormat(format, args);
        }

        public static void Debug(object message)
        {
            Logger.Debug(message);
        }

        public static void Fatal(object message)
        {
            Logger.Fatal(message);
        }

        public static void Fatal(string message, System.Exception exception)
        {
            Logger.Fatal(message, exception);
        }

        public static void Log(System.Exception exception)
        {
            Logger.Error(exception == null ? null : exception.Message, exception);
        }
    }
}
