/*
 * Drives the property window's preview paging, builds the attribute-group tab pages and their
 * spreadsheets, fills the main and related file lists, and sets which buttons are shown and
 * enabled. The preview is a TIFF, whose frames are read with System.Drawing, or a PDF, whose pages
 * are drawn by PDFiumApi unless the Adobe control option is on. The field tiffCurPage holds the
 * zero-based preview page. showPreviewPage and Txt_JampPage_Leave change it, and
 * setPreviewButtonControl reads it to set the paging buttons and the jump box. Attribute tabs are
 * inserted before the "Page_File" tab, and createZokuseiTabSheet finds a tab by the name "Page_" +
 * id, so the tab must already be in Tab_Property when a sheet is placed in it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Option;
using Velmeren.Common.Log;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagement.Window
{
	public partial class G0004_Property : DmsBaseForm
    {
        /// <summary>
        /// TIFFのプレビュー表示ページの表示処理
        /// </summary>
        /// <param name="isNext">次ページに進むか(True：次ページ、False：前ページ)</param>
        private void showPreviewPage(bool isNext)
        {

            // maxPage stays 0 for an Adobe-shown PDF or any other extension, and
            // setPreviewButtonControl then hides the paging and jump controls and turns off zoom.
            int maxPage = 0;
            if (".tif".Equals(Path.GetExtension(pdfPath).ToLower()))
            {
                // This image is opened only to count its frames and is disposed by the using
                // block; the picture shown on screen is the separate Pic_Thumbnail.Image.
                using (Image tiffImage = Image.FromFile(pdfPath))
                {
                    // In a multi-page TIFF, each frame along the Page dimension is one page.
                    maxPage = tiffImage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                }
            }
            else if (".pdf".Equals(Path.GetExtension(pdfPath).ToLower()) && !OptionSettings.IsUserAdobeControl())
            {
                maxPage=PDFiumApi.GetMaxPage(pdfPath);
            }
            else
            {
                //Adobeの場合は何もしない
                //maxPageは0になる
            }

            // The page index stays within 0 to maxPage - 1. For example, with maxPage 3 and
            // tiffCurPage 2, a step forward leaves it at 2, and a step back from 0 leaves it at 0.
            if (isNext)
            {
                if (tiffCurPage < (maxPage - 1))
                {
                    tiffCurPage++;
                }
            }
            else
            {
                if (tiffCurPage > 0)
                {
                    tiffCurPage--;
                }
            }

            // A TIFF keeps the image already in Pic_Thumbnail and switches its active frame in
            // place, so nothing is read from the file again.
            if (".tif".Equals(Path.GetExtension(pdfPath).ToLower()))
            {
                //tif処理
                Pic_Thumbnail.Image.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, tiffCurPage);
            }
            else if(".pdf".Equals(Path.GetExtension(pdfPath).ToLower()) && !OptionSettings.IsUserAdobeControl())
            {
                //pdfium処理
                if(Pic_Thumbnail.Image != null)
                {
                    // The control's ErrorImage is left alone because disposing it would leave the
                    // error placeholder unusable for later failures.
                    if (!Pic_Thumbnail.Image.Equals(Pic_Thumbnail.ErrorImage))
                    {
                        // The old page bitmap is disposed before it is replaced, so each PDF page
                        // render frees the previous one.
                        Pic_Thumbnail.Image.Dispose();
                        Pic_Thumbnail.Image = null;
                    }
                }
                // PDFium draws one page per call, using the zero-based index that was just
                // clamped.
                var imageData = PDFiumApi.GetPDFPageImage(pdfPath, tiffCurPage);
                Pic_Thumbnail.Image = imageData;
            }
            else
            {
                //Adobe処理（何もしない）
            }


            //プレビューイメージ更新
            Pic_Thumbnail.Refresh();

            //ボタン制御

            setPreviewButtonControl(maxPage);

        }
        /// <summary>
        /// プレビュー画像のページ数による、ページボタン表示制御
        /// </summary>
        /// <param name="maxPage">最大ページ</param>
        protected virtual void setPreviewButtonControl(int maxPage)
        {
            // Both paging buttons are shown only when the preview is visible and has more than one
            // page; the chained assignment gives both buttons the same value.
            Btn_BeforePrevPage.Visible = Btn_NextPrevPage.Visible = Pic_Thumbnail.Visible && maxPage > 1;
            // Next is enabled only before the last page. With maxPage 4, tiffCurPage 3 disables it
            // and tiffCurPage 2 enables it.
            Btn_NextPrevPage.Enabled = Btn_NextPrevPage.Visible && tiffCurPage < maxPage - 1;
            Btn_BeforePrevPage.Enabled = Btn_BeforePrevPage.Visible && tiffCurPage > 0;
            //ジャンプ処理のコントロール画面表示
            bool isVisible = !string.IsNullOrWhiteSpace(pdfPath) && ".pdf".Equals(Path.GetExtension(pdfPath).ToLower()) && !OptionSettings.IsUserAdobeControl() && Pic_Thumbnail.Visible && maxPage > 1;
            // The jump panel, label and textbox appear only for PDFium-drawn PDFs with more than
            // one page, so a TIFF never shows them; Txt_JampPage_Leave also handles PDF only.
            Pnl_Jamp.Visible = isVisible;
            Lbl_PDFMaxPage.Visible = isVisible;
            Txt_JampPage.Visible = isVisible;
            Pnl_Jamp.Enabled = isVisible;
            Lbl_PDFMaxPage.Enabled = isVisible;
            Txt_JampPage.Enabled = isVisible;
            // The box shows the one-based page and is rewritten on every call, so text left behind
            // after a jump is replaced by the page actually shown.
            Txt_JampPage.Text = (tiffCurPage + 1).ToString();
            // The total is padded to four characters, so 12 pages shows as "/  12".
            Lbl_PDFMaxPage.Text = string.Format("/{0,4}", maxPage);

            //プレビュー画像の縮尺ボタンコントロール
            Bar_ZoomLevel.Enabled = Pic_Thumbnail.Visible && maxPage > 0;


        }

        /// <summary>
        /// プレビュー画像のジャンプテキストボックス入力後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_JampPage_Leave(object sender, EventArgs e)
        {
            // A failure here, such as int.Parse on text that is not a number, is reported through
            // ShowException, and tiffCurPage keeps its old value.
            try
            {
                int maxPage = 0;
                // A TIFF or an Adobe-shown PDF returns at once and leaves the textbox and preview
                // as they are.
                if (".pdf".Equals(Path.GetExtension(pdfPath).ToLower()) && !OptionSettings.IsUserAdobeControl())
                {
                    maxPage = PDFiumApi.GetMaxPage(pdfPath);
                }
                else
                {
                    //TIFF,Adobeは処理しない
                    return;
                }
                // The one-based entry becomes a zero-based index and is clamped to the document.
                // With maxPage 10, entering 25 gives 9, and entering 0 gives -1, which becomes 0.
                int curPage = int.Parse(Txt_JampPage.Text) - 1;
                if (curPage > (maxPage - 1))
                {
                    curPage = maxPage - 1;
                }
                else if (curPage < 0)
                {
                    curPage = 0;
                }
                // The steps below match the PDFium branch of showPreviewPage: dispose the old
                // bitmap, draw the chosen page, refresh, then reset the buttons.
                tiffCurPage = curPage;

                if (Pic_Thumbnail.Image != null)
                {
                    if (!Pic_Thumbnail.Image.Equals(Pic_Thumbnail.ErrorImage))
                    {
                        Pic_Thumbnail.Image.Dispose();
                        Pic_Thumbnail.Image = null;
                    }
                }
                var imageData = PDFiumApi.GetPDFPageImage(pdfPath, tiffCurPage);
                Pic_Thumbnail.Image = imageData;
                //プレビューイメージ更新
                Pic_Thumbnail.Refresh();

                //ボタン制御

                setPreviewButtonControl(maxPage);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }

        }

        /// <summary>
        /// プレビュー画像のジャンプ用テキストボックスのキー入力処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_JampPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus backward with ProcessTabKey(false), which makes the textbox lose
            // focus; the Leave handler then carries out the jump.
            if (e.KeyChar == (char)Keys.Enter)
            {
                ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Builds the tab for one attribute-group row. A group with the common flag gets a tab
        /// holding a filled sheet; any other group gets a tab only if its DEL_FLG is "0", and no
        /// sheet is placed in it.
        /// </summary>
        private void setZokuseiTabPage(DataRow row)
        {
            //取得時間計測追加
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            // The stopwatch only times the build for the log line at the end.
            stopwatch.Start();
            //属性グループ名取得
            string zokuseiGroupId = row[nameof(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID)].ToString();
            string zokuseiGroupName = row[COLUMNS.ZOKUSEI_GROUP_NAME.ToString()].ToString();

            //タブページを作成
            //共通フラグが"1"⇒ファイル選択タブの前に共通属性の埋め込みタブを作成
            if ("1".Equals(row[nameof(COMMON.COMMON_FLG)]))
            {
                // The common group uses the id "Common", so its page is named "Page_Common" and
                // its panel "Pnl_PropCommon". The lookup searches only inside the new page, so it
                // finds that panel and not the form's panel of the same name.
                var newTabPage = createZokuseiTabPage("Common", zokuseiGroupName);
                // The new tab goes just before the "Page_File" tab. If no tab has that name, the
                // page is never added.
                for (int i = 0; i < Tab_Property.TabPages.Count; i++)
                {
                    var tab = Tab_Property.TabPages[i];
                    if ("Page_File".Equals(tab.Name))
                    {
                        Tab_Property.TabPages.Insert(i, newTabPage);
                        break;
                    }
                }
                // 属性項目情報リスト
                var dgtKoumokuList = createZokuseiKomokuTable(row, zokuseiGroupId, zokuseiGroupName, true);
                // This must run after the insert, because createZokuseiTabSheet looks up
                // "Page_Common" inside Tab_Property and takes the first match.
                var dmsTabSheet = createZokuseiTabSheet("Common");
                // The item table, with the appended common rows, is passed on together with the
                // new sheet and tab page.
                setTabSpread(dgtKoumokuList, dmsTabSheet.ActiveSheet, "Common", newTabPage);


            }
            else
            {
                //属性画面から削除されていない属性グループであった時のみタブページ表示
                if ("0".Equals(row[COLUMNS.DEL_FLG.ToString()]))
                {
                    // Groups marked as deleted (DEL_FLG not "0") get no tab at all.
                    var newTabPage = createZokuseiTabPage(zokuseiGroupId, zokuseiGroupName);
                    // With pageExists false, the spread is created and set up but not placed in
                    // any panel. This call also comes before the tab is inserted.
                    var zokuseiTable = createZokuseiTabSheet(zokuseiGroupId, false);
                    for (int i = 0; i < Tab_Property.TabPages.Count; i++)
                    {
                        var tab = Tab_Property.TabPages[i];
                        if ("Page_File".Equals(tab.Name))
                        {
                            Tab_Property.TabPages.Insert(i, newTabPage);
                            break;
                        }
                    }
                }

            }
            // The log uses the Seconds and Milliseconds parts of the TimeSpan, so 65.2 seconds is
            // written as "5秒 200ミリ秒".
            stopwatch.Stop();
            TimeSpan ts = stopwatch.Elapsed;

            //取得ログ出力(取得時間計測追加)
            VelmerenLogger.Info($"{zokuseiGroupName}タブページ作成 : {ts.Seconds}秒 {ts.Milliseconds}ミリ秒");
        }

        /// <summary>
        /// 属性項目情報リストを取得
        /// </summary>
        /// <param name="row">データ行</param>
        /// <param name="groupId">属性グループID</param>
        /// <param name="groupName">属性グループ名</param>
        /// <param name="isCommon">管理属性フラグ</param>
        /// <returns>属性項目情報リスト</returns>
        protected virtual DataTable createZokuseiKomokuTable(DataRow row, string groupId, string groupName, bool isCommon)
        {
            //取得時間計測追加
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();
            // 属性項目情報リストの取得
            DataTable dgtKoumokuList = getDataTable(row, COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString());

            // 列追加
            dgtKoumokuList.Columns.Add(COLUMNS.IS_READ_ONLY_MODE.ToString(), typeof(string));

            // Every item row is stamped with the group id and name. The read-only flag is "1" when
            // the record is not editable. These edits go to the copy returned by getDataTable.
            foreach (DataRow koumokuRow in dgtKoumokuList.Rows)
            {
                koumokuRow[nameof(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID)] = groupId;
                koumokuRow[COLUMNS.ZOKUSEI_GROUP_NAME.ToString()] = groupName;
                // 編集不可の図番は読取モード
                koumokuRow[COLUMNS.IS_READ_ONLY_MODE.ToString()] = (isEditable) ? "0" : "1";
            }

            // 管理属性情報を属性項目情報の末尾に追加
            if (isCommon)
            {
                // The record-name row is added only when that option is on, and it is editable
                // exactly when the record is. createCommonInfoRow places it first in the table.
                if (OptionSettings.IsRecordNameEditable())
                {
                    // This assumes propertiesDisp has at least one row; the same holds for the
                    // reads of the numbering and check-in values below.
                    var recordName = propertiesDisp.Rows[0]["RECORD_NAME_MOD"].ToString();
                    createCommonInfoRow(dgtKoumokuList, DmsLanguage.GetText(LabelId.Label_433), recordName, !isEditable);
                }

                // 採番日付
                string saibanDate = propertiesDisp.Rows[0][COLUMNS.SAIBAN_DATE.ToString()].ToString();
                // 採番者名
                string saibanUser = propertiesDisp.Rows[0][COLUMNS.SAIBAN_USER_NAME.ToString()].ToString();
                // 採番日付が登録されている場合のみ追加
                if (!string.IsNullOrWhiteSpace(saibanDate))
                {
                    // The date and its user are added as a pair, and only when the date is not
                    // blank; the user name may still be blank.
                    createCommonInfoRow(dgtKoumokuList, DmsLanguage.GetText(LabelId.Label_212), saibanDate);
                    createCommonInfoRow(dgtKoumokuList, DmsLanguage.GetText(LabelId.Label_636), saibanUser);
                }

                // 主ファイル登録者
                DataRow[] rows = fileListDisp.Select("MAIN_FILE_FLG = '1' and FILE_ID <> ''");
                // 存在チェックはいらないけど一応

                if (rows.Length > 0)
                {
                    // The first main-file row with a non-empty FILE_ID supplies four read-only
                    // rows: created date, creator, updated date and updater.
                    DataRow findRow = rows[0];
                    createCommonInfoRow(dgtKoumokuList, DmsLanguage.GetText(LabelId.Label_637), findRow[nameof(TBW_FILE.FILE_MAKE_DATE)].ToString());
                    createCommonInfoRow(dgtKoumokuList, DmsLanguage.GetText(LabelId.Label_638), findRow[COLUMNS.FILE_MAKE_USER_NAME.ToString()].ToString());
                    createCommonInfoRow(dgtKoumokuList, DmsLanguage.GetText(LabelId.Label_639), findRow[nameof(TBW_FILE.FILE_UPD_DATE)].ToString());
                    createCommonInfoRow(dgtKoumokuList, DmsLanguage.GetText(LabelId.Label_640), findRow[COLUMNS.FILE_UPD_USER_NAME.ToString()].ToString());

                }

                // 登録日付
                string entryDate = propertiesDisp.Rows[0][COLUMNS.CHECKIN_DATE.ToString()].ToString();
                // 登録者名
                string entryUser = propertiesDisp.Rows[0][COLUMNS.CHECKIN_USER_NAME.ToString()].ToString();
                // 登録日付が登録されている場合のみ追加
                if (!string.IsNullOrWhiteSpace(entryDate))
                {
                    // The check-in date and user follow the same rule as the numbering pair: both
                    // are added only when the date is not blank.
                    createCommonInfoRow(dgtKoumokuList, DmsLanguage.GetText(LabelId.Label_641), entryDate);
                    createCommonInfoRow(dgtKoumokuList, DmsLanguage.GetText(LabelId.Label_642), entryUser);
                }
            }

            stopwatch.Stop();
            TimeSpan ts = stopwatch.Elapsed;

            //取得ログ出力(取得時間計測追加)
            VelmerenLogger.Info($"{groupName}属性値コントロール用のテーブル取得 : {ts.Seconds}秒 {ts.Milliseconds}ミリ秒");

            // Row order is the record-name row (if any) first, then the group's own items, then
            // the common date and user rows in the order they were added.
            return dgtKoumokuList;
        }

        /// <summary>
        /// 管理属性情報行を新規作成
        /// </summary>
        /// <param name="table">管理属性情報テーブル</param>
        /// <param name="komokuName">項目名</param>
        /// <param name="value">設定値</param>
        /// <param name="isReadOnly">編集不可か否か</param>
        protected virtual void createCommonInfoRow(DataTable table, string komokuName, string value, bool isReadOnly = true)
        {
            // NewRow takes the columns of the item list, which includes the IS_READ_ONLY_MODE
            // column added in createZokuseiKomokuTable.
            DataRow newRow = table.NewRow();

            newRow[nameof(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID)] = string.Empty;
            newRow[nameof(TBW_ZOKUSEI.ZOKUSEI_GROUP_NO)] = string.Empty;
            newRow[COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString()] = komokuName;
            // Item kind is always "1". The set-kind column and the read-only column both take "1"
            // when isReadOnly and "0" otherwise.
            newRow[nameof(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_KIND)] = "1";
            newRow[nameof(TBM_ZOKUSEI_SET.ZOKUSEI_SET_KIND)] = isReadOnly ? "1" : "0";
            newRow[COLUMNS.IS_READ_ONLY_MODE.ToString()] = isReadOnly ? "1" : "0";
            newRow[nameof(TBW_ZOKUSEI.ZOKUSEI_SETTING_VALUE)] = value;

            // The record-name row is recognised by comparing against its display label text. It
            // gets a maximum length of 256 and goes to index 0; every other row is added at the
            // end.
            if (OptionSettings.IsRecordNameEditable() && DmsLanguage.GetText(LabelId.Label_433) == komokuName)
            {
                newRow[nameof(TBM_ZOKUSEI_KOMOKU.MAX_LENGTH)] = 256;
                table.Rows.InsertAt(newRow, 0);
            }
            else
            {
                table.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// タブページを作成
        /// </summary>
        /// <param name="id">タブ識別用ID</param>
        /// <param name="name">タブ名</param>
        /// <returns>作成したタブページ</returns>
        private TabPage createZokuseiTabPage(string id, string name)
        {
            // Builds an empty tab with one TableLayoutPanel that fills it; the sheet is added into
            // that panel later.
            TabPage dmsTabpage = new TabPage();

            // タブページ内に配置するパネルを作成
            TableLayoutPanel pnlProp = new TableLayoutPanel();
            // The panel is added to the page first and configured afterwards.
            dmsTabpage.Controls.Add(pnlProp);

            dmsTabpage.Name = "Page_" + id;
            dmsTabpage.Padding = new System.Windows.Forms.Padding(3);
            dmsTabpage.Dock = System.Windows.Forms.DockStyle.Fill;
            dmsTabpage.TabIndex = 0;
            dmsTabpage.Text = name;
            dmsTabpage.UseVisualStyleBackColor = true;
            dmsTabpage.AutoScroll = true;

            pnlProp.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlProp.AutoScroll = true;
            pnlProp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // RowCount and ColumnCount are both 1 while two row styles and two column styles are
            // added; the first column is fixed at 350 pixels.
            pnlProp.RowCount = 1;
            pnlProp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            pnlProp.ColumnCount = 1;
            pnlProp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350f));
            pnlProp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlProp.Location = new System.Drawing.Point(3, 3);
            // createZokuseiTabSheet finds the panel by exactly this name, "Pnl_Prop" + id.
            pnlProp.Name = "Pnl_Prop" + id;
            pnlProp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // The size is copied from the form's Pnl_PropCommon panel.
            pnlProp.Size = Pnl_PropCommon.Size;
            pnlProp.TabIndex = 1;

            return dmsTabpage;
        }

        /// <summary>
        /// 属性情報表示用のシートを作成
        /// </summary>
        /// <param name="id">タブページ識別用ID</param>
        private DmsSpread createZokuseiTabSheet(string id, bool pageExists = true)
        {
            // The sheet is added before InitializeSpread, so initialisation runs on a spread that
            // already holds it.
            DmsSpread spread = new DmsSpread();
            SheetView sheet = new SheetView();
            spread.Sheets.Add(sheet);
            spread.InitializeSpread();

            spread.Name = "Spd_Zokusei" + id;
            spread.Dock = DockStyle.Fill;

            //共通属性シートは、ページがない
            if (pageExists)
            {
                // Controls.Find searches all nested controls, and [0] throws if the page is not
                // yet in Tab_Property, so the tab must be inserted before this is called with
                // pageExists true.
                var tabControl = (TabPage)Tab_Property.Controls.Find($"Page_{id}", true)[0];
                TableLayoutPanel pnlProp = (TableLayoutPanel)tabControl.Controls.Find("Pnl_Prop" + id, true)[0];
                pnlProp.Controls.Add(spread);
                // Dock is set again after the spread has been added to the panel.
                spread.Dock = DockStyle.Fill;
            }

            //Ctrl+CV X
            spread.AutoClipboard = true;
            // While the spread has focus, Ctrl+C, Ctrl+X and Ctrl+V copy, cut and paste as
            // strings, skipping hidden cells and leaving out headers.
            InputMap im = spread.GetInputMap(InputMapMode.WhenFocused);
            spread.ClipboardOptions = ClipboardOptions.NoHeaders;
            im.Put(new Keystroke(Keys.V, Keys.Control), SpreadActions.ClipboardPasteAsStringSkipHidden);
            im.Put(new Keystroke(Keys.C, Keys.Control), SpreadActions.ClipboardCopyAsStringSkipHidden);
            im.Put(new Keystroke(Keys.X, Keys.Control), SpreadActions.ClipboardCutAsStringSkipHidden);

            LIST_TYPE ZOKUSEI = LIST_TYPE.ZOKUSEI_GROUP;
            // Column setup for the attribute-group list type is done by initSpread, after which
            // the shared context_zokusei menu is attached.
            initSpread(ZOKUSEI, spread);
            spread.ContextMenuStrip = context_zokusei;

            return spread;

        }

        /// <summary>
        /// ファイル変更履歴タブページ作成
        /// </summary>
        private void setFileTabPage()
        {
            #region Spd_FileMain
            // Clone copies only the schema; rows are imported into the copy, so edits here do not
            // reach fileListDisp.
            DataTable fileMainList = fileListDisp.Clone();
            // 主ファイルがあるか
            DataRow[] mainRow = fileListDisp.Select("MAIN_FILE_FLG = '1' and DEL_FLG = '0'");
            // Only the first non-deleted main-file row is shown, even if more than one matches.
            if (mainRow.Length > 0)
            {
                fileMainList.ImportRow(mainRow[0]);
            }
            // 表示用ファイル名を設定する
            foreach (DataRow row in fileMainList.Rows)
            {
                // The display name is FILE_NAME followed directly by the DOC_KIND_KBN text.
                row[COLUMNS.FILE_NAME_DISP.ToString()] = row[nameof(TBW_FILE.FILE_NAME)].ToString() + row[nameof(TBW_FILE.DOC_KIND_KBN)].ToString();
            }
            setSpread(fileMainList, Spd_FileMain.ActiveSheet, LIST_TYPE.FILE_MAIN);
            #endregion

            #region Spd_FileRelated
            DataTable fileRelatedList = fileListDisp.Clone();
            // The related list holds every non-deleted row that is not the main file.
            DataRow[] relatedRow = fileListDisp.Select("MAIN_FILE_FLG = '0' and DEL_FLG = '0'");
            foreach (DataRow row in relatedRow)
            {
                fileRelatedList.ImportRow(row);
            }
            // 表示用ファイル名を設定する
            foreach (DataRow row in fileRelatedList.Rows)
            {
                row[COLUMNS.FILE_NAME_DISP.ToString()] = row[nameof(TBW_FILE.FILE_NAME)].ToString() + row[nameof(TBW_FILE.DOC_KIND_KBN)].ToString();
            }
            // Passing FILE_RELATED makes setSpread sort this list by file name.
            setSpread(fileRelatedList, Spd_FileRelated.ActiveSheet, LIST_TYPE.FILE_RELATED);

            //!!情報参照の図番の場合は、ファイルアップロードしない方向で。
            Spd_FileRelated.AllowDrop = isEditable;
            // Dropping files and moving rows are allowed on both lists only when the record is
            // editable.
            Spd_FileRelated.AllowRowMove = isEditable;
            Spd_FileRelated.AllowRowMoveMultiple = isEditable;

            Spd_FileMain.AllowDrop = isEditable;
            Spd_FileMain.AllowRowMove = isEditable;
            Spd_FileMain.AllowRowMoveMultiple = isEditable;
            #endregion
        }

        /// <summary>
        /// コントロールの表示制御
        /// </summary>
        protected virtual void setControl()
        {
            // The record page counters are one-based.
            Lbl_Total.Text = recordPageTotal.ToString();
            Lbl_Current.Text = recordPageCurrent.ToString();

            bool hasCheckOutUser = !string.IsNullOrWhiteSpace(checkoutUserName);
            if (hasCheckOutUser)
            {
                Lbl_CheckOutUser.Text = DmsLanguage.GetText(LabelId.Label_306) + "(" + checkoutUserName + ")";
            }
            // The checkout label appears only for the current revision with a checkout user; its
            // text is updated only when a user name is set.
            Lbl_CheckOutUser.Visible = isCurrent & hasCheckOutUser;

            // recordPageCurrent is one-based, so 1 reads row 0 of propertiesListUpdate.
            Lbl_RecordName.Text = propertiesListUpdate.Rows[recordPageCurrent - 1][nameof(TBW_RECORD.RECORD_NAME)].ToString();

            bool existsZokusei = zokuseiGroupList != null && zokuseiGroupList.Rows.Count > 0;
            bool isWriteable = gamenMode == GAMEN.WRITE || gamenMode == GAMEN.REGISTER;
            Cmb_ZokuseiGroup.Enabled = isWriteable && hasAuthority;
            Btn_AddZokuseiGroup.Enabled = existsZokusei && isEditable;
            // Applying a group to all records also needs more than one record, checked by
            // comparing the total as text to "1".
            Btn_AddZokuseiGroupAll.Enabled = existsZokusei && isWriteable && hasAuthority && recordPageTotal.ToString() != "1";

            // The second test adds nothing, since READ already differs from EDIT; the same holds
            // for the Visible lines of the check-in and cancel buttons.
            Btn_CheckOut.Visible = gamenMode == GAMEN.READ && gamenMode != GAMEN.EDIT;
            Btn_CheckOut.Enabled = isCheckOutable && hasAuthority;

            Btn_CheckIn.Visible = Btn_TempSave.Visible = isWriteable && gamenMode != GAMEN.EDIT;
            Btn_CheckIn.Enabled = Btn_TempSave.Enabled = isWriteable && hasAuthority;

            Btn_CheckCancel.Visible = gamenMode == GAMEN.WRITE && gamenMode != GAMEN.EDIT;
            Btn_CheckCancel.Enabled = gamenMode == GAMEN.WRITE && hasAuthority;

            // A row with UPD_STATUS '3' in the original list disables attribute editing.
            DataRow[] updRowArray2 = propertiesListOrigin.Select("UPD_STATUS='3'");
            bool isdelRow2 = !(updRowArray2 == null || updRowArray2.Length == 0);
            //属性の編集可否オプションがONなら表示する
            Btn_EditAttribute.Visible = gamenMode != GAMEN.EDIT && !Btn_CheckIn.Visible && OptionSettings.IsAttributeEditableMode;
            // Attribute editing also needs no check-in button showing and an empty
            // userCheckoutList.
            Btn_EditAttribute.Enabled = gamenMode != GAMEN.EDIT && !isdelRow2 && !Btn_CheckIn.Visible && userCheckoutList.Count == 0;
            Btn_EditAttributeCancel.Visible = gamenMode == GAMEN.EDIT && OptionSettings.IsAttributeEditableMode;
            Btn_EditAttributeCancel.Enabled = gamenMode == GAMEN.EDIT;
            Btn_EditAttributeUpdate.Visible = gamenMode == GAMEN.EDIT && OptionSettings.IsAttributeEditableMode;
            Btn_EditAttributeUpdate.Enabled = gamenMode == GAMEN.EDIT;


            Btn_NextRevision.Enabled = !isCurrent;
            bool revisionEnabled = false;
            // Previous revision is enabled while revisionDisp is below the number of revision rows
            // for this record minus one. With 3 rows, revisionDisp 1 enables it and 2 disables it.
            if (rirekiKaiteiNoList.Rows.Count > 0)
            {
                // recordIdDisp is put straight into the Select filter string.
                DataRow[] rowArray = rirekiKaiteiNoList.Select(string.Format("RECORD_ID='{0}'", recordIdDisp));
                if (revisionDisp < rowArray.Length - 1)
                {
                    revisionEnabled = true;
                }
            }
            Btn_PrevRevision.Enabled = revisionEnabled;
            Btn_NextRecord.Enabled = recordPageCurrent < recordPageTotal;
            Btn_PrevRecord.Enabled = recordPageCurrent > 1;

            Btn_UploadMain.Enabled = isEditable;
            Btn_UploadRelated.Enabled = isEditable;

            // Every state refresh puts the zoom back to 100.
            setZoomLevel(100, false, true);

            //プレビュー不可ファイルは印刷不可
            Btn_Print.Visible = Pic_Thumbnail.Visible;
        }
        /// <summary>
        /// The cell is expected to hold a DataTable, and the cast throws for any other value. Copy
        /// returns both schema and rows, so callers can add columns and edit rows without changing
        /// the source table.
        /// </summary>
        protected virtual DataTable getDataTable(DataRow row, string type)
        {
            object datatable = row[type];
            return ((DataTable)datatable).Copy();
        }

        /// <summary>
        /// SpreadにDataTableを反映
        /// </summary>
        /// <param name="table">反映するDataTable</param>
        /// <param name="sheet">反映対象Spread</param>
        public void setSpread(DataTable table, SheetView sheet, LIST_TYPE listType)
        {
            // The old binding is removed and the cells are cleared before the new table is bound,
            // so no rows or values from the earlier list remain.
            sheet.DataSource = null;
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.RowCount = 0;

            // タブのタイプ
            int dgvType = (int)listType;


            // 属性リスト
            if (listType == LIST_TYPE.RIREKI)
            {
                // The history list is single-select. Every other list is editable only when
                // isEditable; otherwise it is read-only.
                sheet.OperationMode = OperationMode.SingleSelect;
            }
            else
            {
                // 編集不可は読取モード
                sheet.OperationMode = isEditable ? OperationMode.Normal : OperationMode.ReadOnly;
            }

            // DataSource
            sheet.DataSource = table;

            //DataSource登録後に設定
            for (int colNo = 0; colNo < sheet.ColumnCount; colNo++)
            {
                // Column cell types exist only after binding, so they are adjusted here, after the
                // DataSource is set.
                Column column = sheet.Columns[colNo];
                //区分のカラムの列幅を区分の長い名前の値に調整
                if (column.CellType is ComboBoxCellType)
                {
                    ComboBoxCellType comboBoxCellType = (ComboBoxCellType)column.CellType;
                    // A listType whose integer value is 0 uses the main kubun list; any other
                    // value uses the related list.
                    DataTable kubunList = dgvType == 0 ? valueKbnMainList : valueKbnKanrenList;
                    comboBoxCellType.Items = makeItemArray(kubunList, "KOMOKU_NAME");
                    comboBoxCellType.ItemData = makeItemArray(kubunList, nameof(TBM_KUBUN.KUBUN_KOMOKU_ID));

                    comboBoxCellType.EditorValue = EditorValue.ItemData;

                    // The width is the larger of the header text and the longest item name, plus
                    // 15 pixels. Every sheet is measured with Spd_FileMain's font.
                    int length = TextRenderer.MeasureText(column.Label, Spd_FileMain.Font).Width;

                    foreach (DataRow row in kubunList.Rows)
                    {
                        string key = row["KOMOKU_NAME"].ToString();
                        int wigth = TextRenderer.MeasureText(key ?? string.Empty, Spd_FileMain.Font).Width;
                        if (wigth > length)
                        {
                            length = wigth;
                        }
                    }

                    sheet.SetColumnWidth(colNo, length + 15);
                }
                //属性値の場合、改行出来るようにする
                else if (column.CellType is TextCellType)
                {
                    TextCellType textCellType = (TextCellType)column.CellType;
                    // Text columns allow line breaks, and the cell type is assigned back to the
                    // column.
                    textCellType.Multiline = true;
                    column.CellType = textCellType;
                }
            }

            // マスタから取得した初期値設定
            if (listType == LIST_TYPE.FILE_MAIN)
            {
                foreach (DataRow row in table.Rows)
                {
                    // A DBNull value turns into an empty string with ToString, so both DBNull and
                    // blank values get the first KOMOKU_ID of the main kubun list, when that list
                    // has rows.
                    object obj = row[nameof(TBW_FILE.VALUE_KBN)] ?? string.Empty;
                    if (string.IsNullOrWhiteSpace(obj.ToString()))
                    {
                        if (valueKbnMainList.Rows.Count > 0)
                        {
                            row[nameof(TBW_FILE.VALUE_KBN)] = valueKbnMainList.Rows[0]["KOMOKU_ID"].ToString();
                        }
                    }
                }
            }

            // 関連ファイル一覧の場合、ファイル名ソート実行
            if (listType == LIST_TYPE.FILE_RELATED)
            {
                // The related-file list is sorted by file name each time it is rebound; history
                // rows are instead resized to their preferred heights.
                sortList(SORT_KUBUN.FILE);
            }
            else if (listType == LIST_TYPE.RIREKI)
            {
                //変更履歴の行高さを調整
                for (int i = 0; i < sheet.RowCount; i++) sheet.SetRowHeight(i, (int)sheet.GetPreferredRowHeight(i));
            }
        }
    }
}
