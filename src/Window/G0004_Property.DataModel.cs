/*
 * Defines the nested data model of the property screen and handles the screen's form events:
 * loading, the main-file context menu and file picker, the main-file button, moving related-file
 * rows, dropping files on the form, and switching revision. A Property holds the header fields
 * plus a list of Komoku groups and a list of KanrenFile rows. Each Komoku holds KomokuItem
 * entries, and each of those carries its select options and Saiban rules. The handlers read the
 * spreads' DataTable sources and share form state such as isEditable, isCurrent, updStatus,
 * revisionDisp and recordIdDisp. Every handler catches its exceptions and reports them through
 * DmsSendException with the current user id and the form name, so none escapes the async void
 * method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using System.Data;
using System.IO;

using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using DrawingManagement.Properties;
using DrawingManagementCommon.Error;

namespace DrawingManagement.Window
{
    public partial class G0004_Property : DmsBaseForm
    {
        #region フィールド
        /// <summary>
        /// Record-level model holding identifiers, revision number, names, statuses, the SAIBAN and
        /// check-in user and date fields, and the attribute groups and related files. The
        /// constructor gives every string a non-null value and creates both lists empty, so code
        /// that fills or reads it needs no null checks. UPD_STATUS starts at "3" and RECORD_STATUS
        /// at "0".
        /// </summary>
        protected class Property
        {
            public Property()
            {
                this.RECORD_ID = "";
                this.RECORD_NO = "";
                this.KAITEI_NO = "";
                this.RECORD_NAME = "";
                this.RECORD_NAME_MOD = "";
                this.UPD_STATUS = "3";
                this.RECORD_STATUS = "0";
                this.USER_NAME = "";
                this.SAIBAN_DATE = "";
                this.SAIBAN_USER_NAME = "";
                this.CHECKIN_DATE = "";
                this.CHECKIN_USER_NAME = "";
                this.UPDATE_USER_ID = "";
                this.UPDATE_DATE = "";
                this.KOMOKU_LIST = new List<Komoku>();
                this.KANREN_FILE_LIST = new List<KanrenFile>();
            }

            public string RECORD_ID { get; set; }
            public string RECORD_NO { get; set; }
            public string KAITEI_NO { get; set; }
            public string RECORD_NAME { get; set; }
            public string RECORD_NAME_MOD { get; set; }
            public string UPD_STATUS { get; set; }
            public string RECORD_STATUS { get; set; }
            public string USER_NAME { get; set; }
            public string SAIBAN_DATE { get; set; }
            public string SAIBAN_USER_NAME { get; set; }
            public string CHECKIN_DATE { get; set; }
            public string CHECKIN_USER_NAME { get; set; }
            public string UPDATE_USER_ID { get; set; }
            public string UPDATE_DATE { get; set; }
            public List<Komoku> KOMOKU_LIST { get; set; }
            public List<KanrenFile> KANREN_FILE_LIST { get; set; }
        }

        /// <summary>
        /// One attribute group with an id, a name, three flag strings that all default to "0", an
        /// integer SORT_NO that starts at 0, and its KomokuItem list, which starts empty.
        /// </summary>
        protected class Komoku
        {
            public Komoku()
            {
                this.ZOKUSEI_GROUP_ID = "";
                this.ZOKUSEI_GROUP_NAME = "";
                this.COMMON_FLG = "0";
                this.DEL_FLG = "0";
                this.UPD_FLG = "0";
                this.SORT_NO = 0;
                this.ZOKUSEI_KOMOKU_LIST = new List<KomokuItem>();
            }

            public string ZOKUSEI_GROUP_ID { get; set; }
            public string ZOKUSEI_GROUP_NAME { get; set; }
            public string COMMON_FLG { get; set; }
            public string DEL_FLG { get; set; }
            public string UPD_FLG { get; set; }
            public int SORT_NO { get; set; }
            public List<KomokuItem> ZOKUSEI_KOMOKU_LIST { get; set; }
        }

        /// <summary>
        /// One attribute item within a group. It repeats the group id and name and holds the
        /// entered value and the selected option id. Its input settings use strings: INPUT_TYPE
        /// defaults to "1", LENGTH, LENGTH_INT and LENGTH_DEC hold numeric text starting at "0",
        /// and the flag strings start at "0". SELECT_LIST and SAIBAN_LIST start empty, so an item
        /// with no options or rules can still be enumerated.
        /// </summary>
        protected class KomokuItem
        {
            public KomokuItem()
            {
                this.ZOKUSEI_GROUP_ID = "";
                this.ZOKUSEI_GROUP_NAME = "";
                this.ZOKUSEI_KOMOKU_ID = "";
                this.ZOKUSEI_KOMOKU_NAME = "";
                this.ZOKUSEI_SELECT_ID = "";
                this.ZOKUSEI_VALUE = "";
                this.INPUT_TYPE = "1";
                this.INPUT_FORM = "";
                this.LENGTH = "0";
                this.LENGTH_INT = "0";
                this.LENGTH_DEC = "0";
                this.IME_MODE = "";
                this.INPUT_DISABLED_FLG = "0";
                this.MUST_INPUT_FLG = "0";
                this.SELECT_ONLY_FLG = "0";
                this.EDITABLE_MODE = "0";
                this.MEMO = "";
                this.COMMON_FLG = "0";
                this.KOMOKU_BUNRUI = "1";
                this.SELECT_LIST = new List<ZokuseiSelect>();
                this.SAIBAN_LIST = new List<Saiban>();
            }

            public string ZOKUSEI_GROUP_ID { get; set; }
            public string ZOKUSEI_GROUP_NAME { get; set; }
            public string ZOKUSEI_KOMOKU_ID { get; set; }
            public string ZOKUSEI_KOMOKU_NAME { get; set; }
            public string ZOKUSEI_SELECT_ID { get; set; }
            public string ZOKUSEI_VALUE { get; set; }
            public string INPUT_TYPE { get; set; }
            public string INPUT_FORM { get; set; }
            public string LENGTH { get; set; }
            public string LENGTH_INT { get; set; }
            public string LENGTH_DEC { get; set; }
            public string IME_MODE { get; set; }
            public string INPUT_DISABLED_FLG { get; set; }
            public string MUST_INPUT_FLG { get; set; }
            public string SELECT_ONLY_FLG { get; set; }
            public string EDITABLE_MODE { get; set; }
            public string MEMO { get; set; }
            public string COMMON_FLG { get; set; }
            public string KOMOKU_BUNRUI { get; set; }
            public List<ZokuseiSelect> SELECT_LIST { get; set; }
            public List<Saiban> SAIBAN_LIST { get; set; }
        }

        /// <summary>
        /// One file row tied to the record. Numeric values are also kept as strings (KAITEI_NO,
        /// OI_NO and RID_CNT default to "0"), and SORT_KEY is the only int. PDF_CHANGE_KBN defaults
        /// to "1", while DEL_FLG, MOD_FLG, KAKUSAKI_KBN and VOID_FLG default to "0".
        /// </summary>
        protected class KanrenFile
        {
            public KanrenFile()
            {
                this.RECORD_ID = "";
                this.RECORD_NAME = "";
                this.KAITEI_NO = "0";
                this.FILE_ID = "";
                this.FILE_NAME = "";
                this.OI_NO = "0";
                this.MAIN_FILE_FLG = "";
                this.DOC_KIND_KBN = "";
                this.PDF_CHANGE_KBN = "1";
                this.FILE_MAKE_TIME = "";
                this.FILE_UPD_TIME = "";
                this.FILE_MAKE_USER_ID = "";
                this.FILE_UPD_USER_ID = "";
                this.FILE_MAKE_USER_NAME = "";
                this.FILE_UPD_USER_NAME = "";
                this.LOCAL_PATH = "";
                this.DEL_FLG = "0";
                this.MOD_FLG = "0";
                this.SORT_KEY = 0;
                this.FILE_NAME_DISP = "";
                this.VALUE_KBN = "";
                this.REVISE_CAUSE = "";
                this.CREATED_AT = "";
                this.UPDATED_AT = "";
                this.KAKUSAKI_KBN = "0";
                this.FILE_PATH = "";
                this.RID_CNT = "0";
                this.IMAGE_YOKO_POSITION = "";
                this.SO_MO_MINPO_KBN = "";
                this.KANRI_NO = "";
                this.VOID_FLG = "0";
            }

            public string RECORD_ID { get; set; }
            public string RECORD_NAME { get; set; }
            public string KAITEI_NO { get; set; }
            public string FILE_ID { get; set; }
            public string FILE_NAME { get; set; }
            public string OI_NO { get; set; }
            public string MAIN_FILE_FLG { get; set; }
            public string DOC_KIND_KBN { get; set; }
            public string PDF_CHANGE_KBN { get; set; }
            public string FILE_MAKE_TIME { get; set; }
            public string FILE_UPD_TIME { get; set; }
            public string FILE_MAKE_USER_ID { get; set; }
            public string FILE_UPD_USER_ID { get; set; }
            public string FILE_MAKE_USER_NAME { get; set; }
            public string FILE_UPD_USER_NAME { get; set; }
            public string LOCAL_PATH { get; set; }
            public string DEL_FLG { get; set; }
            public string MOD_FLG { get; set; }
            public string FILE_NAME_DISP { get; set; }
            public int SORT_KEY { get; set; }
            public string VALUE_KBN { get; set; }
            public string REVISE_CAUSE { get; set; }
            public string CREATED_AT { get; set; }
            public string UPDATED_AT { get; set; }
            public string KAKUSAKI_KBN { get; set; }
            public string FILE_PATH { get; set; }
            public string RID_CNT { get; set; }
            public string IMAGE_YOKO_POSITION { get; set; }
            public string SO_MO_MINPO_KBN { get; set; }
            public string KANRI_NO { get; set; }
            public string VOID_FLG { get; set; }
        }

        /// <summary>
        /// One selectable option of an item, pairing an option id with its display value; both
        /// start as empty strings.
        /// </summary>
        protected class ZokuseiSelect
        {
            public ZokuseiSelect()
            {
                this.ZOKUSEI_SELECT_ID = "";
                this.ZOKUSEI_SELECT_VALUE = "";
            }
            public string ZOKUSEI_SELECT_ID { get; set; }
            public string ZOKUSEI_SELECT_VALUE { get; set; }
        }

        /// <summary>
        /// A SAIBAN rule attached to an item, carrying the rule id and name plus its group id and
        /// name; all four start as empty strings.
        /// </summary>
        protected class Saiban
        {
            public Saiban()
            {
                this.SAIBAN_RULE_ID = "";
                this.SAIBAN_RULE_NAME = "";
                this.ZOKUSEI_GROUP_ID = "";
                this.ZOKUSEI_GROUP_NAME = "";
            }

            public string SAIBAN_RULE_ID { get; set; }
            public string SAIBAN_RULE_NAME { get; set; }
            public string ZOKUSEI_GROUP_ID { get; set; }
            public string ZOKUSEI_GROUP_NAME { get; set; }
        }
        #endregion フィールド


        private async void G0004_Property_Load(object sender, EventArgs e)
        {
            try
            {
                #region コントロールデザイナからの起動の判定
                // In the designer the form is created without runtime state, so initialization is
                // skipped there.
                if (DesignMode)
                {
                    return;
                }
                #endregion

                #region 画面初期化
                // 画面初期化処理
                G0004_Property_LoadAfterInit(sender, e);
                // Control setup runs after G0004_Property_LoadAfterInit, so it sees whatever that
                // step prepared; on load it is called with false.
                initControl(false);
                #endregion
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(exc, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// A right-click on a data cell of the main-file spread opens context_mainFile; header
        /// clicks and other mouse buttons do nothing.
        /// </summary>
        private async void Spd_FileMain_CellClick_ContextMenu(object sender, CellClickEventArgs e)
        {
            try
            { 
                if (e.ColumnHeader || e.RowHeader)
                    return;

                if (e.Button == MouseButtons.Right)
                {
                    // クリックされたセルをアクティブにする
                    var sheet = this.Spd_FileMain.ActiveSheet;
                    // The clicked row and column become active first, so the DataRow lookup below
                    // and any menu command act on the clicked cell rather than on the previously
                    // active one.
                    sheet.ActiveRowIndex = e.Row;
                    sheet.ActiveColumnIndex = e.Column;

                    // 書類フォーマットファイルコンテキストメニュー設定
                    DataRow drFile = ((DataTable)sheet.DataSource).Rows[sheet.ActiveRowIndex];
                    // The second menu item is enabled only when the screen is not editable and
                    // either a non-current revision is shown or updStatus is not MOD. For example,
                    // an editable screen gives disabled, a read-only current revision with MOD
                    // gives disabled, and a read-only older revision gives enabled.
                    context_mainFile.Items[1].Enabled = !this.isEditable && (!this.isCurrent || this.updStatus != UPDSTATUS.MOD);
                    context_mainFile.Show(this.Spd_FileMain, e.X, e.Y);
                }
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(exc, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Lets the user pick one file to become the main file, after a server check of the
        /// existing main file when one is present.
        /// </summary>
        private async void ToolStripMenuItemOpenDialog_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofDialog = new OpenFileDialog();
                ofDialog.Multiselect = false;

                // The dialog result is not inspected; a cancelled dialog leaves FileName empty,
                // and the length check below treats that as nothing chosen.
                ofDialog.ShowDialog();
                //Check existance of Selected file, return if not exist.
                if (ofDialog.FileName.Length > 0)
                {
                    string filePath = ofDialog.FileName;

                    // The main-file spread's data source shows whether a main file row already
                    // exists.
                    DataTable dtFile = (DataTable)this.Spd_FileMain.ActiveSheet.DataSource;
                    if (dtFile.Rows.Count > 0)
                    {
                        // checkFlag starts true, so a request for which DoPostAsync returns false
                        // does not block the replacement; only a successful response can turn it
                        // off.
                        bool checkFlag = true;
                        string downloadPath = string.Empty;
                        using (var webRequest = new DmsWebRequest(this))
                        {
                            webRequest.WebAPI = WebAPIDefine.SYS3520;
                            webRequest.ProcName = DmsLanguage.GetText(LabelId.LabelId_0532);
                            webRequest.ProcId = ProcDefine.GVIRM;
                            // Only the first row's FILE_ID is sent, together with this machine's
                            // name.
                            webRequest.SetParams("FILE_ID", dtFile.Rows[0][TBW_FILE.FILE_ID.ToString()]);
                            webRequest.SetParams(Request.PC_NAME, System.Environment.MachineName);
                            // .Result waits synchronously for the post to finish before the
                            // response fields are read.
                            if (webRequest.DoPostAsync(true).Result)
                            {
                                if (String.IsNullOrWhiteSpace(webRequest.ResMessageId))
                                {
                                    checkFlag = webRequest.ResJson["CHECK_FLAG"].ToString().Equals("1");
                                    downloadPath = webRequest.ResJson["DOWNLOAD_PC"].ToString();
                                }
                                else
                                {
                                    // A non-empty ResMessageId ends the handler without replacing
                                    // the file.
                                    return;
                                }
                            }
                        }
                        // Replacement is refused only when the server returned a CHECK_FLAG other
                        // than "1" and a non-blank DOWNLOAD_PC; message E0061 then shows that
                        // value. With CHECK_FLAG "0" and an empty DOWNLOAD_PC the flow continues.
                        if (!checkFlag && !string.IsNullOrWhiteSpace(downloadPath))
                        {
                            DMSMessageBox.ShowMessage("E0061", downloadPath);
                            return;
                        }
                    }
                    FileInfo chkFileInfo;
                    // When the sheet has no rows the server check is skipped. The chosen file goes
                    // straight to DmsFileCheck, and setMainFile is called only if that check
                    // passes.
                    if (DmsFileCheck.CheckFile(filePath, out chkFileInfo, false))
                    {
                        setMainFile(chkFileInfo);
                    }
                }
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(exc, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        private async void Spd_FileMain_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // The clicked button's row is the sheet's active row; its DataTable and index are
                // handed to loadRealFile.
                var spd = (FpSpread)this.Spd_FileMain;
                var sheet = spd.ActiveSheet;
                loadRealFile((DataTable)sheet.DataSource, sheet.ActiveRowIndex, true);
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(exc, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Handles the move buttons in the related-file spread; the button's caption text decides
        /// the direction.
        /// </summary>
        private async void tsmItemUp_Click(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                /* 付随ファイル欄の移動行へのイベント（行を下げる　→　行を上げる）*/

                #region 選択行の取得
                FpSpread spread = this.Spd_FileRelated;
                SheetView sheet = spread.ActiveSheet;
                DataTable dt_main = (DataTable)sheet.DataSource;
                string startButton = e.EditingControl.Text;
                int rNum = e.Row;
                DataRow row = dt_main.Rows[rNum];
                DataRow moveRow = dt_main.NewRow();
                moveRow.ItemArray = row.ItemArray;
                #endregion

                #region 行の移動
                // The comparison uses the localized label texts, so the button captions must come
                // from these same LabelId entries or neither branch runs.
                if (DmsLanguage.GetText(LabelId.LabelId_0073).Equals(startButton))
                {
                    // The first row cannot move up.
                    if (rNum != 0)
                    {
                        moveFileRow(rNum, rNum - 1);
                    }
                }
                else if (DmsLanguage.GetText(LabelId.LabelId_0072).Equals(startButton))
                {
                    // The last row is not moved down.
                    if (rNum != sheet.Rows.Count - 1)
                    {
                        // Moving down passes rNum + 2 as the target, while moving up passes rNum -
                        // 1. For example, row 3 sends (3, 2) to move up and (3, 5) to move down.
                        moveFileRow(rNum, rNum + 2);
                    }
                }
                #endregion

                #region 選択状態にする
                row = ((DataTable)sheet.DataSource).Rows[rNum];
                #endregion
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(exc, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        // Event Drag Drop
        private async void G0004_Property_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                //ドラッグアンドドロップされたファイル名を配列で取得する
                String[] filePaths = (String[])e.Data.GetData(DataFormats.FileDrop, false);

                //ドロップオブジェクト → 書類フォーマットファイル
                if (filePaths.Length == 1)
                {
                    string filePath = filePaths[0];

                    /* 書類フォーマットファイル */
                    FileInfo mainFileInfo;
                    // The dropped file goes through DmsFileCheck before setMainFile; unlike the
                    // dialog path, no server check of the current main file is made here.
                    if (DmsFileCheck.CheckFile(filePath, out mainFileInfo, false))
                    {
                        setMainFile(mainFileInfo);
                    }
                }

            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(exc, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        // Event Drag Enter
        private async void G0004_Property_DragEnter(object sender, DragEventArgs e)
        {

            try
            {
                /* 画面の編集可能性 */
                if (this.isEditable)
                {
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(exc, UserInfo.GetInstance().UserId, this.Name);
            }

        }

        private async void cmbRevision_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The revision number comes from the rirekiKaiteiNoList row at revisionDisp, not
                // from the combo box's own index, and it must parse as an int; a non-numeric
                // KAITEI_NO throws and is reported by the catch.
                int kaiteiNo = int.Parse(this.rirekiKaiteiNoList.Rows[this.revisionDisp]["KAITEI_NO"].ToString());

                // Loads the PDF for the displayed record id at that revision.
                this.loadPdfFile(this.recordIdDisp, kaiteiNo);
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(exc, UserInfo.GetInstance().UserId, this.Name);
            }
        }

    }
}
