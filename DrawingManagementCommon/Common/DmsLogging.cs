/*
 * Sends log lines to StecLogger with a bracketed prefix holding the class name given by the
 * caller. One overload also takes a method name from a StackTrace, and errors go out at Fatal
 * level together with their exception.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Stec.Common.Log;

namespace DrawingManagementCommon.Common
{
    /// <summary>
    /// アプリケーションログ (クラス名・呼び出し元メソッド付き)
    /// </summary>
    public static class DmsLogging
    {
        /// <summary>
        /// Example: className "G0002" and message "start" log "[G0002] start".
        /// </summary>
        public static void Info(string className, string message)
        {
            StecLogger.Info("[" + className + "] " + message);
        }

        /// <param name="stackTrace">呼び出し元 (先頭のフレームのメソッド名をログに出す)</param>
        public static void Info(string className, string message, StackTrace stackTrace)
        {
            // With frame 0 in method Load, this logs "[G0002.Load] start". A null or empty trace
            // falls back to "[G0002] start".
            StecLogger.Info("[" + className + methodOf(stackTrace) + "] " + message);
        }

        public static void Error(string className, string message, Exception exception)
        {
            // Errors are written at Fatal level, so any level filter set for Error does not
            // separate them.
            StecLogger.Fatal("[" + className + "] " + message, exception);
        }

        private static string methodOf(StackTrace stackTrace)
        {
            // Only frame 0 is read. A new StackTrace() created inside the calling method has that
            // method there.
            StackFrame frame = stackTrace == null || stackTrace.FrameCount == 0 ? null : stackTrace.GetFrame(0);
            MethodBase method = frame?.GetMethod();
            // The leading dot is added here, so a missing method leaves the prefix as the bare
            // class name.
            return method == null ? "" : "." + method.Name;
        }
    }
}
