using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Stec.Common.Log;
using Stec.Common.Utility;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Print;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Window;

namespace DrawingManagement.Common
{
    public class DmsCommand
    {
        private static DmsCommand _singleInstance = new DmsCommand();

        /// <summary>
        /// Usersストアドパラメータ リスト（定数名OK）
        /// </summary> 
        protected class PRM
        {
            // GetCurrentInfo
            public const string RecordsInfo = "RecordsInfo";

            // Common
            public const string RecordIds = "RecordIds";
            public const string CheckRealFlg = "CheckRealFlg";
            public const string CheckEditFlg = "CheckEditFlg";

            // BackupRecords
            public const string HaitaKbn = "HAITA_KBN";
        }

        /// <summary>
        /// Singleton Get Method
        /// </summary>
        /// <returns></returns>
        public static DmsCommand GetInstance()
        {
            return _singleInstance;
        }

        /// <summary>
        /// Replaces the shared instance, for example with a subclass that overrides the virtual
        /// commands. Later GetInstance calls return the replacement.
        /// </summary>
        public static void SetInstance(DmsCommand cmd)
        {
            _singleInstance = cmd;
        }

        #region ファイル（フォルダ）削除

        /// <summary>
        /// 指定したフォルダを配下の要素も含めて再帰的に削除する<br/>
        /// ファイルの読み取り専用属性は解除される<br/>
        /// 削除に失敗しても中断しない
        /// </summary>
        /// <param name="path">削除するフォルダのパス</param>
        /// <param name="isDelSelf">指定したフォルダを削除するか（配下の要素のみ削除したい場合はfalse）</param>
        public void DeleteFolderRecursive(string path, bool isDelSelf = false)
        {
            try
            {
                // A blank path or a missing folder is treated as nothing to delete, not as an
                // error.
                if (string.IsNullOrWhiteSpace(path)) return;

                // DirectoryInfoオブジェクトの作成
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
                // ディレクトリが無かったら終了
                if (!di.Exists) return;

                // フォルダ配下のフォルダに対して再帰的に処理
                foreach (System.IO.DirectoryInfo dirInfo in di.GetDirectories())
                {
                    try
                    {
                        // Subfolders are always deleted along with their contents, whatever
                        // isDelSelf is; the flag only controls the top folder.
                        this.DeleteFolderRecursive(dirInfo.FullName, true);
                    }
                    catch (Exception ex)
                    {
                        // A failing subfolder is logged and skipped, so the files and remaining
                        // folders are still attempted.
                        StecLogger.Info(string.Format("Directory deletion failed：{0}", System.IO.Path.Combine(dirInfo.FullName)));
                        StecLogger.Info(ex.ToString());
                    }
                }
                foreach (System.IO.FileInfo fileInfo in di.GetFiles())
                {
                    // ファイルの属性を取得
                    string fullPath = fileInfo.FullName;
                    System.IO.FileAttributes atr = System.IO.File.GetAttributes(fullPath);
                    // ディレクトリ属性かどうか
                    bool isHidden = ((atr & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory);

                    try
                    {
                        // ファイルを読み取り専用属性を解除する
                        System.IO.File.SetAttributes(fullPath, atr & ~System.IO.FileAttributes.ReadOnly);
                        // ファイルを削除する
                        fileInfo.Delete();
                    }
                    catch (Exception ex)
                    {
                        StecLogger.Info(string.Format("File deletion failed：{0}", System.IO.Path.Combine(fileInfo.FullName)));
                        StecLogger.Info(ex.ToString());
                    }
                }

                // The folder itself is deleted last, after its contents are gone. If anything
                // could not be removed, this Delete throws; the outer catch logs it, and the
                // caller never sees an exception.
                if (isDelSelf)
                {
                    // 対象フォルダを削除する
                    di.Delete();
                }
            }
            catch (Exception ex)
            {
                StecLogger.Info(ex.ToString());
            }
        }
        #endregion

        #region 呼出元画面の取得

        /// <summary>
        /// 呼出元画面 取得
        /// </summary>
        /// <param name="frm">自画面</param>
        /// <returns></returns>
        /// <remarks>呼出元画面無し（メイン画面）の場合 null</remarks>
        public DmsBaseForm GetParentForm(DmsBaseForm frm)
        {
            if (frm == null) return null;

            // Ownerがnullの場合もあるので、OwnerFormの参照値でチェック
            return (DmsBaseForm)frm.Owner ?? frm.OwnerForm;
        }

        /// <summary>
        /// メイン画面 取得
        /// </summary>
        /// <returns>メイン画面</returns>
        public virtual DmsBaseForm GetMainForm()
        {
            // 表示中のForm情報
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                System.Windows.Forms.Form itemForm = Application.OpenForms[i];

                // Disposed instances are skipped, so a main form still listed while closing is not
                // returned.
                if (itemForm is Window.G0002_Main && !itemForm.IsDisposed)
                {
                    return (DmsBaseForm)itemForm;
                }
            }
            return null;
        }

        /// <summary>
        /// メイン画面 取得
        /// </summary>
        /// <param name="frm">起点となる画面（どんな画面でも可）</param>
        /// <returns>メイン画面</returns>
        /// <remarks>from VB「fncApGetMainFromForm（引数Formタイプ・戻りがメインFormタイプ）」</remarks>
        public virtual DmsBaseForm GetMainForm(DmsBaseForm frm)
        {
            if (frm == null) return null;
            else if (frm is Window.G0002_Main)
            {
                return frm;
            }
            else
            {
                // The search walks up the owner chain until it finds the main form. It returns
                // null once the chain ends without one.
                return GetMainForm(GetParentForm(frm));
            }
        }

        /// <summary>
        /// 【FWによる「Modalによるダイアログ判定」以外で呼び出し元のダイアログを特定するメソッド】
        /// </summary>
        /// <param name="frm">判定する画面</param>
        /// <param name="isSelf">レイヤーの最上位を判定するものとするか</param>
        /// <returns>引数に一致するダイアログ</returns>
        public DmsBaseForm GetRootDialogForm(DmsBaseForm frm, bool isSelf = true)
        {
            // 呼出元ではない場合に判定する
            if (!isSelf)
            {
                // nullチェック
                if (frm == null) return null;

                // Dialog(Modal)Show()以外での呼出は見つからぬものとする
                if (frm.Modal)
                {
                    // 一致
                    return frm;
                }
            }

            // With isSelf true, the starting form itself is skipped. The search returns the
            // nearest ancestor shown modally, or null when none exists.
            DmsBaseForm parentForm = this.GetParentForm(frm);
            return this.GetRootDialogForm(parentForm, false);
        }

        #region メイン画面判定
        /// <summary>
        /// 対象の呼出元がメイン画面か
        /// </summary>
        /// <param name="frm">判定する画面</param>
        /// <returns>メイン画面か</returns>
        public bool IsParentMain(DmsBaseForm frm)
        {
            DmsBaseForm parent = this.GetParentForm(frm);
            // Only the direct caller is checked, not the forms further up the chain.
            return parent != null && parent is Window.G0002_Main;
        }

        /// <summary>
        /// ダイアログを無限に解析して対象がメイン画面か検査するメソッド
        /// </summary>
        /// <param name="frm">判定する画面</param>
        /// <returns>メイン画面か</returns>
        public bool IsRootDialogMain(DmsBaseForm frm)
        {
            // True only when the nearest modal ancestor is the main form itself.
            DmsBaseForm root = GetRootDialogForm(frm);
            return root != null && root is Window.G0002_Main;
        }
        #endregion

        #endregion

        #region 【共通】GetCurrentInfo

        /// <summary>
        /// 選択IDをDB確定して返します
        /// </summary> 
        /// <param name="recordIds">対象レコードIDリスト</param>
        /// <param name="isDownloadRealFile">強制取得DL対象ファイル指定</param>
        /// <remarks>
        /// from VB「fncAciApGetCurrentInfo」
        /// </remarks>
        public virtual List<DmsRecordFile> GetCurrentInfo(DmsBaseForm frm, string[] recordIds, bool isDownloadRealFile = false)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                //──────────────────────────
                // （1）レコードIDリスト重複除去
                //──────────────────────────
                recordIds = DelDupOrBlank(recordIds);
                // No usable IDs gives an empty list, not null, and no request is sent. Null is
                // returned below only when the request fails or the server returns a message ID.
                // Callers that check only for null therefore carry on with an empty list.
                if (recordIds.Length == 0) return new List<DmsRecordFile>();

