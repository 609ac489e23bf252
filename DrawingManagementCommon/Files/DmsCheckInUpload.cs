/*
 * Uploads files edited on this terminal before a check-in. FileUpload turns targets (record IDs,
 * file paths, or every record with files under the edit root) into upload items and sets aside
 * missing or in-use files. upload then sends the rest in one request and sorts the reply into
 * passed and excluded records. passedIds, excludedFiles and ExcludedCount are reset at the start
 * of each FileUpload call and read afterwards through Count, PassedIds and the bulk message. For
 * check-in, files that reached the server are then deleted from their edit folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using Stec.Common.Log;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// 端末で編集したファイル (編集用フォルダの原本) をサーバーへアップロードする (チェックイン前のアップロード)
    /// </summary>
    public class DmsCheckInUpload
    {
        /// <summary>編集したファイルのアップロードの Web API</summary>
        private const string API_UPLOAD = "CheckInUpload";
        private const string PRM_MACHINE_NAME = "MACHINE_NAME";
        /// <summary>応答: 受け付けなかったファイル</summary>
        private const string RES_ERROR_FILES = "ErrorFiles";
        /// <summary>応答: 保存したレコード</summary>
        private const string RES_UPLOADED_RECORDS = "UploadedRecords";

        private readonly DmsBaseForm form;
        /// <summary>
        /// Distinct, non-blank record IDs counted as done; filled only through addPassed.
        /// </summary>
        private readonly List<string> passedIds = new List<string>();

        /// <param name="form">呼び出し元画面</param>
        public DmsCheckInUpload(DmsBaseForm form)
        {
            this.form = form;
        }

        /// <summary>処理できた件数 (PassedIds の件数)</summary>
        public int Count
        {
            get { return passedIds.Count; }
        }

        /// <summary>対象外になった件数 (使用中・サーバーが受け付けなかったもの)</summary>
        public int ExcludedCount { get; private set; }

        /// <summary>処理できたレコードID</summary>
        public string[] PassedIds
        {
            get { return passedIds.ToArray(); }
        }

        /// <summary>対象外になったファイル (理由は ResMessageId)</summary>
        private readonly List<DmsRecordFile> excludedFiles = new List<DmsRecordFile>();

        /// <summary>
        /// 編集したファイルをアップロードする。
        /// 対象はレコードID (その編集用フォルダのファイル) または端末のファイルのパス。null はこの端末の編集用フォルダにある全レコード。
        /// 空の要素は無視する。
        /// </summary>
        /// <param name="targets">レコードIDまたはファイルのパス</param>
        /// <param name="isShowMessage">対象外やエラーをメッセージで表示するか</param>
        /// <param name="isCheckIn">チェックインのための処理か。true では編集したファイルが端末に無いレコードも処理できたものに数える (ファイルを変えずにチェックインできる)。</param>
        /// <returns>処理を最後まで行えた場合 true (一部が対象外でも true。通信の失敗や続行できないメッセージは false)</returns>
        public bool FileUpload(string[] targets, bool isShowMessage, bool isCheckIn)
        {
            passedIds.Clear();
            excludedFiles.Clear();
            ExcludedCount = 0;
            string procName = DmsLanguage.GetText(LabelId.IK0018);

            List<DmsFileUploadItem> uploads = new List<DmsFileUploadItem>();
            // A null array means every record folder under the edit root that holds at least one
            // file.
            foreach (string target in targets ?? allEditedRecordIds())
            {
                if (string.IsNullOrWhiteSpace(target))
                {
                    continue;
                }
                // A record ID resolves to the newest file in its edit folder. A path is used as
                // is, and its record ID comes from the folder it sits in, or is empty.
                string path = isPath(target) ? target : findEditFile(target);
                string recordId = isPath(target) ? recordIdOf(target) : target;
                // Only a record ID target can reach here with a null path. For check-in the record
                // still counts as done, so it can be checked in with its file unchanged. Otherwise
                // it is skipped without being excluded.
                if (path == null)
                {
                    // 編集したファイルが無い
                    if (isCheckIn)
                    {
                        addPassed(recordId);
                    }
                    continue;
                }
                FileInfo info = new FileInfo(path);
                if (!info.Exists)
                {
                    exclude(recordId, info.Name, DmsRecordFile.MSG_NOT_FOUND, path);
                    continue;
                }
                // A file that another program holds open is excluded rather than uploaded.
                if (DmsFileCheck.IsFileInUse(info))
                {
                    exclude(recordId, info.Name, DmsRecordFile.MSG_IN_USE, procName, info.Name);
                    continue;
                }
                // Example: a path ending in plan.dwg gives FILE_NAME "plan" and DOC_KIND_KBN
                // ".dwg", with the dot included.
                uploads.Add(new DmsFileUploadItem
                {
                    RECORD_ID = recordId,
                    FILE_NAME = Path.GetFileNameWithoutExtension(path),
                    DOC_KIND_KBN = Path.GetExtension(path),
                    MAIN_FILE_FLG = "1",
                    Drag_Drop_Flag = "0",
                    LocalPath = info.FullName,
                });
            }

            // Stays true when nothing was left to send, for example when every target was skipped
            // or excluded.
            bool result = true;
            if (uploads.Count > 0)
            {
                result = upload(uploads, isShowMessage, procName);
                // Edit files are deleted only when the whole request succeeded, and only for
                // check-in.
                if (result && isCheckIn)
                {
                    deleteUploadedEditFiles(uploads);
                }
            }
            // Exclusions found before sending and those the server refused are shown together in
            // one message.
            if (isShowMessage && excludedFiles.Count > 0)
            {
                DMSMessageBox.ShowProccessErrorBulk(procName, excludedFiles);
            }
            return result;
        }

        /// <summary>
        /// アップロードを送り、応答で処理できたもの・対象外を分ける
        /// </summary>
        private bool upload(List<DmsFileUploadItem> uploads, bool isShowMessage, string procName)
        {
            using (DmsWebRequest req = new DmsWebRequest(form))
            {
                req.WebAPI = API_UPLOAD;
                req.ProcName = procName;
                req.SetParams(PRM_MACHINE_NAME, Environment.MachineName);
                bool ok;
                try
                {
                    // 画面のスレッドで待っても止まらないよう、送信は別スレッドで行う
                    ok = Task.Run(() => req.FileuploadAsync(uploads, false)).Result;
                }
                catch (Exception ex)
                {
                    StecLogger.Fatal("check-in upload", ex);
                    ok = false;
                }
                // A transport failure, or a message the server marks as not continuable, ends here
                // with false. passedIds keeps only records counted before sending, and the
                // exclusions found before sending are kept.
                if (!ok || !DmsMessage.IsCanContinu(req.ResMessageId))
                {
                    if (isShowMessage)
                    {
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                        }
                        else
                        {
                            // Without a server message, a generic processing error naming the
                            // procedure is shown.
                            DMSMessageBox.ShowMessage(DmsRecordFile.MSG_PROC_ERROR, procName, "");
                        }
                    }
                    return false;
                }

                // A missing ErrorFiles entry is read as no refusals.
                List<DmsRecordFile> errors = req.DeserializeObject<List<DmsRecordFile>>(RES_ERROR_FILES) ?? new List<DmsRecordFile>();
                List<string> uploaded = req.DeserializeObject<List<string>>(RES_UPLOADED_RECORDS);
                foreach (DmsRecordFile error in errors)
                {
                    excludedFiles.Add(error);
                    ExcludedCount++;
                }
                foreach (DmsFileUploadItem item in uploads)
                {
                    bool refused = errors.Exists(e => e.RECORD_ID == item.RECORD_ID);
                    // If the reply has no UploadedRecords list, every item that was not refused
                    // counts as stored.
                    bool stored = uploaded == null || uploaded.Contains(item.RECORD_ID);
                    // Example: items R1, R2 and R3, with R2 refused and uploaded [R1], give only
                    // R1 as passed; R3 is neither passed nor excluded.
                    if (!refused && stored)
                    {
                        addPassed(item.RECORD_ID);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// チェックインのためにアップロードできた編集用フォルダのファイルを端末から消す
        /// (サーバーに保存済みのため。古いファイルを後で再び送らないように)
        /// </summary>
        private void deleteUploadedEditFiles(List<DmsFileUploadItem> uploads)
        {
            foreach (DmsFileUploadItem item in uploads)
            {
                // Only records the server accepted are touched.
                if (string.IsNullOrEmpty(item.RECORD_ID) || !passedIds.Contains(item.RECORD_ID))
                {
                    continue;
                }
                string folder = DmsRecordFile.EditFolderOf(item.RECORD_ID);
                // The file is deleted only when it sits directly in that record's edit folder, so
                // a file chosen by path from elsewhere is kept.
                if (!string.Equals(Path.GetDirectoryName(item.LocalPath), Path.GetFullPath(folder), StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                try
                {
                    // Clears read-only and other attributes that would make File.Delete fail.
                    File.SetAttributes(item.LocalPath, FileAttributes.Normal);
                    File.Delete(item.LocalPath);
                    // The record folder is removed once it is empty, so it no longer appears as an
                    // edited record.
                    if (Directory.GetFileSystemEntries(folder).Length == 0)
                    {
                        Directory.Delete(folder);
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be deleted is only logged; the upload result does not
                    // change.
                    StecLogger.Info("uploaded edit file not deleted " + item.LocalPath + " : " + ex.Message);
                }
            }
        }

        private void addPassed(string recordId)
        {
            // Blank IDs are dropped and duplicates ignored, so Count is the number of distinct
            // records.
            if (!string.IsNullOrWhiteSpace(recordId) && !passedIds.Contains(recordId))
            {
                passedIds.Add(recordId);
            }
        }

        private void exclude(string recordId, string fileName, string messageId, params string[] args)
        {
            // The args become the message arguments in the bulk error display.
            excludedFiles.Add(new DmsRecordFile
            {
                RECORD_ID = recordId,
                FILE_NAME = fileName,
                ResMessageId = messageId,
                ResMessageArgs = args,
            });
            ExcludedCount++;
        }

        /// <summary>パス (レコードIDでない) か</summary>
        private static bool isPath(string target)
        {
            // Any slash or backslash marks a path. A bare string naming a file that exists
            // relative to the current directory is also treated as a path.
            return target.IndexOf(Path.DirectorySeparatorChar) >= 0 || target.IndexOf('/') >= 0
                || target.IndexOf('\\') >= 0 || File.Exists(target);
        }

        /// <summary>
        /// パスのレコードID: 編集用フォルダの中ならそのフォルダ名、それ以外は空
        /// </summary>
        private static string recordIdOf(string path)
        {
            try
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(path));
                string root = Path.GetFullPath(DmsRecordFile.EditRootFolder);
                // Example: with the edit root resolving to C:\Edit, the path C:\Edit\R001\a.dwg
                // has folder C:\Edit\R001, whose parent matches, giving "R001". A file nested
                // deeper or lying outside the root gives "".
                if (folder != null && string.Equals(Path.GetDirectoryName(folder), root, StringComparison.OrdinalIgnoreCase))
                {
                    return Path.GetFileName(folder);
                }
            }
            catch (Exception ex)
            {
                // Paths that Path.GetFullPath rejects are logged and yield an empty record ID.
                StecLogger.Info("record id of path " + path + " : " + ex.Message);
            }
            return "";
        }

        /// <summary>
        /// レコードの編集用フォルダのファイル (無ければ null。複数あれば最後に更新したもの)
        /// </summary>
        private static string findEditFile(string recordId)
        {
            string folder = DmsRecordFile.EditFolderOf(recordId);
            if (!Directory.Exists(folder))
            {
                return null;
            }
            string found = null;
            DateTime latest = DateTime.MinValue;
            foreach (string file in Directory.GetFiles(folder))
            {
                // Files ending in .download are never picked.
                if (file.EndsWith(".download", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                DateTime time = File.GetLastWriteTimeUtc(file);
                // Compares UTC write times; on a tie, the file listed first is kept.
                if (found == null || time > latest)
                {
                    found = file;
                    latest = time;
                }
            }
            return found;
        }

        /// <summary>
        /// この端末の編集用フォルダにファイルがあるレコード
        /// </summary>
        private static string[] allEditedRecordIds()
        {
            List<string> ids = new List<string>();
            string root = DmsRecordFile.EditRootFolder;
            if (!Directory.Exists(root))
            {
                return ids.ToArray();
            }
            foreach (string folder in Directory.GetDirectories(root))
            {
                // A folder counts if it has any top-level file, .download ones included. A folder
                // holding only such files then resolves to a null path in FileUpload.
                if (Directory.GetFiles(folder).Length > 0)
                {
                    ids.Add(Path.GetFileName(folder));
                }
            }
            return ids.ToArray();
        }
    }
}
