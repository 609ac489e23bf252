/*
 * Prints a list of PDFs one at a time. An item without a local path first has its record's PDF
 * downloaded through DmsRecordFile. printFile uses the shell "print" verb on Windows. Elsewhere it
 * uses lp found on PATH, and when neither works it opens the file. A download failure with a
 * non-continuable message, or an exception while printing, stops the rest of the list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Message;
using Stec.Common.Log;

namespace DrawingManagementCommon.Print
{
    /// <summary>
    /// PDF の印刷。Windows では関連付けられたプログラムの印刷、それ以外では lp で既定のプリンターへ送る。
    /// 印刷の手段が無い場合は PDF を開く (利用者がそこから印刷する)。
    /// </summary>
    public static class DmsPrint
    {
        /// <summary>PDFビューアーを起動できませんでした。</summary>
        private const string MSG_VIEWER_ERROR = "E0108";

        /// <summary>
        /// PDF を順に印刷する。FilePath が空の項目はレコードの PDF を取得してから印刷する。
        /// </summary>
        public static void PrintPdf(List<DmsPrintItem> items)
        {
            // A null list or a null item is skipped without any message.
            if (items == null)
            {
                return;
            }
            foreach (DmsPrintItem item in items)
            {
                if (item == null)
                {
                    continue;
                }
                string path = item.FilePath;
                if (string.IsNullOrWhiteSpace(path))
                {
                    DmsRecordFile file = new DmsRecordFile { RECORD_ID = item.RECORD_ID, KAITEI_NO = item.KAITEI_NO };
                    // On failure, DownloadPdf is relied on to have set ResMessageId. A continuable
                    // message skips only this item.
                    if (!file.DownloadPdf(null, true, false, false))
                    {
                        // 続行できないメッセージなら残りも止める
                        if (!DmsMessage.IsCanContinu(file.ResMessageId))
                        {
                            return;
                        }
                        continue;
                    }
                    // The downloaded file's location comes from the DmsRecordFile's hidden path
                    // and file name.
                    path = Path.Combine(file.Hidden_PdfPath, file.Hidden_PdfFileName);
                }
                // printFile returns false only when an exception was thrown. The viewer error is
                // then shown once and the remaining items are not printed.
                if (!printFile(path))
                {
                    DMSMessageBox.ShowMessage(MSG_VIEWER_ERROR);
                    return;
                }
            }
        }

        /// <summary>
        /// 1 ファイルを印刷する (できなければ開く)
        /// </summary>
        private static bool printFile(string path)
        {
            // A missing file is reported and counted as handled, so the loop goes on to the next
            // item.
            if (!File.Exists(path))
            {
                DMSMessageBox.ShowMessage(DmsRecordFile.MSG_NOT_FOUND, path);
                return true;
            }
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    // The shell hands the file to the program registered for printing it and
                    // returns without waiting for the print to finish.
                    Process.Start(new ProcessStartInfo(path) { Verb = "print", UseShellExecute = true, CreateNoWindow = true });
                    return true;
                }
                string lp = findCommand("lp");
                if (lp != null)
                {
                    // The path is wrapped in double quotes, with embedded quotes escaped, so
                    // spaces reach lp as one argument.
                    using (Process process = Process.Start(new ProcessStartInfo(lp, "\"" + path.Replace("\"", "\\\"") + "\"")
                    {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardError = true,
                        RedirectStandardOutput = true,
                    }))
                    {
                        // stderr is read to the end before waiting, so the text is available for
                        // the log.
                        string error = process.StandardError.ReadToEnd();
                        // Waits at most 30 seconds; a process still running, or one with a
                        // non-zero exit code, falls through to opening the file.
                        process.WaitForExit(30000);
                        if (process.HasExited && process.ExitCode == 0)
                        {
                            return true;
                        }
                        StecLogger.Info("lp failed " + path + " : " + error);
                    }
                }
                // 印刷できない場合は開く
                DmsRecordFile.OpenPath(path);
                return true;
            }
            catch (Exception ex)
            {
                StecLogger.Fatal("print " + path, ex);
                return false;
            }
        }

        /// <summary>
        /// PATH からコマンドを探す (無ければ null)
        /// </summary>
        internal static string findCommand(string name)
        {
            // An unset PATH gives an empty search, so the result is null.
            string paths = Environment.GetEnvironmentVariable("PATH") ?? "";
            foreach (string dir in paths.Split(Path.PathSeparator))
            {
                if (string.IsNullOrWhiteSpace(dir))
                {
                    continue;
                }
                // Returns the first directory, in PATH order, that holds a file with exactly this
                // name. Whether the file is executable is not checked.
                string candidate = Path.Combine(dir, name);
                if (File.Exists(candidate))
                {
                    return candidate;
                }
            }
            return null;
        }
    }
}
