/*
 * Handles the file events of the property screen: clicks, uploads and drag-and-drop on the main
 * drawing grid, and the buttons and drag-and-drop of the related-documents grid. Each handler
 * checks a precondition such as the temp folder, edit rights or the clicked column, then passes
 * the work to download, upload, check-out or delete routines. The DragEnter handlers store the
 * first existing dropped path in _dropped, which the main drop handler uploads, so enter has to
 * run before drop. The related-document button handler holds isLocking for the whole operation,
 * and the related-document DragEnter waits on that flag before accepting a drop.
 */
using DrawingManagementCommon.Config;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Exceptions;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.IO;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Option;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.IO;
using System.Windows.Forms;
using DrawingManagementCommon.Data;
using FormConst = DrawingManagementCommon.Const.FormConst;
using System.Threading.Tasks;


namespace DrawingManagement.Window
{
    /// <summary>
    /// 図面詳細設定(G0004)
    /// ファイル関連イベント処理部
    /// </summary>
    public partial class G0004_Property : DmsBaseForm
    {
        private async void Spd_FileMain_CellClick(object sender, CellClickEventArgs e)
        {
            // Context-menu handling runs on every click first; an open cell editor is then
            // committed by sending Enter, so the grid holds the current value before a button
            // acts.
            Spd_FileMain_CellClick_ContextMenu(sender, e);
            // セル編集中なら確定する
            if (Spd_FileMain.ActiveSheet.ActiveEditorInfo != null)
            {
                SendKeys.Send("{ENTER}");
            }

            if (Spd_FileMain.ActiveSheet.Cells[e.Row, e.Column].CellType is ButtonCellType)
            {

                // A button in column 3 downloads the source drawing; a button in any other column
                // previews the PDF.
                if (e.Column == 3)
                {
                    //現行シートから素図をダウンロード
                    loadRealFileMain(sender, e);
                }
                else
                {
                    loadPdfFileMain(sender, e);
                }
            }
        }

        /// <summary>
        /// 主図ファイルアップロードボタンの挙動を制御します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_UploadMain_Click(object sender, EventArgs e)
        {
            await uploadFileMain();
        }


        /// <summary>
        /// PDFをPDFをダウンロードしてブラウザ表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void loadPdfFileMain(object sender, EventArgs e)
        {
            // Without a main PDF name nothing happens; the local path prefers the client-side
            // name, e.g. an empty client name with "a.pdf" gives currentApplicationPath joined
            // with "a.pdf".
            if (string.IsNullOrWhiteSpace(this.mainPdfFileName))
            {
                return;
            }

            string saveFilePath = Path.Combine(
                this.currentApplicationPath,
                string.IsNullOrEmpty(this.mainPdfFileNameClient) ? this.mainPdfFileName : this.mainPdfFileNameClient);
            PreviewPDF(saveFilePath);
        }

        /// <summary>
        /// 素図をダウンロードします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void loadRealFileMain(object sender, EventArgs e)
        {
            await downloadRealFile();
        }


        /// <summary>
        /// 主図ドラッグ&ドロップ部の操作を制御します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spd_FileMain_DragDrop(object sender, DragEventArgs e)
        {
            // If the temp folder does not exist, the drop is logged, reported with E0012 and
            // abandoned before anything is uploaded.
            if (!Directory.Exists(DmsConfigEditor.GetTempPath()))
            {
                DmsFileLog.outErrLog(DmsConfigEditor.FILE_PATH, ConfigPrefix.DEFAULT, "テンポラリフォルダの作成に失敗しました。",
                    string.Format("path ： {0}", DmsConfigEditor.GetTempPath()));
                ShowMessage("E0012");
                return;
            }

            if (sender != null)
            {
                // セル編集中なら確定する
                if (Spd_FileMain.ActiveSheet.ActiveEditorInfo != null)
                {
                    SendKeys.Send("{ENTER}");
                }
            }

            // GetMainFileName has to succeed before uploading; _dropped is the path that
            // Spd_FileMain_DragEnter picked.
            if (!GetMainFileName())
            {
                return;
            }

            await uploadFileMain(_dropped);
        }

