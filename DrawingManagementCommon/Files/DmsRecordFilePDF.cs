/*
 * Saves the PDF of a record revision to a place the user picks, under a name built from the record
 * name. Both methods first fetch into the shared PDF cache at Hidden_PdfPath\Hidden_PdfFileName
 * through the base download and then copy that file out with copyTo, so the cached file stays
 * behind.
 */
using System.IO;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// レコード (改訂) の PDF を名前を付けて保存する (保存名はレコード名.pdf)
    /// </summary>
    public class DmsRecordFilePDF : DmsRecordFile
    {
        /// <param name="recordId">レコードID</param>
        /// <param name="kaiteiNo">改訂番号</param>
        /// <param name="name">保存するファイルの名前 (拡張子なし。空ならレコードID)</param>
        public DmsRecordFilePDF(string recordId, int kaiteiNo, string name)
        {
            RECORD_ID = recordId;
            KAITEI_NO = kaiteiNo;
            RECORD_NAME = name;
        }

        /// <summary>保存するファイル名 (レコード名.pdf)</summary>
        private string saveFileName
        {
            get
            {
                // Example: RECORD_NAME "Plan A" gives "Plan A.pdf", and "plan.PDF" is kept as it
                // is because the check ignores case; a blank name falls back to RECORD_ID.
                string name = string.IsNullOrWhiteSpace(RECORD_NAME) ? RECORD_ID : RECORD_NAME;
                name = safeName(name);
                return name.EndsWith(".pdf", System.StringComparison.OrdinalIgnoreCase) ? name : name + ".pdf";
            }
        }

        /// <summary>
        /// PDF を取得し、保存先を選ばせて保存する
        /// </summary>
        /// <param name="form">呼び出し元画面</param>
        /// <param name="isShowMessage">失敗時にメッセージを表示するか</param>
        /// <param name="isCheckSecurity">利用者の権限をサーバーで確かめるか</param>
        public void DownloadSavePdfAs(DmsBaseForm form, bool isShowMessage, bool isCheckSecurity)
        {
            string procName = DmsLanguage.GetText(LabelId.I0009);
            // The dialog opens before any request, so cancelling sends nothing; unlike the base
            // DownloadSaveAs, this method passes on the caller's isShowMessage.
            string target = askSavePath(form, saveFileName);
            if (target == null)
            {
                return;
            }
            if (!download(form, Hidden_PdfPath, Hidden_PdfFileName, true, false, isShowMessage, isCheckSecurity, procName, true))
            {
                return;
            }
            copyTo(Path.Combine(Hidden_PdfPath, Hidden_PdfFileName), target, isShowMessage, procName);
        }

        /// <summary>
        /// PDF を取得してフォルダに保存する (同じ名前のファイルは上書き)
        /// </summary>
        /// <param name="form">呼び出し元画面</param>
        /// <param name="dir">保存先フォルダ</param>
        /// <param name="isShowMessage">失敗時にメッセージを表示するか</param>
        /// <param name="isCheckSecurity">利用者の権限をサーバーで確かめるか</param>
        public bool DownloadSavePdfAt(DmsBaseForm form, string dir, bool isShowMessage, bool isCheckSecurity)
        {
            string procName = DmsLanguage.GetText(LabelId.I0009);
            if (!download(form, Hidden_PdfPath, Hidden_PdfFileName, true, false, isShowMessage, isCheckSecurity, procName, true))
            {
                return false;
            }
            // A null dir leaves only the file name, which resolves against the current directory.
            return copyTo(Path.Combine(Hidden_PdfPath, Hidden_PdfFileName), Path.Combine(dir ?? "", saveFileName), isShowMessage, procName);
        }
    }
}
