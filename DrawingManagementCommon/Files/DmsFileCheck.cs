/*
 * Checks local files before registration or upload. CheckFile rejects blank, unparseable, missing
 * and directory paths and files in use, optionally showing E0099 or E0094. IsFileInUse tests for
 * use by trying an exclusive open.
 */
using System;
using System.IO;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// 端末のファイルの検査 (存在する・他のプログラムが使っていない)
    /// </summary>
    public static class DmsFileCheck
    {
        /// <summary>ファイルが見つからない</summary>
        private const string MSG_NOT_FOUND = "E0099";
        /// <summary>{0}できません。ファイル {1} が使用中です。</summary>
        private const string MSG_IN_USE = "E0094";

        /// <summary>
        /// 登録・アップロードに使えるファイルか検査する: 存在するファイル (フォルダでない) で、
        /// 他のプログラムが開いて使用中でないこと。
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="fileInfo">ファイルの情報 (パスが不正な場合は null)</param>
        /// <param name="isShowMessage">不可の時にメッセージを表示するか</param>
        /// <returns>使える場合 true</returns>
        public static bool CheckFile(string path, out FileInfo fileInfo, bool isShowMessage = true)
        {
            // fileInfo stays null when the path is blank or FileInfo rejects it.
            fileInfo = null;
            if (string.IsNullOrWhiteSpace(path))
            {
                return fail(isShowMessage, MSG_NOT_FOUND, "");
            }
            try
            {
                fileInfo = new FileInfo(path);
            }
            catch (Exception)
            {
                return fail(isShowMessage, MSG_NOT_FOUND, path);
            }
            // FileInfo.Exists is false for a directory, so a folder path fails here too.
            if (!fileInfo.Exists)
            {
                // フォルダ、または存在しないファイル
                return fail(isShowMessage, MSG_NOT_FOUND, path);
            }
            if (IsFileInUse(fileInfo))
            {
                // The empty first argument leaves the procedure name blank in the in-use message.
                return fail(isShowMessage, MSG_IN_USE, "", fileInfo.Name);
            }
            return true;
        }

        /// <summary>
        /// 他のプログラムがファイルを開いているか (排他で開けなければ使用中)。存在しないファイルは使用中でない。
        /// </summary>
        public static bool IsFileInUse(FileInfo file)
        {
            if (file == null)
            {
                return false;
            }
            // Refresh drops cached state, so the existence test reflects the disk now.
            file.Refresh();
            if (!file.Exists)
            {
                return false;
            }
            try
            {
                // Opening with FileShare.None fails with an IOException while any other handle is
                // open. The stream is closed at once.
                using (FileStream stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                // Any other IOException is also reported as in use.
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // 読み取り専用・権限なしは使用中とはしない
                return false;
            }
        }

        private static bool fail(bool isShowMessage, string messageId, params object[] args)
        {
            if (isShowMessage)
            {
                DMSMessageBox.ShowMessage(messageId, args);
            }
            // Returning false lets callers write return fail(...) directly.
            return false;
        }
    }
}