        private async void Spd_FileMain_DragEnter(object sender, DragEventArgs e)
        {
            // The effect starts as None and only file lists are considered; the first path that
            // exists as a file is kept, e.g. a folder followed by a file keeps the file, since
            // FileInfo.Exists is false for directories.
            e.Effect = DragDropEffects.None;
            if (!(e.Data.GetData(DataFormats.FileDrop) is Array)) return;

            for (int i = 0; i < ((Array)e.Data.GetData(DataFormats.FileDrop)).Length; i++)
            {
                FileInfo fi = new FileInfo(((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(i).ToString());

                if (fi.Exists)
                {
                    _dropped = fi.FullName;
                    break;
                }
            }

            // The drop is accepted only on an editable form or on the BGM_HENS form code.
            if (!string.IsNullOrWhiteSpace(_dropped) && (this.isEditable || FormConst.BGM_HENS.Equals(this.FormCode)))
            {
                e.Effect = DragDropEffects.All;
            }
        }
        /// <summary>
        /// 関連ドキュメントボタン押下時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spd_FileRelated_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Buttons act by column: 1 shows the PDF, 2 downloads or opens the policy link, 3
            // deletes, 4 checks out and 5 cancels a check-out; other columns do nothing.
            FpSpread view = (FpSpread)sender;
            SheetView sheet = view.ActiveSheet;
            ButtonCellType ctype = (ButtonCellType)sheet.Cells[e.Row, e.Column].CellType;

            View.Hide = false;
            Spd_FileRelated.Focus();
            try
            {
                // isLocking is cleared and View.Hide reset in finally, even on the early returns,
                // so Spd_FileRelated_DragEnter waits only while an operation is actually running.
                this.isLocking = true;

                //ファイル削除
                if (e.Column == 3)
                {
                    // Deleting needs write access and an editable form, and only a Yes to Q0014
                    // goes ahead.
                    if (this.isAccessReadOnly() || this.isEditable == false)
                    {
                        return;
                    }

                    DialogResult result = ShowMessage("Q0014");
                    if (result == DialogResult.Yes)
                    {
                        await deleteFileRelated(e.Row);
                        ShowMessage("I0012"); //削除に成功しました
                    }

                }
                else if (e.Column == 4)
                { //チェックアウト
                    if (isEditable == false)
                    {
                        return;
                    }
                    /*チェックアウト*/
                    await setFileRelated(true, e.Row);
                    ShowMessage("I0017");
                }
                else if (e.Column == 2)
                { //ダウンロード                    
                    // A button labelled "GO" opens the policy page instead of downloading: the
                    // link configured for the user's company group gets the file extension
                    // inserted at {0} and is opened through the shell, and a missing link shows
                    // E0039.
                    if (ctype.Text.Equals("GO"))
                    {
                        //ポリシー管理にjumpする
                        //プロセスを起動（ブラウザでURLを開く）
                        string url = GetLinkSetting(UserInfo.GetInstance().CompanyGroup, LinkType.POLICY);
                        if (string.IsNullOrWhiteSpace(url))
                        {
                            ShowMessage("E0039");
                            return;
                        }

                        url = string.Format(url,FileUtility.GetExtension(wkFileListRelated.Rows[e.Row][FILES.FILE_NAME.ToString()].ToString()));
                        new System.Diagnostics.Process()
                        {
                            StartInfo = new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true }
                        }.Start();

                        return;
                    }
                    /*現行ダウンロード*/
                    await down(e.Row);
                    ShowMessage("I0034");
               
                }
                else if (e.Column == 5)
                { //キャンセル
                    DialogResult result = ShowMessage("Q0020");
                    if (result == DialogResult.Yes)
                    {
                        /*チェックアウト取消し*/
                        await setFileRelated(false, e.Row);
                        ShowMessage("I0011");
                    }
                }
                else
                {
                    if (e.Column == 1)
                    {
                        //PDF表示
                        //キャッシュ利用
                        if (UserInfo.GetInstance().UseCache)
                        {
                            await down(e.Row);
                        }
                        else
                        {
                            await downTemp(e.Row);
                        }
                    }
                }
            }
            catch (ZokuseiKomokuNotRegistedException)
            {
                ShowMessage("E0057");
            }
            catch (Exception ex)
            {
                // Known drawing-state errors show their own message and reload the record list for
                // recordIdDisp; a working-terminal error also refreshes the terminal control data
                // first. Any other error goes to DmsSendException.
                if (ex is TerminalWorkingException)
                {
                    ShowMessage("E0002");
                    await getGetTblTerminalControlDataInfo();
                    //リロード
                    refreshCommitedRecordList(new System.Collections.Generic.List<string>() { recordIdDisp });
                    return;
                }
                else if (ex is DrawingIsNotExistException)
                {
                    ShowMessage("E0003");
                    refreshCommitedRecordList(new System.Collections.Generic.List<string>() { recordIdDisp });
                    return;
                }
                else if (ex is DrawingIsNotratestException)
                {
                    ShowMessage("E0045");
                    refreshCommitedRecordList(new System.Collections.Generic.List<string>() { recordIdDisp });
                    return;
                }
                else if (ex is NoDataDrawingException)
                {
                    ShowMessage("E0044");
                    refreshCommitedRecordList(new System.Collections.Generic.List<string>() { recordIdDisp });
                    return;
                }

                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                this.isLocking = false;
                View.Hide = true;
            }
        }

