// Stand-in for the vendor framework logger Velmeren.Common.Log.VelmerenLogger: same static API
// as Stec.Common.Log.StecLogger, to which every call is delegated (one log4net logger, one file).
using StecLogger = Stec.Common.Log.StecLogger;

namespace Velmeren.Common.Log
{
    public static class VelmerenLogger
    {
        public static void Info(object message)
        {
            StecLogger.Info(message);
        }

        public static void Info(string message, System.Exception exception)
        {
            StecLogger.Info(message, exception);
        }

        public static void InfoFormat(string message)
        {
            StecLogger.InfoFormat(message);
        }

        public static void InfoFormat(string format, params object[] args)
        {
            StecLogger.InfoFormat(format, args);
        }

        public static void Debug(object message)
        {
            StecLogger.Debug(message);
        }

        public static void Fatal(object message)
        {
            StecLogger.Fatal(message);
        }

        public static void Fatal(string message, System.Exception exception)
        {
            StecLogger.Fatal(message, exception);
        }

        public static void Log(System.Exception exception)
        {
            StecLogger.Log(exception);
        }
    }
}
