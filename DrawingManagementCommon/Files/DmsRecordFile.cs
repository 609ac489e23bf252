/*
 * Fetches one record's files from the server through the FileDownload Web API and keeps them under
 * the user's data folder: the PDF of a record revision, a reference copy of the original, and an
 * edit copy tied to the check-out. Every fetch goes through download, which sends the record,
 * revision, file and flag parameters and receives into a temporary "<name>.download" file. It then
 * hands that file to replace, and the save methods later copy the result out with copyTo. The path
 * properties derive every location from RECORD_ID, KAITEI_NO, FILE_NAME and DOC_KIND_KBN, so those
 * fields must be set before any fetch or open. Failures leave their message ID and arguments in
 * ResMessageId and ResMessageArgs, and the caller can choose whether they are also shown.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Config;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Print;
using DrawingManagementCommon.Trans;
using Newtonsoft.Json;
using Stec.Common.Exception;
using Stec.Common.Log;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// レコードのファイル 1 件: サーバーのファイル (原本・PDF) の取得、端末での保存・表示、
    /// チェックアウト中の編集用ファイルの管理、処理結果のメッセージ。
    /// 端末のファイルは利用者のデータフォルダに置く:
    /// work\pdf (PDF)、work\ref\レコードID (参照用の原本)、edit\レコードID (編集用の原本。終了しても残す)。
    /// </summary>
    public class DmsRecordFile
    {
        #region Web API

        /// <summary>ファイル取得の Web API</summary>
        internal const string API_DOWNLOAD = "FileDownload";
        /// <summary>
        /// Parameter names of the FileDownload request; download sends all seven of them on every
        /// call, with empty strings or 0 in place of null fields.
        /// </summary>
        internal const string PRM_RECORD_ID = "RECORD_ID";
        internal const string PRM_KAITEI_NO = "KAITEI_NO";
        internal const string PRM_FILE_ID = "FILE_ID";
        /// <summary>"1": レコード (改訂) の PDF / "0": ファイルIDの原本</summary>
        internal const string PRM_PDF = "PDF";
        /// <summary>"1": チェックアウト中の編集用の取得 (サーバーは取得した端末を記録する)</summary>
        internal const string PRM_EDIT = "EDIT";
        /// <summary>"1": 利用者のレコードへの権限を確かめる</summary>
        internal const string PRM_CHECK_SECURITY = "CHECK_SECURITY";
        /// <summary>
        /// Set to this machine's name by download on every request, whatever the EDIT flag.
        /// </summary>
        internal const string PRM_MACHINE_NAME = "MACHINE_NAME";

        #endregion

        #region メッセージID

        /// <summary>{0}できません。ファイル {1} が使用中です。</summary>
        internal const string MSG_IN_USE = "E0094";
        /// <summary>ファイルが見つかりません。{0}</summary>
        internal const string MSG_NOT_FOUND = "E0099";
        /// <summary>ファイルを保存できません。{0}</summary>
        internal const string MSG_NOT_SAVED = "E0061";
        /// <summary>{0}の処理でエラーが発生しました。{1}</summary>
        internal const string MSG_PROC_ERROR = "E0003";

        #endregion

        #region フォルダ名

        /// <summary>
        /// Folder names under the data folder; work holds the pdf and ref subfolders that
        /// DeleteWorkFiles empties, while edit sits beside work and that cleanup leaves it alone.
        /// </summary>
        private const string FOLDER_WORK = "work";
        private const string FOLDER_PDF = "pdf";
        private const string FOLDER_REF = "ref";
        private const string FOLDER_EDIT = "edit";

        #endregion

        /// <summary>
        /// Leaves every record field null, with ResMessageId "" and an empty ResMessageArgs;
        /// DmsRecordFilePDF builds on this constructor.
        /// </summary>
        public DmsRecordFile()
        {
        }

        /// <summary>
        /// 画面の行 (RECORD_ID, KAITEI_NO, FILE_ID, FILE_NAME, DOC_KIND_KBN … の列) から作る。無い列は空のまま。
        /// </summary>
        public DmsRecordFile(DataRow row) : this()
        {
            // A null row yields the same object as the parameterless constructor, with all record
            // fields null.
            if (row == null)
            {
                return;
            }
            RECORD_ID = column(row, "RECORD_ID");
            RECORD_NAME = column(row, "RECORD_NAME");
            FILE_ID = column(row, "FILE_ID");
            FILE_NAME = column(row, "FILE_NAME");
            DOC_KIND_KBN = column(row, "DOC_KIND_KBN");
            CHECKOUT_USER_ID = column(row, "CHECKOUT_USER_ID");
            MACHINE_NAME = column(row, "MACHINE_NAME");
            int kaiteiNo;
            // KAITEI_NO stays null when the column is missing, null or not an integer; for example
            // "3" becomes 3.
            if (int.TryParse(column(row, "KAITEI_NO"), out kaiteiNo))
            {
                KAITEI_NO = kaiteiNo;
            }
        }

        private static string column(DataRow row, string name)
        {
            // A missing column and DBNull both give null, so rows from screens that lack some
            // columns can be passed; any other value is turned into text with ToString.
            if (!row.Table.Columns.Contains(name) || row.IsNull(name))
            {
                return null;
            }
            return row[name].ToString();
        }

        #region 項目

        public string RECORD_ID { get; set; }
        public string RECORD_NAME { get; set; }
        /// <summary>改訂番号 (未設定は null)</summary>
        public int? KAITEI_NO { get; set; }
        public string FILE_ID { get; set; }
        /// <summary>ファイル名 (拡張子は含む場合も DOC_KIND_KBN に分かれている場合もある)</summary>
        public string FILE_NAME { get; set; }
        /// <summary>拡張子 (".dwg" など)</summary>
        public string DOC_KIND_KBN { get; set; }
        /// <summary>チェックアウトしている利用者 (空はチェックアウトなし)</summary>
        public string CHECKOUT_USER_ID { get; set; }
        /// <summary>最後に編集用に取得した端末 (空は未取得)</summary>
        public string MACHINE_NAME { get; set; }

        /// <summary>処理結果のメッセージID (空は正常)</summary>
        [JsonIgnore]
        public string ResMessageId { get; set; } = "";

        /// <summary>処理結果のメッセージID (ResMessageId の別名)</summary>
        [JsonIgnore]
        public string MessageId
        {
            get { return ResMessageId; }
            set { ResMessageId = value; }
        }

        /// <summary>処理結果のメッセージの引数</summary>
        public string[] ResMessageArgs { get; set; } = new string[0];

        /// <summary>JSON の MessageId (空の値では上書きしない)</summary>
        [JsonProperty("MessageId")]
        private string jsonMessageId
        {
            // Newtonsoft includes this private property because of JsonProperty; on output it
            // writes the same ID under "MessageId" that jsonResMessageId writes under
            // "ResMessageId".
            get { return ResMessageId; }
            set
            {
                // Null or empty values are ignored, so when a JSON document carries both names and
                // one is blank, the non-blank ID is kept whichever is read first.
                if (!string.IsNullOrEmpty(value))
                {
                    ResMessageId = value;
                }
            }
        }

        /// <summary>JSON の ResMessageId (空の値では上書きしない)</summary>
        [JsonProperty("ResMessageId")]
        private string jsonResMessageId
        {
            get { return ResMessageId; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    ResMessageId = value;
                }
            }
        }

        #endregion

        #region 端末のパス

        /// <summary>利用者のデータフォルダ</summary>
        private static string rootFolder
        {
            // Every path below is rooted here, so a different DmsConfigEditor.BaseFolder moves all
            // local files.
            get { return DmsConfigEditor.BaseFolder; }
        }

        /// <summary>PDF を置くフォルダ</summary>
        [JsonIgnore]
        public string Hidden_PdfPath
        {
            get { return Path.Combine(Path.Combine(rootFolder, FOLDER_WORK), FOLDER_PDF); }
        }

        /// <summary>PDF のファイル名 (レコードID_改訂番号.pdf)</summary>
        [JsonIgnore]
        public string Hidden_PdfFileName
        {
            // Example: RECORD_ID "R01" with KAITEI_NO 2 gives "R01_2.pdf", and a null KAITEI_NO
            // gives "R01_0.pdf", matching the 0 that download sends. FILE_ID plays no part, so all
            // files of one revision share this PDF name.
            get { return safeName(RECORD_ID) + "_" + (KAITEI_NO ?? 0) + ".pdf"; }
        }

        /// <summary>参照用の原本を置くフォルダ</summary>
        [JsonIgnore]
        public string Hidden_RefFilePath
        {
            // There is one folder per record ID, so equal file names of different records do not
            // collide; the revision is not part of this path.
            get { return Path.Combine(Path.Combine(Path.Combine(rootFolder, FOLDER_WORK), FOLDER_REF), safeName(RECORD_ID)); }
        }

        /// <summary>編集用 (チェックアウト中) の原本を置くフォルダ</summary>
        [JsonIgnore]
        public string Hidden_EditFilePath
        {
            get { return Path.Combine(Path.Combine(rootFolder, FOLDER_EDIT), safeName(RECORD_ID)); }
        }

        /// <summary>原本の端末でのファイル名 (FILE_NAME に拡張子が無ければ DOC_KIND_KBN を付ける)</summary>
        [JsonIgnore]
        public string Hidden_FileName
        {
            get
            {
                // When FILE_NAME is blank the name falls back to FILE_ID, then to RECORD_ID.
                string name = FILE_NAME;
                if (string.IsNullOrWhiteSpace(name))
                {
                    name = !string.IsNullOrWhiteSpace(FILE_ID) ? FILE_ID : RECORD_ID;
                }
                name = safeName(name);
                string ext = DOC_KIND_KBN;
                if (!string.IsNullOrWhiteSpace(ext))
                {
                    ext = ext.Trim();
                    if (!ext.StartsWith("."))
                    {
                        ext = "." + ext;
                    }
                    // Example: FILE_NAME "plan" with DOC_KIND_KBN "dwg" gives "plan.dwg", while
                    // "plan.DWG" with ".dwg" stays as it is because the check ignores case.
                    if (!name.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
                    {
                        name += ext;
                    }
                }
                return name;
            }
        }

        /// <summary>編集用の原本のフルパス</summary>
        internal string EditFileFullPath
        {
            get { return Path.Combine(Hidden_EditFilePath, Hidden_FileName); }
        }

        /// <summary>参照用の原本のフルパス</summary>
        internal string RefFileFullPath
        {
            get { return Path.Combine(Hidden_RefFilePath, Hidden_FileName); }
        }

        /// <summary>PDF のフルパス</summary>
        internal string PdfFullPath
        {
            get { return Path.Combine(Hidden_PdfPath, Hidden_PdfFileName); }
        }

        /// <summary>レコードの編集用フォルダ</summary>
        internal static string EditFolderOf(string recordId)
        {
            // Gives the same folder as Hidden_EditFilePath, for callers that only have a record
            // ID.
            return Path.Combine(Path.Combine(rootFolder, FOLDER_EDIT), safeName(recordId));
        }

        /// <summary>編集用フォルダの親 (レコードごとのフォルダが並ぶ)</summary>
        internal static string EditRootFolder
        {
            get { return Path.Combine(rootFolder, FOLDER_EDIT); }
        }

        /// <summary>ファイル名に使えない文字を "_" にする</summary>
        internal static string safeName(string name)
        {
            // Null or empty becomes "_", so a record without an ID still gets a usable folder
            // name.
            if (string.IsNullOrEmpty(name))
            {
                return "_";
            }
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            // The extra replacements remove path separators and the drive colon even on platforms
            // whose invalid-character list omits them; for example "A/B:C" becomes "A_B_C".
            return name.Replace('\\', '_').Replace('/', '_').Replace(':', '_');
        }

        /// <summary>
        /// 端末のフォルダ (PDF・参照用・編集用) を用意する
        /// </summary>
        /// <param name="isHidden">true: フォルダに隠し属性を付ける / false: 編集用フォルダの隠し属性を外す (利用者が開けるように)</param>
        public void SetHiddenPath(bool isHidden = true)
        {
            try
            {
                // CreateDirectory does nothing for folders that already exist, so this method can
                // be called before every fetch.
                string work = Path.Combine(rootFolder, FOLDER_WORK);
                Directory.CreateDirectory(Hidden_PdfPath);
                Directory.CreateDirectory(Hidden_RefFilePath);
                Directory.CreateDirectory(Hidden_EditFilePath);
                // Only the work folder and this record's edit folder are touched; with isHidden
                // false both lose the Hidden attribute, not only the edit folder.
                setHidden(work, isHidden);
                setHidden(Hidden_EditFilePath, isHidden);
            }
            catch (Exception ex)
            {
                // Failures are only logged; download creates its target folder again on its own,
                // so a missed preparation does not block a fetch.
                StecLogger.Info("hidden path not prepared " + RECORD_ID + " : " + ex.Message);
            }
        }

        private static void setHidden(string folder, bool hidden)
        {
            DirectoryInfo info = new DirectoryInfo(folder);
            if (!info.Exists)
            {
                return;
            }
            // The attributes are written back only when the Hidden bit actually changes.
            FileAttributes attributes = hidden ? info.Attributes | FileAttributes.Hidden : info.Attributes & ~FileAttributes.Hidden;
            if (attributes != info.Attributes)
            {
                info.Attributes = attributes;
            }
        }

        #endregion

        #region 端末のファイルの状態

        /// <summary>
        /// 端末にファイルがあるか
        /// </summary>
        /// <param name="isRef">true: 参照用の原本 / false: 編集用の原本</param>
        public bool HiddenFileExists(bool isRef = false)
        {
            return File.Exists(isRef ? RefFileFullPath : EditFileFullPath);
        }

        /// <summary>
        /// この端末に編集用の原本があるか
        /// </summary>
        public bool IsEditFileExists()
        {
            return File.Exists(EditFileFullPath);
        }

        /// <summary>
        /// ログイン中の利用者がチェックアウトしているか
        /// </summary>
        public bool IsUserCheckout()
        {
            // A blank CHECKOUT_USER_ID never counts as checked out, even when the current UserId
            // is blank too.
            string userId = UserInfo.GetInstance().UserId;
            return !string.IsNullOrWhiteSpace(CHECKOUT_USER_ID) && CHECKOUT_USER_ID == userId;
        }

        /// <summary>
        /// 編集用の取得がまだどの端末でも行われていないか
        /// </summary>
        public bool IsLastDLEmpty()
        {
            return string.IsNullOrWhiteSpace(MACHINE_NAME);
        }

        /// <summary>
        /// 最後に編集用に取得したのがこの端末か
        /// </summary>
        public bool IsLastDLLocal()
        {
            // The stored name is trimmed and compared case-insensitively; DowonloadEditFile stores
            // Environment.MachineName after a successful fetch, so this becomes true at once.
            return !IsLastDLEmpty() && string.Equals(MACHINE_NAME.Trim(), Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 編集用の原本を端末から消す (フォルダが空になればフォルダも消す)
        /// </summary>
        public void Delete()
        {
            // Read-only is cleared first because File.Delete refuses read-only files; a file held
            // open by another program can still make File.Delete throw, and nothing here catches
            // that exception.
            string path = EditFileFullPath;
            if (File.Exists(path))
            {
                File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
                File.Delete(path);
            }
            string folder = Hidden_EditFilePath;
            // The record folder is removed only when nothing else is left in it.
            if (Directory.Exists(folder) && Directory.GetFileSystemEntries(folder).Length == 0)
            {
                Directory.Delete(folder);
            }
        }

        /// <summary>
        /// 作業フォルダ (PDF・参照用の原本) を空にする。編集用の原本は残す。
        /// </summary>
        public void DeleteWorkFiles()
        {
            string work = Path.Combine(rootFolder, FOLDER_WORK);
            if (!Directory.Exists(work))
            {
                return;
            }
            // Every file under work, in both pdf and ref, is deleted one at a time so that one
            // locked file does not stop the rest.
            foreach (string file in Directory.GetFiles(work, "*", SearchOption.AllDirectories))
            {
                try
                {
                    // Normal clears the read-only flag that Open puts on reference copies.
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    // 開いているファイルは残す
                    StecLogger.Info("work file not deleted " + file + " : " + ex.Message);
                }
            }
            // Folders are tried only after the files, and only those found empty at that moment
            // are removed; a folder that still holds a kept file stays.
            foreach (string dir in Directory.GetDirectories(work, "*", SearchOption.AllDirectories))
            {
                try
                {
                    if (Directory.Exists(dir) && Directory.GetFileSystemEntries(dir).Length == 0)
                    {
                        Directory.Delete(dir);
                    }
                }
                catch (Exception ex)
                {
                    StecLogger.Info("work folder not deleted " + dir + " : " + ex.Message);
                }
            }
        }

        #endregion

        #region 取得

        /// <summary>
        /// レコード (改訂) の PDF を Hidden_PdfPath\Hidden_PdfFileName に取得する
        /// </summary>
        /// <param name="form">呼び出し元画面 (null 可)</param>
        /// <param name="isShowMessage">失敗時にメッセージを表示するか</param>
        /// <param name="isCheckSecurity">利用者の権限をサーバーで確かめるか</param>
        /// <param name="isUseCache">既に端末にあれば取得しないか</param>
        /// <returns>端末に PDF がある場合 true。失敗時は ResMessageId/ResMessageArgs に理由。</returns>
        public bool DownloadPdf(DmsBaseForm form, bool isShowMessage, bool isCheckSecurity = false, bool isUseCache = false)
        {
            string procName = DmsLanguage.GetText(LabelId.IK0016);
            // The cache check only tests that the file exists and does not compare it with the
            // server, so an older PDF of the same record and revision is reused.
            if (isUseCache && File.Exists(PdfFullPath))
            {
                return true;
            }
            // PDF flag on and edit flag off; keepInUse true means a PDF already open in a viewer
            // is kept and counted as success.
            return download(form, Hidden_PdfPath, Hidden_PdfFileName, true, false, isShowMessage, isCheckSecurity, procName, true);
        }

        /// <summary>
        /// 原本を編集用に取得する (チェックアウト中の利用者。サーバーはこの端末を取得した端末として記録する)
        /// </summary>
        /// <param name="form">呼び出し元画面</param>
        /// <param name="isShowMessage">失敗時にメッセージを表示するか</param>
        /// <param name="isCheckSecurity">利用者の権限をサーバーで確かめるか</param>
        public bool DowonloadEditFile(DmsBaseForm form, bool isShowMessage, bool isCheckSecurity = false)
        {
            string procName = DmsLanguage.GetText(LabelId.IK0016);
            // Checked before fetching, so an edit copy open in another program fails with E0094
            // before any request is sent; replace is also called with keepInUse false, so an
            // in-use copy fails there as well.
            if (!checkNotInUse(EditFileFullPath, isShowMessage, procName))
            {
                return false;
            }
            if (!download(form, Hidden_EditFilePath, Hidden_FileName, false, true, isShowMessage, isCheckSecurity, procName, false))
            {
                return false;
            }
            // Updated locally so IsLastDLLocal reflects this fetch without reloading the row.
            MACHINE_NAME = Environment.MachineName;
            return true;
        }

        /// <summary>
        /// 原本を参照用に取得する。この利用者がチェックアウトしてこの端末で編集中の場合は取得しない
        /// (true を返すが参照用のファイルは作らない)。参照用のファイルが開かれていて上書きできない場合は、それを使う。
        /// </summary>
        /// <param name="form">呼び出し元画面</param>
        /// <param name="isShowMessage">失敗時にメッセージを表示するか</param>
        /// <param name="isCheckSecurity">利用者の権限をサーバーで確かめるか</param>
        public bool DowonloadSaveTo(DmsBaseForm form, bool isShowMessage, bool isCheckSecurity = false)
        {
            string procName = DmsLanguage.GetText(LabelId.IK0016);
            // All three must hold: this user has the record checked out, the last edit fetch was
            // on this machine, and the edit copy is still there. In that case the edit copy stands
            // in for the reference copy and no request is sent.
            if (IsUserCheckout() && IsLastDLLocal() && IsEditFileExists())
            {
                StecLogger.Info("edit copy on this machine, reference not downloaded " + RECORD_ID);
                return true;
            }
            return download(form, Hidden_RefFilePath, Hidden_FileName, false, false, isShowMessage, isCheckSecurity, procName, true);
        }

        /// <summary>
        /// 原本を取得し、保存先を選ばせて保存する
        /// </summary>
        /// <param name="form">呼び出し元画面</param>
        /// <param name="isCheckSecurity">利用者の権限をサーバーで確かめるか</param>
        public void DownloadSaveAs(DmsBaseForm form, bool isCheckSecurity)
        {
            string procName = DmsLanguage.GetText(LabelId.I0009);
            // The dialog comes first, so cancelling, which returns null, sends no request.
            string target = askSavePath(form, Hidden_FileName);
            if (target == null)
            {
                return;
            }
            // Messages are always shown here, because this method returns nothing that could
            // report the failure.
            if (!download(form, Hidden_RefFilePath, Hidden_FileName, false, false, true, isCheckSecurity, procName, true))
            {
                return;
            }
            // The reference copy stays in the work folder after this copy, and the result of
            // copyTo is not used.
            copyTo(RefFileFullPath, target, true, procName);
        }

        /// <summary>
        /// 原本を取得してフォルダに保存する (同じ名前のファイルは上書き)
        /// </summary>
        /// <param name="form">呼び出し元画面</param>
        /// <param name="dir">保存先フォルダ</param>
        /// <param name="isShowMessage">失敗時にメッセージを表示するか</param>
        /// <param name="isCheckSecurity">利用者の権限をサーバーで確かめるか</param>
        public bool DownloadSaveAt(DmsBaseForm form, string dir, bool isShowMessage, bool isCheckSecurity)
        {
            string procName = DmsLanguage.GetText(LabelId.I0009);
            if (!download(form, Hidden_RefFilePath, Hidden_FileName, false, false, isShowMessage, isCheckSecurity, procName, true))
            {
                return false;
            }
            // A null dir combines to the bare file name, which resolves against the current
            // directory.
            return copyTo(RefFileFullPath, Path.Combine(dir ?? "", Hidden_FileName), isShowMessage, procName);
        }

        #endregion

        #region 表示

        /// <summary>
        /// 端末のファイルを関連付けられたプログラムで開く。参照用は読み取り専用にして開く。
        /// </summary>
        /// <param name="isRef">true: 参照用の原本 / false: 編集用の原本</param>
        /// <param name="isEditable">編集用を書き込み可にしてから開くか (取得直後)</param>
        public void Open(bool isRef, bool isEditable)
        {
            string path = isRef ? RefFileFullPath : EditFileFullPath;
            if (!File.Exists(path))
            {
                throw new LogicException(MSG_NOT_FOUND, path);
            }
            FileAttributes attributes = File.GetAttributes(path);
            if (isRef)
            {
                // Reference copies are always marked read-only before they are opened.
                File.SetAttributes(path, attributes | FileAttributes.ReadOnly);
            }
            else if (isEditable && (attributes & FileAttributes.ReadOnly) != 0)
            {
                File.SetAttributes(path, attributes & ~FileAttributes.ReadOnly);
            }
            OpenPath(path);
        }

        /// <summary>
        /// ファイルを関連付けられたプログラムで開く (Windows 以外は xdg-open で開く)
        /// </summary>
        public static void OpenPath(string path)
        {
            // On Windows opener stays null and the shell opens the file; elsewhere xdg-open is
            // used when DmsPrint.findCommand returns a path for it, and the shell route is tried
            // when it returns null.
            string opener = Environment.OSVersion.Platform != PlatformID.Win32NT ? DmsPrint.findCommand("xdg-open") : null;
            if (opener != null)
            {
                // The path is wrapped in double quotes and inner quotes get a backslash, so a path
                // with spaces stays one argument.
                Process.Start(new ProcessStartInfo(opener, "\"" + path.Replace("\"", "\\\"") + "\"") { UseShellExecute = false });
                return;
            }
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// サーバーからファイルを取得して dir\fileName に置く。
        /// 一時ファイルに受けてから置き換えるので、失敗しても端末の既存のファイルは残る。
        /// </summary>
        /// <param name="keepInUse">置き換え先が使用中なら既存のファイルを使って成功とするか (false: 失敗 E0094)</param>
        protected bool download(DmsBaseForm form, string dir, string fileName, bool isPdf, bool isEdit,
            bool isShowMessage, bool isCheckSecurity, string procName, bool keepInUse)
        {
            // Clearing first means a success leaves no message from an earlier call.
            ResMessageId = "";
            ResMessageArgs = new string[0];
            string target = Path.Combine(dir, fileName);
            // The temporary file is placed in the target folder itself, so the later File.Move
            // stays inside one folder.
            string temp = fileName + ".download";
            // The caller's cursor is saved so the finally block restores it on every exit,
            // including returns and exceptions.
            Cursor before = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Directory.CreateDirectory(dir);
                // Without a form the request is built from the current user and this type's name,
                // so a null form is allowed.
                using (DmsWebRequest req = form != null ? new DmsWebRequest(form) : new DmsWebRequest(UserInfo.GetInstance(), GetType().Name))
                {
                    req.WebAPI = API_DOWNLOAD;
                    req.ProcName = procName;
                    req.SetParams(PRM_RECORD_ID, RECORD_ID ?? "");
                    // A null revision is sent as 0, the same number Hidden_PdfFileName uses.
                    req.SetParams(PRM_KAITEI_NO, KAITEI_NO ?? 0);
                    req.SetParams(PRM_FILE_ID, FILE_ID ?? "");
                    req.SetParams(PRM_PDF, isPdf ? "1" : "0");
                    req.SetParams(PRM_EDIT, isEdit ? "1" : "0");
                    req.SetParams(PRM_CHECK_SECURITY, isCheckSecurity ? "1" : "0");
                    req.SetParams(PRM_MACHINE_NAME, Environment.MachineName);

                    // 画面のスレッドで待っても止まらないよう、受信は別スレッドで行う
                    bool ok = Task.Run(() => req.DoDownload(dir, temp)).Result;
                    // When DoDownload returns false, the request's message ID and arguments are
                    // copied over, with null values becoming empty.
                    if (!ok)
                    {
                        ResMessageId = req.ResMessageId ?? "";
                        ResMessageArgs = req.ResMessageArgs ?? new string[0];
                        StecLogger.Info("download refused " + RECORD_ID + " " + ResMessageId);
                        if (isShowMessage)
                        {
                            // With no ID from the server, E0003 is shown with the process name and
                            // an empty detail.
                            if (!string.IsNullOrWhiteSpace(ResMessageId))
                            {
                                DMSMessageBox.ShowMessage(ResMessageId, ResMessageArgs);
                            }
                            else
                            {
                                DMSMessageBox.ShowMessage(MSG_PROC_ERROR, procName, "");
                            }
                        }
                        return false;
                    }
                }
                // The existing local file is touched only after a successful receive.
                return replace(Path.Combine(dir, temp), target, isShowMessage, procName, keepInUse);
            }
            catch (Exception ex)
            {
                // Any exception, including one that Task.Result wraps in an AggregateException,
                // ends up as E0003 with the exception text.
                StecLogger.Fatal("download " + RECORD_ID, ex);
                setMessage(MSG_PROC_ERROR, procName, ex.Message);
                if (isShowMessage)
                {
                    DMSMessageBox.ShowMessage(ResMessageId, ResMessageArgs);
                }
                return false;
            }
            finally
            {
                Cursor.Current = before;
            }
        }

        /// <summary>
        /// 受信した一時ファイルで置き換え先を置き換える
        /// </summary>
        private bool replace(string temp, string target, bool isShowMessage, string procName, bool keepInUse)
        {
            try
            {
                // When the target does not exist, the move simply places the temporary file.
                if (File.Exists(target))
                {
                    if (DmsFileCheck.IsFileInUse(new FileInfo(target)))
                    {
                        // The received copy is discarded in both in-use cases; with keepInUse the
                        // open file is used as it is, otherwise E0094 names the file.
                        File.Delete(temp);
                        if (keepInUse)
                        {
                            return true;
                        }
                        return fail(isShowMessage, MSG_IN_USE, procName, Path.GetFileName(target));
                    }
                    // Attributes are reset so that a read-only reference copy can be deleted.
                    File.SetAttributes(target, FileAttributes.Normal);
                    File.Delete(target);
                }
                File.Move(temp, target);
                return true;
            }
            catch (IOException ex)
            {
                StecLogger.Info("downloaded file not placed " + target + " : " + ex.Message);
                // E0061 gets the full target path as its only argument, while E0094 gets the
                // process name and the bare file name.
                return fail(isShowMessage, MSG_NOT_SAVED, target);
            }
            catch (UnauthorizedAccessException ex)
            {
                StecLogger.Info("downloaded file not placed " + target + " : " + ex.Message);
                return fail(isShowMessage, MSG_NOT_SAVED, target);
            }
        }

        /// <summary>
        /// 取得したファイルを保存先にコピーする (上書き)
        /// </summary>
        protected bool copyTo(string source, string target, bool isShowMessage, string procName)
        {
            try
            {
                // A destination that is in use is refused with E0094 instead of being overwritten.
                if (File.Exists(target))
                {
                    if (DmsFileCheck.IsFileInUse(new FileInfo(target)))
                    {
                        return fail(isShowMessage, MSG_IN_USE, procName, Path.GetFileName(target));
                    }
                    // Attributes are reset so that File.Copy can overwrite a read-only
                    // destination.
                    File.SetAttributes(target, FileAttributes.Normal);
                }
                File.Copy(source, target, true);
                // The saved copy is made writable even when its source was marked read-only by
                // Open.
                File.SetAttributes(target, File.GetAttributes(target) & ~FileAttributes.ReadOnly);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing source, is reported as E0061 with the
                // destination path.
                StecLogger.Info("file not saved " + target + " : " + ex.Message);
                return fail(isShowMessage, MSG_NOT_SAVED, target);
            }
        }

        /// <summary>
        /// 端末のファイルが使用中でないことを確かめる (無いファイルは可)
        /// </summary>
        private bool checkNotInUse(string path, bool isShowMessage, string procName)
        {
            // A missing file counts as not in use.
            if (File.Exists(path) && DmsFileCheck.IsFileInUse(new FileInfo(path)))
            {
                return fail(isShowMessage, MSG_IN_USE, procName, Path.GetFileName(path));
            }
            return true;
        }

        /// <summary>
        /// 保存先を名前を付けて保存のダイアログで選ばせる (取り消しは null)
        /// </summary>
        protected static string askSavePath(DmsBaseForm form, string fileName)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = fileName;
                string ext = Path.GetExtension(fileName);
                // Example: "plan.dwg" gives "*.dwg|*.dwg|*.*|*.*", a .dwg filter followed by all
                // files, while a name without an extension gets only the all-files filter.
                dialog.Filter = string.IsNullOrEmpty(ext) ? "*.*|*.*" : "*" + ext + "|*" + ext + "|*.*|*.*";
                dialog.OverwritePrompt = true;
                dialog.AddExtension = !string.IsNullOrEmpty(ext);
                // With a form the dialog is shown as modal to that form.
                DialogResult result = form != null ? dialog.ShowDialog(form) : dialog.ShowDialog();
                return result == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void setMessage(string messageId, params string[] args)
        {
            // The arguments are stored as given; params makes them an empty array when none are
            // passed.
            ResMessageId = messageId;
            ResMessageArgs = args;
        }

        /// <summary>
        /// 失敗の理由を持ち、必要ならメッセージを表示して false を返す
        /// </summary>
        protected bool fail(bool isShowMessage, string messageId, params string[] args)
        {
            // Always returns false, so callers can return its result directly as their failure
            // value.
            setMessage(messageId, args);
            if (isShowMessage)
            {
                DMSMessageBox.ShowMessage(messageId, args);
            }
            return false;
        }

        #endregion
    }
}
