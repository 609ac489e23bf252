/*
 * Measures the time between successive end() calls across the whole process. One shared stopwatch
 * starts when the class is first used, and each end() reads and restarts it, then logs the elapsed
 * milliseconds together with the calling method.
 */
using System.Diagnostics;
using Stec.Common.Log;

namespace DrawingManagementCommon.Comm
{
    /// <summary>
    /// 性能計測ログ。前回の計測終了 (初回は最初の利用) からの経過時間をログに出す。
    /// </summary>
    public static class Comm_PerfLogging
    {
        /// <summary>
        /// A single lock object shared by every caller, so that concurrent end() calls take turns
        /// on the one stopwatch.
        /// </summary>
        private static readonly object sync = new object();
        private static readonly Stopwatch watch = Stopwatch.StartNew();

        /// <summary>
        /// 計測を終え、経過時間 (ミリ秒) を呼び出し元のメソッド名とともにログに出す。次の計測を始める。
        /// </summary>
        public static void end()
        {
            long elapsed;
            // Reading and restarting inside one lock means each interval is reported once. Without
            // the lock, two threads could both read the same span before either restarts the
            // stopwatch.
            lock (sync)
            {
                elapsed = watch.ElapsedMilliseconds;
                watch.Restart();
            }
            // Frame 1 is the method that called end(); frame 0 would be end() itself.
            StackFrame caller = new StackFrame(1);
            // A call from Foo.Bar gives "Foo.Bar". A null DeclaringType gives ".Bar", because null
            // concatenates as empty, and a null method gives "".
            string method = caller.GetMethod() == null ? "" : caller.GetMethod().DeclaringType?.Name + "." + caller.GetMethod().Name;
            // Example line: "perf Foo.Bar 125ms".
            StecLogger.Info("perf " + method + " " + elapsed + "ms");
        }
    }
}