        /// <summary>
        /// 関連ドキュメントドラッグ中の操作を制御します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spd_FileRelated_DragEnter(object sender, DragEventArgs e)
        {
            if (!Directory.Exists(DmsConfigEditor.GetTempPath()))
            {
                DmsFileLog.outErrLog(DmsConfigEditor.FILE_PATH, ConfigPrefix.DEFAULT, "テンポラリフォルダの作成に失敗しました。",
                    string.Format("path ： {0}", DmsConfigEditor.GetTempPath()));
                ShowMessage("E0012"); //テンポラリフォルダの作成に失敗しました。
                return;
            }

            e.Effect = DragDropEffects.None;
            if (!(e.Data.GetData(DataFormats.FileDrop) is Array)) return;

            for (int i = 0; i < ((Array)e.Data.GetData(DataFormats.FileDrop)).Length; i++)
            {
                FileInfo fi = new FileInfo(((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(i).ToString());

                if (fi.Exists)
                {
                    _dropped = fi.FullName;
                    break;
                }
            }

            if (!string.IsNullOrWhiteSpace(_dropped))
            {

                // Accepting needs an editable form or the BGM_CAD form code. isLocking is checked
                // up to five times, at kaisu 0 through 4, with a 500 ms delay after each check, so
                // the wait lasts about 2.5 seconds at most. If the flag never clears, the effect
                // stays None.
                if (isEditable || this.FormCode == FormConst.BGM_CAD)
                {
                    //前回処理が完了するまで数秒かかる場合があることから対処。
                    //ドラッグがかわる用に画面をゆらすと壁面を乗り越えてしまう不具合対策を実施。
                    var flg = 0;
                    var kaisu = 0;
                    while (true)
                    {
                        if (!isLocking)
                        {
                            flg = 1;
                            break;
                        }
                        await Task.Delay(500);
                        if(kaisu == 4)
                        {
                            break;
                        }
                        kaisu = kaisu + 1;
                    }
                    if (flg == 1)
                    {
                        e.Effect = DragDropEffects.All;
                    }
                }

            }
        }


        /// <summary>
        /// 関連ドキュメントドラッグ操作を制御します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spd_FileRelated_DragDrop(object sender, DragEventArgs e)
        {
            await uploadFileRelated(e);
        }
    }
}