                //──────────────────────────
                // （2）GetCurrentRecordInfo.aspx
                //──────────────────────────
                using (var req = new DmsWebRequest(frm))
                {
                    req.WebAPI = CustomWebAPI.GetCurrentRecordInfoAPI;
                    req.ProcId = ProcDefine.IK0011;
                    req.ProcName = DmsLanguage.GetText(LabelId.IK0011);

                    req.SetParams(PRM.RecordIds, recordIds);
                    // "1" asks the service to check the real (drawing) file as well. Only the
                    // original-file paths pass true.
                    req.SetParams(PRM.CheckRealFlg, isDownloadRealFile ? "1" : "0");

                    // プロジェクト専用追加パラメータの設定
                    SetCurrentInfoCustomParam(req);

                    var async = req.DoPostAsync(true, "");
                    if (async.Result)
                    {
                        if (string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            // レコード情報
                            return req.DeserializeObject<List<DmsRecordFile>>(PRM.RecordsInfo);
                        }
                    }
                }
            }
            finally
            {
                // The cursor is reset in finally, so it is restored even when the request throws
                // or the method returns early from inside the try.
                Cursor.Current = Cursors.Default;
            }

            // This is reached when the post fails or the service replies with a message ID. The
            // caller gets null and shows nothing further here.
            return null;
        }

        public virtual void SetCurrentInfoCustomParam(DmsWebRequest req)
        {
            // プロジェクト専用追加パラメータの設定
        }

        #endregion

        #region 【共通】最上位処理系

        #region 図面参照

        /// <summary>
        /// 参照PDFファイルを開く
        /// </summary>
        /// <param name="recordIds">対象レコードIDリスト</param>
        public virtual void OpenRefFile(DmsBaseForm frm, string[] recordIds)
        {
            var list = GetCurrentInfo(frm, recordIds);
            if (list == null) return;

            OpenRefFile(frm, list);
        }

        /// <summary>
        /// 参照PDFファイルを開く
        /// </summary>
        /// <param name="list">対象RecordFile情報モデルリスト</param>
        /// <remarks>
        /// 【GetFileInfoMethod】
        /// - from VB「fncFileOpenTenpuA」
        /// </remarks>
        public virtual void OpenRefFile(DmsBaseForm frm, List<DmsRecordFile> list)
        {
            if (list == null || list.Count == 0) return;
            GetOpenErrorList(list, out List<DmsRecordFile> openList, out List<DmsRecordFile> errorList, false);

            foreach (var item in openList)
            {
                // A fresh record is built from only ID, revision and name, with a null revision
                // sent as 0. Download state and messages land on this copy, and the copy is what
                // goes into the error list.
                var f = new DmsRecordFile()
                {
                    RECORD_ID = item.RECORD_ID,
                    KAITEI_NO = item.KAITEI_NO ?? 0,
                    FILE_NAME = item.FILE_NAME,
                };

                if (f.DownloadPdf(frm, false, false, false))
                {
                    string path = f.Hidden_PdfPath + Path.DirectorySeparatorChar + f.Hidden_PdfFileName;

                    // ブラウザで開く
                    DmsRecordFile.OpenPath(path);
                }
                else
                {
                    // A message that does not allow continuing is shown once and stops the
                    // remaining files. Continuable failures are collected and summarised after the
                    // loop.
                    if (!DmsMessage.IsCanContinu(f.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(f.ResMessageId, f.ResMessageArgs);
                        break;
                    }
                    errorList.Add(f);
                }
            }

            if (errorList.Count > 0)
            {
                // The bulk summary form is used whenever more than one record was requested, even
                // if only one of them failed.
                ShowError(errorList, list.Count > 1, LabelId.IK0011);
            }
        }
        #endregion

        #region 参照ファイルを別名で保存

        /// <summary>
        /// 参照PDFファイルを別名で保存
        /// </summary>
        /// <param name="recordIds">対象レコードIDリスト</param>
        public virtual void SaveAsRefFile(DmsBaseForm frm, string[] recordIds)
        {
            var list = GetCurrentInfo(frm, recordIds);
            if (list == null || list.Count == 0) return;

            // A single record gets a save-as dialog for a file name; several records get a folder
            // dialog and are saved together.
            if (list.Count == 1) // 1つの場合は別名保存
            {
                this.SaveAsRefFile(frm, list[0]);
            }
            else　// 複数の場合は一括保存
            {
                this.SaveAtRefFile(frm, list);
            }
        }

        /// <summary>
        /// 参照PDFファイルを別名で保存
        /// </summary>
        /// <param name="file">対象RecordFile情報モデル</param>
        public virtual void SaveAsRefFile(DmsBaseForm frm, DmsRecordFile file)
        {
            if (file == null) return;

            // If the current-info lookup already attached a message to this record, it is shown
            // instead of attempting the download.
            if (!string.IsNullOrWhiteSpace(file.ResMessageId))
            {
                ShowSingleError(file, LabelId.I0009);
            }
            else
            {
                var pdf = ConvertToSaveAsRefFileType(file);
                pdf.DownloadSavePdfAs(frm, true, true);
            }
        }

        /// <summary>
        /// 参照ファイルを一括で保存
        /// </summary>
        /// <param name="list">対象RecordFile情報モデルリスト</param>
        public virtual void SaveAtRefFile(DmsBaseForm frm, List<DmsRecordFile> list)
        {
            if (list == null || list.Count == 0) return;
            GetOpenErrorList(list, out List<DmsRecordFile> openList, out List<DmsRecordFile> errorList, false);

            // If nothing is openable no dialog appears, but errors found by the split are still
            // reported below.
            if (openList.Count > 0)
            {
                var dialog = new OpenFileDialog();
                // The trailing "." combined with ValidateNames = false and CheckFileExists = false
                // lets the file dialog be used to choose a folder. Only the directory part of the
                // returned name is used.
                dialog.FileName = DmsLanguage.GetText(LabelId.I0003) + DmsLanguage.GetText(LabelId.I0008) + "."; // フォルダ名入力用の "." [IK20140101165]
                dialog.Filter = DmsLanguage.GetText(LabelId.I0003) + "|.";                                        // フォルダ名入力用の "." [IK20140101165]
                dialog.ValidateNames = false;
                dialog.CheckFileExists = false;
                dialog.CheckPathExists = true;

                using (dialog)
                {
                    var result = dialog.ShowDialog(frm);
                    if (result == DialogResult.OK)
                    {
                        // Every file is saved into this directory; the placeholder file name typed
                        // in the dialog is discarded.
                        var dir = Path.GetDirectoryName(dialog.FileName);

                        foreach (var item in openList)
                        {
                            var pdf = this.ConvertToSaveAsRefFileType(item);

                            if (!pdf.DownloadSavePdfAt(frm, dir, false, true))
                            {
                                // Continuability is judged from MessageId, while the stopping
                                // message shows ResMessageId.
                                if (DmsMessage.IsCanContinu(pdf.MessageId))
                                {
                                    errorList.Add(pdf);
                                    continue;
                                }

                                // エラーが継続不可なら中止
                                DMSMessageBox.ShowMessage(pdf.ResMessageId, pdf.ResMessageArgs);
                                break;
                            }
                        }
                    }
                }
            }

            if (errorList.Count > 0)
            {
                ShowError(errorList, list.Count > 1, LabelId.IK0016);
            }
        }
        #endregion

        #region 参照ファイル印刷

        /// <summary>
        /// 選択した参照PDFファイルを印刷
        /// </summary>
        /// <param name="recordIds">対象レコードIDリスト</param>
        public virtual void PrintRefFile(DmsBaseForm frm, string[] recordIds)
        {
            var list = GetCurrentInfo(frm, recordIds);
            if (list == null) return;

            this.PrintRefFile(frm, list);
        }

        /// <summary>
        /// 選択した参照PDFファイルを印刷
        /// </summary>
        /// <param name="list">対象RecordFile情報モデルリスト</param>
        /// <remarks>
        /// 【GetFileInfoMethod】
        /// - from VB「fncSetFileMenuPrint02」
        /// </remarks>
        public virtual void PrintRefFile(DmsBaseForm frm, List<DmsRecordFile> list)
        {
            // Unlike the other reference commands, an empty list here shows "not selected" instead
            // of returning silently.
            if (list == null || list.Count == 0)
            {
                DMSMessageBox.ShowMessage(MessageId.E0002, DmsLanguage.GetText(LabelId.IK0040));
                return;
            }

            GetOpenErrorList(list, out List<DmsRecordFile> openList, out List<DmsRecordFile> errorList, false);

            var transList = new List<DmsPrintItem>();

            foreach (var item in openList)
            {
                var f = new DmsRecordFile()
                {
                    RECORD_ID = item.RECORD_ID,
                    KAITEI_NO = item.KAITEI_NO ?? 0,
                    FILE_NAME = item.FILE_NAME,
                };

                if (f.DownloadPdf(frm, false, true, false))
                {
                    transList.Add(new DmsPrintItem()
                    {
                        RECORD_ID = f.RECORD_ID,
                        KAITEI_NO = f.KAITEI_NO,
                        FilePath = f.Hidden_PdfPath + Path.DirectorySeparatorChar + f.Hidden_PdfFileName,
                    });
                }
                else
                {
                    if (!DmsMessage.IsCanContinu(f.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(f.ResMessageId, f.ResMessageArgs);
                        break;
                    }
                    errorList.Add(f);
                }
            }

            if (errorList.Count > 0)
            {
                ShowError(errorList, list.Count > 1, LabelId.IK0015);
            }

            // Printing runs once for the whole batch after the loop, and after the error summary
            // has been shown.
            if (transList.Count > 0)
            {
                DmsPrint.PrintPdf(transList);
            }
        }
        #endregion

        #region 参照ファイル編集用ダウンロード

        /// <summary>
        /// 参照ファイル編集用ダウンロード
        /// </summary>
        /// <param name="recordIds"></param>
        public virtual bool DownloadOnlyRefFile(DmsBaseForm frm, string[] recordIds, out List<DmsRecordFile> compList, out List<DmsRecordFile> errorList)
        {
            var list = GetCurrentInfo(frm, recordIds);
            // Both out lists are null on this path, not empty; callers must check the return value
            // before using them.
            if (list == null || list.Count == 0)
            {
                compList = null;
                errorList = null;
                return false;
            }

            return this.DownloadOnlyRefFile(frm, list, out compList, out errorList);
        }

        /// <summary>
        /// 参照ファイル編集用ダウンロード
        /// </summary>
        /// <param name="list">rcFileList</param>
        /// <param name="compList">ダウンロードできたファイルリスト</param>
        /// <param name="errorList">エラーファイルリスト</param>
        /// <returns>継続・中断判定用結果値</returns>
        /// <remarks>
        /// 【GetFileInfoMethod】
        /// - from VB「fncFileOpenTenpuF」
        /// </remarks>
        public bool DownloadOnlyRefFile(DmsBaseForm frm, List<DmsRecordFile> list, out List<DmsRecordFile> compList, out List<DmsRecordFile> errorList)
        {
            compList = new List<DmsRecordFile>();

            // ダウンロード可能判定
            GetOpenErrorList(list, out List<DmsRecordFile> openList, out errorList, false);

            if (list == null || list.Count == 0) return false;

            foreach (var item in openList)
            {
                var f = new DmsRecordFile()
                {
                    RECORD_ID = item.RECORD_ID,
                    KAITEI_NO = item.KAITEI_NO ?? 0,
                    FILE_NAME = item.FILE_NAME,
                };

                if (f.DownloadPdf(frm, false, false, false))
                {
                    compList.Add(f);
                }
                else
                {
                    if (!DmsMessage.IsCanContinu(f.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(f.ResMessageId, f.ResMessageArgs);
                        // Returning false here means the batch was aborted. compList and errorList
                        // then hold only the files handled before the stop.
                        return false;
                    }
                    errorList.Add(f);
                }
            }

            // True means the loop finished. Individual files may still be in errorList.
            return true;
        }
        #endregion

        #region 原本を開く

        /// <summary>
        /// 原本を開く
        /// </summary>
        /// <param name="recordIds">対象レコードIDリスト</param>
        public virtual void OpenMainFile(DmsBaseForm frm, string[] recordIds)
        {
            var list = GetCurrentInfo(frm, recordIds, true);
            if (list == null) return;

            OpenMainFileCommon(frm, list);
        }

        /// <summary>
        /// 原本を開く（参照ファイルフォルダを開くから呼び出されることもあるので、記事要素を読み取らない）
        /// </summary>
        /// <param name="list"></param>
        /// <remarks>
        /// 【GetFileInfoMethod】
        /// - from VB「fncFileOpenTenpuFile」
        /// </remarks>
        public virtual void OpenMainFileCommon(DmsBaseForm frm, List<DmsRecordFile> list)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // リスト存在判定
                if (list == null || list.Count == 0) return;

                // fileCount is taken before the split, so the "no file" message is based on
                // records that have a FILE_ID at all, not on how many are openable.
                int fileCount = GetFileListCount(list);
                GetOpenErrorList(list, out List<DmsRecordFile> openList, out List<DmsRecordFile> errorList, isExcludeNoFile: true);

                if (openList.Count == 0)
                {
                    if (fileCount == 0)
                    {
                        // 該当ファイル無し
                        DMSMessageBox.ShowMessage(MessageId.E0086);
                    }
                    else
                    {
                        ShowError(errorList, fileCount > 1, LabelId.IK0016);
                    }
                    return;
                }

                foreach (var item in openList)
                {
                    // The hidden download path must be set before any of the existence checks or
                    // downloads below use it.
                    item.SetHiddenPath(false);

                    // 編集用でのダウンロードになるか
                    bool isCanDownloadEditFlg = false;
                    // チェックアウトがある場合
                    if (item.IsUserCheckout())
                    {
                        // この端末で既に編集中
                        bool isExistFileChkout = item.IsEditFileExists();
                        // 直近DLが空欄 or この端末でDLしてある（自分でCO）
                        bool isPrevDLMyPC       = item.IsLastDLEmpty() || item.IsLastDLLocal();

                        // If the last download was on this machine or was never recorded, no
                        // selection dialog is needed.
                        if (isPrevDLMyPC)
                        {
                            // 直近DLがこの端末
                            if (item.IsLastDLLocal())
                            {
                                // If the edited copy is already on this machine, it is opened as
                                // is. Downloading again is skipped.
                                if (isExistFileChkout)
                                {
                                    // 直接開く
                                    item.Open(false, false);
                                    continue;
                                }
                                else
                                {
                                    // 編集用ダウンロードを行なってから開く
                                    isCanDownloadEditFlg = true;
                                }
                            }
                            else
                            {
                                // 編集用ダウンロードを行なってから開く
                                isCanDownloadEditFlg = true;
                            }
                        }
                        else
                        {
                            // ここから先は「原本」「端末変更」があるフォームを開くか「参照」で直接開くか
                            var formSMF = new SelectMainFileWindow(frm, item, false);
                            // If PreCheck fails, the file is skipped silently and the loop
                            // continues with the next one.
                            if (!formSMF.PreCheck())
                            {
                                continue; // 次のファイルへ

                            }
                            formSMF.ShowDialog(frm);
                            if (formSMF.DialogResult != DialogResult.OK) 
                            { 
                                continue; // 次のファイルへ
                            }
                            else
                            {
                                if (formSMF.IsSelectLocal)
                                {
                                    // Taking over a checkout from another machine first records
                                    // this machine's name on the server. The local copy is opened
                                    // only if that update succeeds.
                                    if (formSMF.IsChangeMachine)
                                    {
                                        using (var req = new DmsWebRequest(frm))
                                        {
                                            req.WebAPI = WebAPIDefine.UpdateMachineName;
                                            req.ProcName = DmsLanguage.GetText(LabelId.IK0016);
                                            req.ProcId = ProcDefine.EK0031;

                                            req.SetParams("FILE_ID", item.FILE_ID);
                                            req.SetParams(Request.MACHINE_NAME, Environment.MachineName);

                                            //──────────────────────────
                                            // （3）UpdateMachineName.aspx呼出し
                                            //──────────────────────────
                                            var asyncc = req.DoPostAsync(false, "");
                                            // A non-continuable reply stops the whole batch. A
                                            // failed post with no message ID also stops it, with
                                            // nothing shown here.
                                            if (asyncc.Result)
                                            {
                                                if (!DmsMessage.IsCanContinu(req.ResMessageId))
                                                {
                                                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                                    break;
                                                }
                                            }
                                            else if (String.IsNullOrWhiteSpace(req.ResMessageId))
                                            {
                                                break;
                                            }

                                            if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                                            {
                                                item.ResMessageId = req.ResMessageId;
                                                // When the server supplies no arguments, a
                                                // one-element array is used, so message formatting
                                                // has a slot for the process name filled in later.
                                                item.ResMessageArgs = req.ResMessageArgs ?? new string[1];
                                                errorList.Add(item);
                                                continue;
                                            }
                                        }
                                    }
                                    item.Open(false, false);
                                    continue;
                                }
                                else
                                {
                                    // If the local copy is not chosen, an edit download happens
                                    // only when the user asked to change machine; otherwise a
                                    // reference copy is opened.
                                    isCanDownloadEditFlg = formSMF.IsChangeMachine;
                                }
                            }
                        }
                    }

                    // 編集用でのDL
                    if (isCanDownloadEditFlg)
                    {
                        if (item.DowonloadEditFile(frm, false, true))
                        {
                            try
                            {
                                // An exception while opening is shown to the user and does not
                                // stop the remaining files.
                                item.Open(false, true);
                            }
                            catch (Exception ex)
                            {
                                DMSMessageBox.ShowMessage(ex);
                            }
                        }
                        else
                        {
                            // A failed download without a message ID is neither reported nor
                            // collected.
                            if (!string.IsNullOrWhiteSpace(item.ResMessageId))
                            {
                                if (!DmsMessage.IsCanContinu(item.ResMessageId))
                                {
                                    DMSMessageBox.ShowMessage(item.ResMessageId, item.ResMessageArgs);
                                    break;
                                }
                                errorList.Add(item);
                            }
                        }
                    }
                    else
                    {
                        // 参照用のDL
                        if (item.DowonloadSaveTo(frm, false, true))
                        {
                            // A successful call can still leave no hidden file. That case is only
                            // logged, and no message is shown.
                            if (item.HiddenFileExists(true))
                            {
                                item.Open(true, false);
                            }
                            else
                            {
                                StecLogger.Info("チェックアウトユーザー かつ この端末で既に編集中の為ダウンロードに失敗しました。");
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(item.ResMessageId))
                            {
                                if (!DmsMessage.IsCanContinu(item.ResMessageId))
                                {
                                    DMSMessageBox.ShowMessage(item.ResMessageId, item.ResMessageArgs);
                                    break;
                                }
                                errorList.Add(item);
                            }
                        }
                    }
                }

                if (errorList.Count > 0)
                {
                    // The bulk form is chosen from fileCount, not from the size of the error list.
                    ShowError(errorList, fileCount > 1, LabelId.IK0016);
                }
            }
            finally
            {
                // The wait cursor is restored even on the early returns inside the try.
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion 原本を開く

        #region 図面選択した図面の編集用DL
        /// <summary>
        /// 編集用ダウンロード
        /// </summary>
        /// <param name="frm">呼出元画面オブジェクト</param>
        /// <param name="list">回覧図面一覧の図面情報追加済みrcFileList</param>
        public virtual void OpenRealFile(DmsBaseForm frm, List<DmsRecordFile> list)
        {
            // リスト存在判定
            if (list == null || list.Count == 0) return;

            int fileCount = GetFileListCount(list);
            GetOpenErrorList(list, out List<DmsRecordFile> openList, out List<DmsRecordFile> errorList, isExcludeNoFile: true);

            if (openList.Count == 0)
            {
                if (fileCount == 0)
                {
                    // 該当ファイル無し
                    DMSMessageBox.ShowMessage(MessageId.E0086);
                }
                else
                {
                    ShowError(errorList, fileCount > 1, LabelId.IK0016);
                }
                return;
            }

            // Unlike OpenMainFileCommon, this always takes the reference-download path; there is
            // no checkout handling.
            foreach (var item in openList)
            {
                item.SetHiddenPath(false);
                if (item.DowonloadSaveTo(frm, false, true))
                {
                    // ダウンロードしたファイルを編集な場合は中断する
                    if (item.HiddenFileExists(true))
                    {
                        item.Open(true, false);
                    }
                    else
                    {
                        StecLogger.Info("チェックアウトユーザー かつ この端末で既に編集中の為ダウンロードに失敗しました。");
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(item.ResMessageId))
                    {
                        if (!DmsMessage.IsCanContinu(item.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(item.ResMessageId, item.ResMessageArgs);
                            break;
                        }
                        errorList.Add(item);
                    }
                }
            }

            if (errorList.Count > 0)
            {
                ShowError(errorList, fileCount > 1, LabelId.IK0016);
            }
        }
        #endregion

        #region 図面別名で保存

        /// <summary>
        /// 参照ファイルを別名で保存
        /// </summary>
        /// <param name="recordIds">対象レコードIDリスト</param>
        public virtual void SaveAsRealFile(DmsBaseForm frm, string[] recordIds)
        {
            var list = GetCurrentInfo(frm, recordIds, true);
            if (list == null || list.Count == 0) return;

            if (list.Count == 1) // 1つの場合は別名保存
            {
                this.SaveAsRealFile(frm, list[0]);
            }
            else　// 複数の場合は一括保存
            {
                this.SaveAtRealFile(frm, list);
            }
        }

        /// <summary>
        /// 図面ファイルを別名で保存
        /// </summary>
        /// <param name="file">対象RecordFile情報モデル</param>
        public virtual void SaveAsRealFile(DmsBaseForm frm, DmsRecordFile file, bool isCheckSecurity = true)
        {
            if (file == null) return;

            // The check uses MessageId, while the message shown uses ResMessageId. The process
            // name is filled into the arguments first.
            if (!string.IsNullOrWhiteSpace(file.MessageId))
            {
                SetErrorProcName(file, LabelId.I0009);
                DMSMessageBox.ShowMessage(file.ResMessageId, file.ResMessageArgs);
            }
            else if (string.IsNullOrWhiteSpace(file.FILE_ID))
            {
                DMSMessageBox.ShowMessage(MessageId.E0086, DmsLanguage.GetText(LabelId.I0009));
            }
            else file.DownloadSaveAs(frm, isCheckSecurity);
        }

        /// <summary>
        /// 図面ファイルを一括で保存
        /// </summary>
        /// <param name="list">対象RecordFile情報モデルリスト</param>
        public virtual void SaveAtRealFile(DmsBaseForm frm, List<DmsRecordFile> list)
        {
            if (list == null || list.Count == 0) return;
            GetOpenErrorList(list, out List<DmsRecordFile> openList, out List<DmsRecordFile> errorList, isExcludeNoFile: true);

            if (openList.Count == 0)
            {
                // With exactly one error, this branch shows the generic "no file" message, not
                // that record's own error.
                if (errorList.Count > 1)
                {
                    DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.IK0016), errorList);
                }
                else
                {
                    // 該当ファイル無し
                    DMSMessageBox.ShowMessage(MessageId.E0086);
                }
            }
            else
            {
                var dialog = new OpenFileDialog();
                dialog.FileName = DmsLanguage.GetText(LabelId.I0003) + DmsLanguage.GetText(LabelId.I0008) + "."; // フォルダ名入力用の "." [IK20140101165]
                dialog.Filter = DmsLanguage.GetText(LabelId.I0003) + "|.";                                        // フォルダ名入力用の "." [IK20140101165]
                dialog.ValidateNames = false;
                dialog.CheckFileExists = false;
                dialog.CheckPathExists = true;

                using (dialog)
                {
                    var result = dialog.ShowDialog(frm);
                    if (result == DialogResult.OK)
                    {
                        var dir = Path.GetDirectoryName(dialog.FileName);

                        foreach (var item in openList)
                        {
                            try
                            {
                                item.SetHiddenPath(false);

                                if (!item.DownloadSaveAt(frm, dir, false, true))
                                {
                                    if (!string.IsNullOrWhiteSpace(item.ResMessageId))
                                    {
                                        if (DmsMessage.IsCanContinu(item.ResMessageId))
                                        {
                                            errorList.Add(item);
                                            continue;
                                        }

                                        // エラーが継続不可なら中止
                                        DMSMessageBox.ShowDialogMessage(item.ResMessageId, item.ResMessageArgs);
                                        break;
                                    }
                                }

                            }
                            catch(Exception ex)
                            {
                                // An exception for one file is shown and the loop moves on to the
                                // next file.
                                DMSMessageBox.ShowMessage(ex);
                            }

                        }

                        // The summary appears only after the folder dialog was confirmed. If the
                        // user cancels, errors collected by the split are not shown.
                        if (errorList.Count > 0)
                        {
                            DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.IK0016), errorList);
                        }
                    }
                }
            }
        }
        #endregion

        #region 一括チェックイン

        /// <summary>
        /// 一括チェックイン
        /// </summary>
        /// <param name="recordIds"></param>
        public virtual bool UploadEditedFiles(DmsBaseForm frm, string[] recordIds = null)
        {
            var upload = new DmsCheckInUpload(frm);
            var success = upload.FileUpload(recordIds, true, false);

            // When nothing was uploaded and nothing was excluded, the completion message is shown
            // whatever FileUpload returned.
            if (upload.Count == 0 && upload.ExcludedCount == 0)
            {
                DMSMessageBox.ShowMessage(MessageId.I0001, DmsLanguage.GetText(LabelId.IK0018));
            }
            else
            {
                if (success)
                {
                    // ●●●を完了しました。
                    DMSMessageBox.ShowMessage(MessageId.I0001, DmsLanguage.GetText(LabelId.IK0018));
                }
            }

            return success;
        }
        #endregion

        #region 関連図面アップロード

        /// <summary>
        /// 関連図面アップロード
        /// </summary>
        /// <param name="frm">呼出し画面</param>
        /// <param name="recordId">対象レコードID</param>
        /// <returns>成功時true 失敗時false</returns>
        /// <remarks>
        /// 【記事通知方法】メッセージ表示
        /// - ファイルボックスからなにも選択しなかった場合は、ビジネスロジック中断のみ
        /// - アップロードに失敗した場合は、各ファイル名+エラーメッセージを表示ビジネスロジック中断
        /// - アップロードに成功した場合は、「●●●を完了しました」メッセージに進む
        /// </remarks>
        public virtual bool UploadRelatedFiles(DmsBaseForm frm, string recordId)
        {
            //════════════════════
            // （1）入力検査
            //════════════════════
            if (string.IsNullOrWhiteSpace(recordId)) return false;

            //════════════════════
            // （2）システム標準のファイル選択ダイアログ呼出し
            //════════════════════
            string path = null;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // Only one file can be chosen. Cancelling ends the method with false and no
                // message.
                path = ofd.FileName;
            }

            //════════════════════
            // （3）Uploadset作成
            //════════════════════
            List<DmsFileUploadItem> uploadList = new List<DmsFileUploadItem>();

            DmsFileUploadItem uploadFile = new DmsFileUploadItem();
            uploadFile.RECORD_ID = recordId;
            // The name and extension are sent separately. For example, "plan.pdf" gives FILE_NAME
            // "plan" and DOC_KIND_KBN ".pdf", with the dot included.
            uploadFile.FILE_NAME = Path.GetFileNameWithoutExtension(path);
            uploadFile.DOC_KIND_KBN = Path.GetExtension(path);
            uploadFile.MAIN_FILE_FLG = "0"; // Webサービスを呼出し側で固定 [IK20140101157]
            uploadFile.Drag_Drop_Flag = "1";
            uploadFile.LocalPath = path;
            uploadList.Add(uploadFile);

            bool ret = false;

            //════════════════════
            // （4）FileUpload.aspx呼出し
            //════════════════════
            using (var req = new DmsWebRequest(frm))
            {
                req.ProcName = DmsLanguage.GetText(LabelId.IT0006);
                req.WebAPI = WebAPIDefine.Upload;
                req.ProcId = ProcDefine.DT0006;

                var async = req.FileuploadAsync(uploadList, true);
                if (async.Result)
                {
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        List<DmsRecordFile> errorFiles = req.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");

                        if (errorFiles.Count > 0)
                        {
                            // 「指定したファイルは●●●に失敗しました」
                            // MessageId用引数に専用文字列[IK20140101150]
                            foreach (var item in errorFiles)
                            {
                                // For per-file errors with ID E0009, the server's arguments are
                                // replaced by a fixed label before they are displayed.
                                if ("E0009".Equals(item.MessageId))
                                {
                                    item.ResMessageArgs = new string[] { DmsLanguage.GetText(LabelId.IK0049) };
                                }
                            }

                            // Any per-file error means the upload as a whole counts as failed, so
                            // ret stays false.
                            DispErrorBulkErrorNoChgSet(errorFiles, req.ProcName);
                        }
                        else
                        {
                            DMSMessageBox.ShowMessage(MessageId.I0001, req.ProcName);

                            // true:「アップロードに成功」
                            ret = true;
                        }
                    }
                }

                // エラー発生の場合、ビジネスロジック中断（falseのままreturn）
            }

            return ret;
        }
        #endregion

        #region 一括チェックイン+チェックアウト解除

        /// <summary>
        /// 一括チェックイン+チェックアウト解除
        /// </summary>
        /// <param name="recordIds">対象レコードIDリスト</param>
        /// <returns></returns>
        public virtual bool ProcCheckIn(DmsBaseForm frm, string[] recordIds, bool dispNoTargetMsg = true)
        {
            //──────────────────────────
            // （1）選択レコードのIDリストから重複を除去する
            //──────────────────────────
            recordIds = DelDupOrBlank(recordIds);
            if (recordIds.Length == 0)
            {
                if (dispNoTargetMsg)
                {
                    // 対象が選択されていません。
                    DMSMessageBox.ShowMessage(MessageId.E0002, DmsLanguage.GetText(LabelId.IK0040));
                }
                return false;
            }


            //──────────────────────────
            // （2）チェックインアップロード
            //──────────────────────────
            var upload = new DmsCheckInUpload(frm);
            // Check-in-only runs only when the upload succeeded and handled at least one record.
            // It receives only the IDs that passed, so failed uploads are never checked in.
            if (upload.FileUpload(recordIds, true, true) && upload.Count > 0)
            {
                //──────────────────────────
                // （3）チェックインを実施できなかったIDは除く
                //──────────────────────────
                return this.ProcCheckInOnly(frm, upload.PassedIds, false);
            }

            return false;
        }
        #endregion

        #region 一括チェックイン

        /// <summary>
        /// 一括チェックイン
        /// （ファイルをアップロードしない、CheckInOnly.aspx）
        /// </summary>
        /// <param name="recordIds">対象レコードIDリスト</param>
        /// <returns></returns>
        /// <remarks>
        ///【記事通知方法】画面メッセージ表示
        /// - 「●●●所は、対象外です」をまとめて、「●●●を完了しました」
        /// </remarks>
        public virtual bool ProcCheckInOnly(DmsBaseForm frm, string[] recordIds, bool dispNoTargetMsg = true)
        {
            //──────────────────────────
            // （1）選択レコードのIDリストから重複を除去する
            //──────────────────────────
            recordIds = DelDupOrBlank(recordIds);
            if (recordIds.Length == 0)
            {
                if (dispNoTargetMsg)
                {
                    // 対象が選択されていません。
                    DMSMessageBox.ShowMessage(MessageId.E0002, DmsLanguage.GetText(LabelId.IK0040));
                }
                return false;
            }

            //──────────────────────────
            // （2）CheckInOnly.aspx
            //──────────────────────────
            using (var req = new DmsWebRequest(frm))
            {
                req.WebAPI = CustomWebAPI.CheckInOnly;
                req.ProcName = DmsLanguage.GetText(LabelId.IK0012);

                req.SetParams(PRM.RecordIds, recordIds);

                var async = req.DoPostAsync(true, "");
                if (async.Result)
                {
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // 対象外になっているレコードの情報リスト
                        var errorRecords = req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");

                        // If any record was excluded, only the exclusion summary is shown and
                        // false is returned, even if other records were checked in.
                        if (errorRecords.Count > 0)
                        {
                            DMSMessageBox.ShowProccessErrorBulk(req.ProcName, errorRecords);
                        }
                        else
                        {
                            // チェックインできたレコード情報リスト
                            var checkinRecords = req.DeserializeObject<List<DmsRecordFile>>("CheckinRecords");

                            // An empty check-in list with no errors also returns false, with no
                            // message.
                            if (checkinRecords.Count > 0)
                            {
                                DMSMessageBox.ShowMessage(MessageId.I0001, req.ProcName);
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        #endregion

        #region 一括チェックアウト解除
        
        /// <summary>
        /// 一括チェックアウト解除（メソッド切り出し）
        /// </summary>
        /// <param name="recordIds">対象レコードIDリスト</param>
        public virtual bool ProcCheckout(DmsBaseForm frm, string[] recordIds, bool dispNoTargetMsg = true)
        {
            // 選択レコードのIDリスト
            recordIds = DelDupOrBlank(recordIds);
            if (recordIds.Length == 0)
            {
                if (dispNoTargetMsg)
                {
                    // 対象が選択されていません。
                    DMSMessageBox.ShowMessage(MessageId.E0002, DmsLanguage.GetText(LabelId.IK0040));
                }
                return false;
            }

            // チェックアウト解除フォームへ処理委譲
            this.OpenCheckoutForm(frm, recordIds);

            return true;
        }

        /// <summary>
        /// チェックアウト解除フォームを開く処理
        /// </summary>
        public virtual void OpenCheckoutForm(DmsBaseForm frm, string[] recordIds)
        {
            // The form is shown modally and disposed once it closes.
            using (var co = new DrawingManagement.Popup.G0017_CheckCountUp(recordIds))
            {
                co.ShowDialog(frm);
            }
        }


        /// <summary>
        /// 一括チェックアウト解除
        /// </summary>
        /// <param name="recordIds">対象レコードIDリスト</param>
        public virtual bool ProcCheckoutCancel(DmsBaseForm frm, string[] recordIds, bool isDispMsg = true)
        {
            // 選択レコードのIDリスト
            recordIds = DelDupOrBlank(recordIds);
            if (recordIds.Length == 0)
            {
                if (isDispMsg)
                {
                    // 対象が選択されていません。
                    DMSMessageBox.ShowMessage(MessageId.E0002, DmsLanguage.GetText(LabelId.IK0040));
                }
                return false;
            }

            //════════════════════
            // CheckoutCancel.aspx
            //════════════════════
            using (var req = new DmsWebRequest(frm))
            {
                req.WebAPI = CustomWebAPI.CheckoutCancel;
                req.ProcName = DmsLanguage.GetText(LabelId.IK0013);

                req.SetParams(PRM.RecordIds, recordIds.ToArray());

                var async = req.DoPostAsync(true, "");
                if (async.Result)
                {
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        var list = req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
                        // Per-record errors are always shown; isDispMsg only suppresses the "not
                        // selected" and completion messages.
                        if (list.Count > 0)
                        {
                            DMSMessageBox.ShowProccessErrorBulk(req.ProcName, list);
                        }
                        else
                        {
                            if (isDispMsg)
                            {
                                DMSMessageBox.ShowMessage(MessageId.I0001, req.ProcName);
                            }
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        #endregion

        #endregion

        #region 属性値編集前のバックアップ

        /// <summary>
        /// Web API：レコードの現在の内容を控える
        /// </summary>
        private const string BackupRecordsWebAPI = "BackupRecords";

        /// <summary>
        /// 属性値の編集前に、レコードの現在の内容をサーバーに控える（編集取消時の戻し用）
        /// </summary>
        /// <param name="frm">呼び出し元画面</param>
        /// <param name="recordIds">対象レコードIDリスト</param>
        /// <param name="kind">編集で取得している排他の種類</param>
        /// <param name="procName">処理名</param>
        public virtual RecordsResult BackupRecords(DmsBaseForm frm, List<string> recordIds, DrawingManagementCommon.Lock.HAITA kind, string procName)
        {
            recordIds = DelDupOrBlank(recordIds);
            var result = new RecordsResult(recordIds);
            if (recordIds.Count == 0) return result;

            using (var req = new DmsWebRequest(frm))
            {
                req.WebAPI = BackupRecordsWebAPI;
                req.ProcName = procName;
                req.SetParams(PRM.RecordIds, recordIds.ToArray());
                req.SetParams(PRM.HaitaKbn, kind.ToString());

                var async = req.DoPostAsync(true, "");
                if (async.Result && string.IsNullOrWhiteSpace(req.ResMessageId))
                {
                    result.SetErrors(req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords"));
                }
                else
                {
                    // 全件失敗（理由はサーバーのメッセージ）
                    result.SetFailed(req.ResMessageId, req.ResMessageArgs);
                }
            }
            return result;
        }

        /// <summary>
        /// レコード単位の処理結果
        /// </summary>
        public class RecordsResult
        {
            private readonly List<string> recordIds;
            private readonly List<DmsRecordFile> errors = new List<DmsRecordFile>();
            private bool isDone;

            public RecordsResult(List<string> recordIds)
            {
                this.recordIds = recordIds;
            }

            /// <summary>
            /// レコードの処理が成功したか
            /// </summary>
            public bool CheckResult(string recordId)
            {
                return isDone && recordIds.Contains(recordId) && !errors.Any(f => f.RECORD_ID == recordId);
            }

            /// <summary>
            /// 処理できなかったレコード
            /// </summary>
            public List<DmsRecordFile> GetErrors()
            {
                return errors;
            }

            /// <summary>
            /// 処理済み（失敗したレコードのみ errorList）
            /// </summary>
            public void SetErrors(List<DmsRecordFile> errorList)
            {
                isDone = true;
                errors.Clear();
                if (errorList != null) errors.AddRange(errorList);
            }

            /// <summary>
            /// 全件失敗
            /// </summary>
            public void SetFailed(string messageId, string[] messageArgs)
            {
                isDone = false;
                errors.Clear();
                foreach (var id in recordIds)
                {
                    errors.Add(new DmsRecordFile { RECORD_ID = id, ResMessageId = messageId ?? "", ResMessageArgs = messageArgs ?? new string[0] });
                }
            }
        }

        #endregion

        #region 形式変換
        /// <summary>
        /// 参照ファイルを別名で保存の形式変換（ValueObjectの相互互換性が無いので）
        /// </summary>
        public virtual DmsRecordFilePDF ConvertToSaveAsRefFileType(DmsRecordFile src)
        {
            if (src == null) return null;

            // When the record has no name, the file name is used for the saved PDF. A null
            // revision becomes 0.
            var name = string.IsNullOrWhiteSpace(src.RECORD_NAME) ? src.FILE_NAME : src.RECORD_NAME;
            var dst = new DmsRecordFilePDF(src.RECORD_ID, src.KAITEI_NO ?? 0, name);

            return dst;
        }

        #endregion

        #region アクセスレベル判定系

        /// <summary>
        /// メイン画面アクセスレベルでのチェックイン権限有無判定
        /// </summary>
        public virtual bool HasMainCheckinAuth()
        {
            return UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MainFormId, DmsCommonConstValue.SECURITY.UPDATE);
        }

        /// <summary>
        /// チェックイン権限有無判定（重要度が``強い``判定）
        /// 権限制限対象の画面毎に判定を使い分ける
        /// </summary>
        public virtual bool HasCheckInAuth(DmsBaseForm frm)
        {
            // Main-form update rights are required first. Other forms also need update rights on
            // their own screen ID.
            if (!HasMainCheckinAuth()) return false;
            else if (frm is Window.G0002_Main)
            {
                // メイン画面専用
                return true;
            }
            else
            {
                // メイン画面以外
                return UserInfo.GetInstance().checkAccessLevelOver(frm.GamenId, DmsCommonConstValue.SECURITY.UPDATE);
            }
        }
        /// <summary>
        /// 再版権限判定
        /// </summary>
        public virtual bool HasSaibanAuth(DmsBaseForm frm)
        {
            // Reissue also needs check-in rights. Which edit screen's rights are checked depends
            // on the reissue option.
            if (!HasCheckInAuth(frm)) return false;
            else if (OptionSettings.IsSaiban())
            {
                // 再版編集権限
                return UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.KeeiEditFormID, DmsCommonConstValue.SECURITY.UPDATE);
            }
            else
            {
                // 図面編集権限
                return UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.DwgEditFormId, DmsCommonConstValue.SECURITY.UPDATE);
            }
        }
        #endregion

        #region 汎用コレクション関連コードの整理
        /// <summary>
        /// 配列の重複と空欄を除去して返す
        /// </summary>
        /// <param name="src">変換元配列</param>
        /// <returns>変換結果配列</returns>
        public static string[] DelDupOrBlank(string[] src)
        {
            // Blank and whitespace-only IDs are dropped here, so an input of only blanks ends up
            // with Length 0. Every caller treats that as "nothing selected".
            return RemoveDuplication(src, false, true);
        }

        /// <summary>
        /// 配列の重複とnullを除去して返す
        /// </summary>
        /// <param name="src">変換元配列</param>
        /// <returns>変換結果配列</returns>
        public static string[] DelDupOrEmpty(string[] src)
        {
            return RemoveDuplication(src, true, false);
        }

        /// <summary>
        /// リストの重複と空欄を除去して返す
        /// </summary>
        /// <param name="src">変換元リスト</param>
        /// <returns>変換結果リスト</returns>
        public static List<string> DelDupOrBlank(List<string> src)
        {
            return RemoveDuplication(src, false, true);
        }

        /// <summary>
        /// リストの重複とnullを除去して返す
        /// </summary>
        /// <param name="src">変換元リスト</param>
        /// <returns>変換結果リスト</returns>
        public static List<string> DelDupOrEmpty(List<string> src)
        {
            return RemoveDuplication(src, true, false);
        }

        /// <summary>
        /// 配列の重複を除去したものを返すメソッド
        /// </summary>
        /// <param name="src">変換対象配列</param>
        /// <param name="isDelEmpty">null除去フラグ</param>
        /// <param name="isDelBlank">空白除去フラグ</param>
        /// <returns></returns>
        public static string[] RemoveDuplication(string[] src, bool isDelEmpty = false, bool isDelBlank = false)
        {
            // A null source gives an empty array, so callers can test Length without a null check.
            if (src == null) return new string[0];

            HashSet<string> set = new HashSet<string>();
            List<string> valid = new List<string>();
            foreach (var item in src)
            {
                if (isDelEmpty)
                {
                    if (string.IsNullOrEmpty(item)) continue;
                }

                // IsNullOrWhiteSpace also covers null and "", so isDelBlank alone removes
                // everything isDelEmpty would.
                if (isDelBlank)
                {
                    if (string.IsNullOrWhiteSpace(item)) continue;
                }

                // HashSet.Add returns false for a repeat, so only the first occurrence is kept and
                // the original order is preserved. The comparison is ordinal and case-sensitive,
                // so "a" and "A" both survive. If neither flag is set, one null entry may pass
                // through.
                if (set.Add(item))
                {
                    valid.Add(item);
                }
            }

            return valid.ToArray();
        }
        /// <summary>
        /// リストの重複を除去したものを返すメソッド
        /// </summary>
        /// <param name="src">変換対象リスト</param>
        /// <param name="isDelEmpty">null除去フラグ</param>
        /// <param name="isDelBlank">空白除去フラグ</param>
        /// <returns></returns>
        public static List<string> RemoveDuplication(List<string> src, bool isDelEmpty = false, bool isDelBlank = false)
        {
            if (src == null) return new List<string>();

            // This goes through the array overload so both collection forms follow identical
            // filtering and ordering rules.
            return RemoveDuplication(src.ToArray(), isDelEmpty, isDelBlank).ToList();
        }
        #endregion

        #region 参照・開く、一括メッセージ系共通
        #region RecordFileListに特定の文で関する情報を挿入する
        /// <summary>
        /// リストを指定した条件にしたがって分ける
        /// </summary>
        /// <param name="src">元リスト</param>
        /// <param name="openList">開けるリスト</param>
        /// <param name="errorList">エラーリスト</param>
        /// <param name="isExcludeNoFile">図面ファイルID空欄を開けるほうに入れない</param>
        public static void GetOpenErrorList(List<DmsRecordFile> src, out List<DmsRecordFile> openList, out List<DmsRecordFile> errorList, bool isExcludeNoFile)
        {
            openList = new List<DmsRecordFile>();
            errorList = new List<DmsRecordFile>();

            // A null source still leaves both out lists as empty, non-null lists, so callers can
            // read Count without a null check.
            if (src == null) return;

            // Each item goes to exactly one list, chosen by whether MessageId is blank. With
            // isExcludeNoFile, items with a blank FILE_ID go to neither list, so they are neither
            // opened nor reported as errors.
            foreach (var file in src)
            {
                if (isExcludeNoFile)
                {
                    if (string.IsNullOrWhiteSpace(file.FILE_ID))
                    {
                        continue;
                    }
                }

                var lst = string.IsNullOrWhiteSpace(file.MessageId) ? openList : errorList;
                lst.Add(file);
            }
        }

        /// <summary>
        /// 図面ファイルIDが入っているRecordFileをカウントする
        /// </summary>
        /// <param name="src">元リスト</param>
        /// <returns></returns>
        public static int GetFileListCount(List<DmsRecordFile> src)
        {
            if (src == null) return 0;
            // Only entries with a non-blank FILE_ID count. Callers compare this with the open list
            // to tell "no file at all" apart from "files exist but all failed".
            return src.Where(s=> !string.IsNullOrWhiteSpace(s.FILE_ID)).Count();
        }
        #endregion

        #region メッセージ表示
        /// <summary>
        /// エラーリストの各メッセージをまとめて一つのメッセージで表示する
        /// </summary>
        /// <param name="errorlist">エラーファイルリスト</param>
        /// <param name="procName">処理名</param>
        public static void DispErrorBulkErrorNoChgSet(List<DmsRecordFile> errorlist, string procName)
        {
            StringBuilder FileErrorMsg = new StringBuilder();
            // A new StringBuilder is never null, so this return is never taken. An empty errorlist
            // shows nothing.
            if (FileErrorMsg == null)
            {
                return;
            }
            if (errorlist.Count > 0)
            {
                foreach (DmsRecordFile item in errorlist)
                {
                    //========================
                    //  ファイル名の取得
                    //========================
                    string paramName = "";
                    if (!string.IsNullOrWhiteSpace(item.RECORD_NAME))
                    {
                        paramName = item.RECORD_NAME;
                    }
                    else
                    {
                        paramName = item.FILE_NAME;
                    }

                    //========================
                    //  メッセージ引数補正
                    //========================
                    var args = item.ResMessageArgs;
                    // Critical message IDs keep their arguments as they are. Every other message
                    // gets the process name when its first argument is blank or missing.
                    if (args != null && args.Length > 0)
                    {
                        // 特大エラーIDはメッセージテェックしない [FWG IK2013087005]
                        if (!DmsMessage.IsCritical(item.MessageId))
                        {
                            //────────────
                            // MessageUtility.GetMessageWithIdで引数が入ってないときの対応
                            //────────────
                            if (string.IsNullOrWhiteSpace(args[0]))
                            {
                                // This writes into the record's own argument array, so the
                                // filled-in process name stays on the record after display.
                                args[0] = procName;
                            }
                        }
                    }
                    else
                    {
                        args = new string[] { procName };
                    }
                    // Each line is formatted as the message followed by " (name)" and a newline.
                    // All lines are shown together in one E0003 dialog.
                    FileErrorMsg.Append(DmsMessage.GetMessageWithId(item.MessageId, args) + string.Format(" ({0})\n", paramName));
                }

                //メッセージの表示
                DMSMessageBox.ShowMessage(MessageId.E0003, procName, FileErrorMsg.ToString());
            }
        }

        /// <summary>
        /// 振る舞いエラー（通信は成功したけど参照資料側が出したメッセージ）に対して
        /// メッセージIDからにじみ出たメッセージ引数に処理名が無い場合
        /// MessageIDに処理名を追加する
        /// </summary>
        /// <param name="file">対象ファイルモデル</param>
        /// <param name="label">処理名メッセージID</param>
        public static void SetErrorProcName(DmsRecordFile file, LabelId label)
        {
            SetErrorProcName(file, DmsLanguage.GetText(label));
        }


        /// <summary>
        /// 振る舞いエラー（通信は成功したけど参照資料側が出したメッセージ）に対して
        /// メッセージIDからにじみ出たメッセージ引数に処理名が無い場合
        /// MessageIDに処理名を追加する
        /// </summary>
        /// <param name="file">対象ファイルモデル</param>
        /// <param name="procName">処理名</param>
        public static void SetErrorProcName(DmsRecordFile file, string procName)
        {
            if (file == null) return;

            // Arguments that are missing or empty get a new array holding the process name. Only a
            // blank first argument is overwritten in place; anything else is left alone.
            if (file.ResMessageArgs == null || file.ResMessageArgs.Length == 0)
            {
                file.ResMessageArgs = new string[] { procName };
            }
            else if (string.IsNullOrWhiteSpace(file.ResMessageArgs[0]))
            {
                file.ResMessageArgs[0] = procName;
            }
        }

        /// <summary>
        /// 一律で処理・・・・と表示され、エラーが起こるか始めから表示されていない場合のエラー表示（エラーはひとつ想定）
        /// </summary>
        /// <param name="target">対象単一次ファイル</param>
        /// <param name="label">処理名メッセージID</param>
        public static void ShowSingleError(DmsRecordFile target, LabelId label)
        {
            ShowSingleError(target, DmsLanguage.GetText(label));
        }

        /// <summary>
        /// 一律で処理・・・・と表示され、エラーが起こるか始めから表示されていない場合のエラー表示（エラーはひとつ想定）
        /// </summary>
        /// <param name="target">対象単一次ファイル</param>
        /// <param name="procName">処理名</param>
        public static void ShowSingleError(DmsRecordFile target, string procName)
        {
            ShowError(new List<DmsRecordFile>() { target }, false, procName);
        }




        /// <summary>
        /// 一律で処理・・・・と表示され、エラーが起こったときのエラー表示
        /// </summary>
        /// <param name="errorList">対象エラーレコードファイルリスト</param>
        /// <param name="isMulti">一括モードで表示するかフラグ</param>
        /// <param name="label">処理名メッセージID</param>
        public static void ShowError(List<DmsRecordFile> errorList, bool isMulti, LabelId label)
        {
            ShowError(errorList, isMulti, DmsLanguage.GetText(label));
        }

        /// <summary>
        /// 一律で処理・・・・と表示され、エラーが起こったときのエラー表示
        /// </summary>
        /// <param name="errorList">対象エラーレコードファイルリスト</param>
        /// <param name="isMulti">一括モードで表示するかフラグ</param>
        /// <param name="procName">処理名</param>
        public static void ShowError(List<DmsRecordFile> errorList, bool isMulti, string procName)
        {
            if (isMulti)
            {
                DMSMessageBox.ShowProccessErrorBulk(procName, errorList);
            }
            else
            {
                // The single-message form uses only the first entry, so the list must contain at
                // least one item when isMulti is false.
                var f = errorList[0];
                SetErrorProcName(f, procName);
                DMSMessageBox.ShowMessage(f.MessageId, f.ResMessageArgs);
            }
        }
        #endregion
        #endregion

        #region メッセージ関連

        /// <summary>
        /// リストから特大ではない異常を抽出して一つのメッセージを構成し処理のメッセージで表示する。
        /// </summary>
        /// <param name="dispList">表示するリスト</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="procName">処理名</param>
        /// <param name="meisaiProcName">明細行の処理名</param>
        public static void ShowBulkMessageWithMultiReason(List<DmsRecordFile> dispList, string messageId, string procName, string meisaiProcName = null)
        {
            if (meisaiProcName == null)
            {
                // Per-line messages fall back to the main process name, or to an empty string when
                // both are null.
                meisaiProcName = procName ?? string.Empty;
            }

            StringBuilder msg = new StringBuilder();

            foreach (var item in dispList)
            {
                //========================
                //  ファイル名の取得
                //========================
                string paramName = "";
                if (!string.IsNullOrWhiteSpace(item.RECORD_NAME))
                {
                    paramName = item.RECORD_NAME;
                }
                else
                {
                    paramName = item.FILE_NAME;
                }

                //========================
                //  メッセージ引数補正
                //========================
                var args = item.ResMessageArgs;
                if (args != null && args.Length > 0)
                {
                    // 特大エラーIDはメッセージテェックしない [FWG IK2013087005]
                    if (!DmsMessage.IsCritical(item.MessageId))
                    {
                        //────────────
                        // MessageUtility.GetMessageWithIdで引数が入ってないときの対応
                        //────────────
                        if (string.IsNullOrWhiteSpace(args[0]))
                        {
                            // As above, the per-line process name is written into the record's own
                            // argument array.
                            args[0] = meisaiProcName;
                        }
                    }
                }
                else
                {
                    args = new string[] { meisaiProcName };
                }

                //========================
                //  メッセージ生成
                //========================
                msg.Append(DmsMessage.GetMessageWithId(item.MessageId, args) + string.Format(" ({0})\n", paramName));
            }

            //========================
            //  メッセージ表示
            //========================
            string[] args2 = procName == null ? new string[] { "\n" + msg.ToString() } : new string[] { procName, "\n" + msg.ToString() };

            DMSMessageBox.ShowMessage(messageId, args2);
        }

        /// <summary>
        /// ファイルリストからファイル名を取得し、メッセージを組み立てて表示する。
        /// 出力メッセージは一つ。
        /// </summary>
        /// <param name="list">引数にとるリスト</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="procName">処理名</param>
        /// <param name="rowDispCount">1行ごとに表示する数</param>
        public static void ShowSingleMessageWithBulkList(List<DmsRecordFile> list, string messageId, string procName, int rowDispCount = 1)
        {
            var msg = CreateBulkNameList(list, messageId, procName, rowDispCount);
            DMSMessageBox.ShowMessage(msg.MessageId, msg.ResMessageArgs);
        }

        /// <summary>
        /// ファイルリストからファイル名を取得し、メッセージを組み立てたファイル情報を戻す。
        /// </summary>
        /// <param name="list">引数にとるリスト</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="procName">処理名</param>
        /// <param name="rowDispCount">1行ごとに表示する数</param>
        public static DmsRecordFile CreateBulkNameList(List<DmsRecordFile> list, string messageId, string procName, int rowDispCount = 1)
        {
            //  行毎数調整
            if (rowDispCount < 1) rowDispCount = 1;

            StringBuilder add = new StringBuilder();
            int i = 0;
            foreach (var item in list)
            {
                // A separator goes before every name except the first. A newline comes after every
                // rowDispCount names, and ", " goes between the others. For example, five names
                // with rowDispCount 3 give "a, b, c\nd, e". Values below 1 are raised to 1 above,
                // so the modulo never divides by zero.
                if (i > 0) add.Append(i % rowDispCount == 0 ? "\n" : ", ");

                add.Append(GetRecordDispName(item));

                i++;
            }
            // When procName is null the name list is the only message argument; otherwise it is
            // the second, after the process name.
            string[] argsAfter = procName == null ? new string[] { add.ToString() } : new string[] { procName, add.ToString() };

            return new DmsRecordFile() { MessageId = messageId, ResMessageArgs = argsAfter };
        }

        /// <summary>
        /// 指定したレコードファイル情報から画面での表示名を出す
        /// / RECORD_NAMEとFILE_NAMEどちらかのフィールドがnullorEmpty
        /// </summary>
        /// <param name="file">取得するファイル情報</param>
        /// <returns></returns>
        public static string GetRecordDispName(DmsRecordFile file)
        {
            if (file == null) return string.Empty;

            // The display name falls back from RECORD_NAME to FILE_NAME to RECORD_ID, skipping
            // blank values, so a record without names still shows its ID.
            return !string.IsNullOrWhiteSpace(file.RECORD_NAME) ? file.RECORD_NAME
                : !string.IsNullOrWhiteSpace(file.FILE_NAME) ? file.FILE_NAME
                : file.RECORD_ID;
        }

        #endregion
        #region 仕様不明なパスへの対処コード

        /// <summary>
        /// IDを受け取って参照ファイルの階層フォルダを取得する
        /// </summary>
        /// <param name="aRecordID">レコードID</param>
        /// <returns>階層フォルダ名</returns>
        public virtual string GetDirectoryByRecordId(string aRecordID)
        {
            return this.GetHierachyFolder(aRecordID);
        }

        /// <summary>
        /// IDを受け取って図面ファイルの階層フォルダを取得する
        /// </summary>
        /// <param name="aFileID">ファイルID</param>
        /// <returns>階層フォルダ名</returns>
        public virtual string GetDirectoryByFileId(string aFileID)
        {
            return this.GetHierachyFolder(aFileID, false);
        }

        /// <summary>
        /// ファイルパス階層フォルダ取得（参照・図面で割り算の値が違う）
        /// </summary>
        /// <param name="argId">IDフォルダ名取得に使用する数値文字列</param>
        /// <param name="isRefFile">参照or図面判定</param>
        public virtual string GetHierachyFolder(string argId, bool isRefFile = true)
        {
            // The ID is expected to carry two leading characters before its number. Those two
            // characters are stripped and the rest is read as a long, and the quotient becomes the
            // folder name. For example, "AB12345" gives 12345, which yields "123" for a reference
            // file (divisor 100) or "12" for a drawing file (divisor 1000). Text that does not
            // parse becomes 0 and so folder "0". A one-character ID makes Substring throw; the
            // catch below logs it and returns null, the same result as a blank ID.
            if (string.IsNullOrWhiteSpace(argId)) return null;

            try
            {
                // 受け取った文字列の先頭二文字を除去しLong値で扱う
                var strNo = (argId.Length > 0) ? argId.Substring(2) : argId;
                var lngNo = ConvertUtility.ToLong(strNo, 0L);

                // 除数
                int divisor = isRefFile ? 100 : 1000;

                // 余り・商
                var remainder = lngNo % divisor;

                // 余りを切り捨てる
                var ret = (lngNo - remainder) / divisor;

                return ret.ToString();
            }
            catch (Exception ex)
            {
                // Any failure in deriving the folder is logged at Fatal level and reported to the
                // caller as null, never as an exception.
                StecLogger.Fatal(ex);

                return null;
            }
        }
        #endregion
        #region Form操作

        /// <summary>
        /// 対象フォームをアクティブにする
        /// </summary>
        /// <param name="frm">対象フォーム</param>
        public static void ActivateForm(DmsBaseForm frm)
        {
            // A minimized form is restored first, so that it comes back to its normal size before
            // being activated.
            if (frm.WindowState == FormWindowState.Minimized)
            {
                ShowWindow(frm.Handle, SW_RESTORE);
            }
            frm.Activate();
        }

        /// <summary>
        /// SW_RESTORE for the user32 ShowWindow call, which restores a minimized window to its
        /// previous size and position.
        /// </summary>
        private const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        #endregion
    }
}
