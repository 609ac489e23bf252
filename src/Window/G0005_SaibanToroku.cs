/*
 * Pairs local files with records in a grid and sends them through the G0005 Web APIs. On load,
 * getDispData posts the search to G0005_Saiban, and setInitData fills the attribute-group combo
 * box and the cached lists, limits and dates from the response. initSpread then builds the sheet:
 * the fixed listConfAryBf columns, one column per attribute in _dispColumnList, and trailing
 * link-path, revision and button columns, recording each position by bind name in colIdxList.
 * Every cell access in the button handlers and file checks goes through colIdxList, so getDispData
 * must succeed and initSpread must run before any row is handled. Changing the group in the combo
 * box repeats the same request, rebuild and setSaibanList sequence, and grid buttons dispatch by
 * column to file selection, record refresh, temporary upload or check-in.
 */
using DrawingManagementCommon.FormControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrawingManagement.Properties;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using System.Threading.Tasks;
using DrawingManagementCommon.Zokusei;
using DrawingManagementCommon.Files;
using FarPoint.Win.Spread;
using DrawingManagementCommon;
using Path = System.IO.Path;

namespace DrawingManagement.Window
{
    public partial class G0005_SaibanToroku : DmsBaseForm
    {
        /// <summary>
        /// Attribute group id sent with every search request. An empty string makes
        /// setZokuseiGroupCombobox select the first combo entry; otherwise it is replaced by the
        /// ZokuseiGroupId the server returns. It must not be null, because setZokuseiGroupCombobox
        /// calls Equals on it.
        /// </summary>
        public string prmZokuseiGroupId { get; set; }
        /// <summary>
        /// Folder id passed to the G0005_Saiban search and to the CheckFile and
        /// G0005_ChangeRecordSelected requests.
        /// </summary>
        public string prmFolderId { get; set; }
        public string[] prmRecordIdList { get; set; }
        public string[] prmFileList { get; set; }

        /// <summary>
        /// Values held in the hidden STATUS column. ChangeFile treats every row whose STATUS
        /// differs from STATUS_NO_SAIBAN as having a record name that a new file must not
        /// duplicate.
        /// </summary>
        protected const string STATUS_NO_SAIBAN = "0";
        protected const string STATUS_SAIBAN_NO_FILE = "1";
        protected const string STATUS_CHECK_OUT = "2";
        protected const string STATUS_NO_CHECK_OUT = "3";

        /// <summary>
        /// Starts true so that selection changes raised before and during the combo fill are
        /// ignored by Cmb_ZokuseiGroup_SelectedIndexChanged. setZokuseiGroupCombobox clears it only
        /// after the selection has been set.
        /// </summary>
        protected bool initFlg = true;

        protected DataTable _searchList;                    // 検索時に指定された記録のリスト
        protected List<ZokuseiKomoku> _dispColumnList;      // 記録名称用の属性グループ
        protected DataTable _valueKbnMainList;              // 全採番記録名称の値を格納するテーブル
        protected Dictionary<string, string> _shoninFlgInfo;// 採番情報
        protected DataTable _saibanRuleList;                // 採番ルールリスト
        protected DataTable _salbanList;                    // 初期の採番結果リスト
        protected DataTable _ZokuseiGroupList;              // 属性グループリスト
        /// <summary>
        /// Stays -1 when no attribute qualifies. initSpread points it at the dynamic column whose
        /// attribute has COMMON_FLG and SYSTEM_FIX_FLG set to "1" and the Saiban input type.
        /// ChangeFile skips the record-name duplicate check while it is -1.
        /// </summary>
        protected int recordNoIdx = -1;                     // 記録名称の列番号
        protected string recordNoBindName = "";             // 記録名称

        /// <summary>
        /// Recreated on each initSpread call and filled with every bind name plus the BTN_* button
        /// keys. Because Dictionary.Add throws on a repeated key, two columns with the same bind
        /// name would make initSpread fail.
        /// </summary>
        protected Dictionary<string, int> colIdxList;       // 属性リストの列番号KeyValue

        /// <summary>
        /// The default of 100 applies only until getInitialRequestData overwrites it from the
        /// response. Menu_Opening disables both add-row items once RowCount reaches this value.
        /// </summary>
        protected int _maxCount = 100;                      // 属性グループの属性最大件数
        /// <summary>
        /// Prefixed to the header text of attributes whose MUST_INPUT_FLG is "1".
        /// </summary>
        protected const string mustInputMark = "*";
        protected bool isTempRefresh = false;
        protected bool isTodoRefresh = false;
        protected bool isOpen = true;
        protected string _sysdate = "";                     // システム日付
        protected string _minKaiteiNo = "";                 // 作成時、改訂No　初期値⇒000

        /// <summary>
        /// Together with selColIdx, -1 means no cell. Menu_Opening enables the copy-cell item only
        /// when both indexes are 0 or greater.
        /// </summary>
        protected int selRowIdx = -1;
        protected int selColIdx = -1;
        protected ContextMenuStrip context;
        /// <summary>
        /// Also sent to the server as "1" or "0". It decides whether the SAIBAN_VALUE column and
        /// the row add/delete panel are shown, and which column ChangeFile compares record names
        /// against.
        /// </summary>
        protected bool isRecordNameEditable = false;        // 記録名称を編集可能とするかどうか（スプレッドに出すかどうか）

        // 添付元の記録の属性
        public List<string> Statuslist = new List<string>();

        /// <summary>
        /// スプレッド情報設定用配列
        /// </summary>
        protected string[,] listConfAryBf = new string[19, 5] {
            {TBW_RECORD.ZOKUSEI_GROUP_ID.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_RECORD.FOLDER_ID.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_FILE.FILE_ID.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_FILE.FILE_PFILE_ID.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_FILE.DRAFT_KBN.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_FILE.FILE_TYPE.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {"LOCAL_PATH", "", DmsZokuseiType.String.ToString(), "0", "0"},
            {COLUMNS.STATUS.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_RECORD.RECORD_ID.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_RECORD.KAITEI_NO.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_FILE.OI_NO.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_FILE.ZUMEN_NAME.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_FILE.FILE_NAME.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_FILE.DOC_KIND_KBN.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_FILE.PDF_CHANGE_KBN.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {TBW_FILE.CONTROL_SOUSA_PICKED.ToString(), "", DmsZokuseiType.String.ToString(), "0", "0"},
            {COLUMNS.NO.ToString(), LabelId.mszControlName0175.ToString(), DmsZokuseiType.String.ToString(), "30", "1"},
            {COLUMNS.STATUS_NAME.ToString(), LabelId.mszControlName0289.ToString(), DmsZokuseiType.String.ToString(), "200", "1"},
            {COLUMNS.SAIBAN_VALUE.ToString(), LabelId.mszControlName0433.ToString(), DmsZokuseiType.String.ToString(), "100", "1"}
        };
        /// <summary>
        /// While true, selection changes in the attribute-group combo box are ignored.
        /// </summary>
        private bool isExcuting = false;
        /// <summary>
        /// Null until a row has been copied; the paste item in the context menu stays disabled
        /// while it is null.
        /// </summary>
        public Dictionary<string, string> copyVal = null;

        private IContainer components = null;
        protected FlowLayoutPanel Pnl_GroupSelect;
        protected FlowLayoutPanel Pnl_Lump;
        protected SheetView Spd_SaibanList_Sheet1;
        protected DmsButton Btn_CheckinAll;
        protected DmsButton Btn_UploadAll;
        protected DmsButton Btn_SaibanAll;
        protected DmsLabel Lbl_ZokuseiGroup;
        protected DmsComboBox Cmb_ZokuseiGroup;
        protected TableLayoutPanel Pnl_Display;
        protected FlowLayoutPanel Pnl_RowControl;
        protected DmsButton Btn_AddRow;
        protected DmsButton Btn_DelLastRow;
        protected DmsLabel Lbl_RowAddDel;
        protected DmsSpread Spd_SaibanList;

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public G0005_SaibanToroku()
        {
            // システムコンポーネントの初期化
            InitializeComponent();
        }

        /// <summary>
        /// ユーザー定義属性情報を取得
        /// </summary>
        /// 
        protected virtual Boolean getDispData()
        {
            // Posts four parameters to G0005_Saiban: the current group id, _searchList, the folder
            // id and the editable flag. The request object is disposed only after its response has
            // been applied.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0005_Saiban;
                req.ProcId = ProcDefine.PROC_SEARCH;
                req.ProcName = DmsLanguage.GetText(LabelId.mszControlName0099);

                req.SetParams(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString(), prmZokuseiGroupId);
                req.SetParams(REQ_PARAMS.FileListForSerach.ToString(), _searchList);
                req.SetParams(TBW_SYSTEM_FOLDER.FOLDER_ID.ToString(), prmFolderId);
                req.SetParams(REQ_PARAMS.RecordNameEditable.ToString(), (isRecordNameEditable ? "1" : "0"));

                Task<Boolean> taskExe = req.DoPostAsync(true);

                // レスポンスが返ってくるまで待つ
                if (taskExe.Result)
                {
                    // A successful post can still return a message id. Any id other than E0104
                    // makes the method return false, and the load and group-change handlers then
                    // close the form. With E0104 or no id, the response data is applied.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        if (req.ResMessageId != "E0104")
                        {
                            return false;
                        }
                    }
                    // The response is applied before initSpread runs, because initSpread reads
                    // _dispColumnList and _valueKbnMainList, which are set here.
                    setInitData(req);
                }
                else
                {
                    // When the post itself fails, false is returned and the previously cached
                    // fields are left as they were.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///  レスポンス情報を取得する
        /// </summary>
        protected virtual void setInitData(DmsWebRequest req)
        {
            // Shared by getDispData and the link-path button handler, so both responses are
            // applied the same way: the combo box first, then the cached fields.
            setZokuseiGroupCombobox(req);
            getInitialRequestData(req);
        }

        /// <summary>
        ///  属性グループコンボボックスをセットする。
        /// </summary>
        protected virtual void setZokuseiGroupCombobox(DmsWebRequest req)
        {
            // initFlg is raised around the fill so that each programmatic selection change does
            // not trigger another server request through the SelectedIndexChanged handler.
            this.initFlg = true;
            // With no blank first entry, index 0 is the first group in the response.
            Cmb_ZokuseiGroup.FirstBlank = false;
            Cmb_ZokuseiGroup.setJsonDataList(REQ_PARAMS.ZokuseiGroupList.ToString(), req.ResJson, "ZOKUSEI_GROUP_NAME", TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString());

            //LANドライブから登録した場合は属性グループを最初の1つに設定
            if (prmZokuseiGroupId.Equals(""))
            {
                // Assumes the response list holds at least one group; with an empty list, setting
                // index 0 throws ArgumentOutOfRangeException.
                this.Cmb_ZokuseiGroup.SelectedIndex = 0;
            }
            else
            {
                // The group id returned by the server replaces the requested one before it is
                // selected, so the combo box shows the group the response belongs to.
                this.prmZokuseiGroupId = req.DeserializeObject<String>("ZokuseiGroupId");
                Cmb_ZokuseiGroup.SelectedValue = prmZokuseiGroupId;
            }
            this.initFlg = false;
            return;
        }

        /// <summary>
        /// WEB-APIから返されたレスポンスを
        /// クラス変数に格納する
        /// </summary>
        protected virtual void getInitialRequestData(DmsWebRequest req)
        {
            // Overwrites every cached list, the row limit, the system date and the minimum
            // revision number from a single response. The link-path handler also calls this with a
            // RecordReference response, so these fields then reflect that response instead.
            _ZokuseiGroupList = req.DeserializeObject<DataTable>("ZokuseiGroupList");
            _dispColumnList = req.DeserializeObject<List<ZokuseiKomoku>>(REQ_PARAMS.DispColumnList.ToString());
            _salbanList = req.DeserializeObject<DataTable>(REQ_PARAMS.SaibanList.ToString());
            _valueKbnMainList = req.DeserializeObject<DataTable>(REQ_PARAMS.ValueKbnMainList.ToString());
            _shoninFlgInfo = req.DeserializeObject<Dictionary<string, string>>(REQ_PARAMS.ShoninFlgInfo.ToString());
            _saibanRuleList = req.DeserializeObject<DataTable>(REQ_PARAMS.SaibanRuleList.ToString());
            _maxCount = req.DeserializeObject<int>(REQ_PARAMS.MaxCount.ToString());
            _sysdate = req.DeserializeObject<string>(REQ_PARAMS.Sysdate.ToString());
            _minKaiteiNo = req.DeserializeObject<string>(REQ_PARAMS.MinKaiteiNo.ToString());

            return;
        }

        /// <summary>
        /// コンテキストメニュー作成
        /// </summary>
        protected virtual void setContextMenu()
        {
            // A new strip is built on every initSpread call. Item positions follow the order of
            // the Add calls: 0 openMainFile, 1 separator, 2 copyCell, 3 copyRow, 4 pasteRows, 5
            // separator, 6 addRow, 7 openMultiRowDialog, 8 deleteRow. Menu_Opening refers to items
            // by these indexes, so inserting an item shifts all later positions.
            context = new ContextMenuStrip();

            context.Items.Add(DmsLanguage.GetText(LabelId.mszControlName0178), null, openMainFile);

            context.Items.Add(new ToolStripSeparator());

            context.Items.Add(DmsLanguage.GetText(LabelId.mszControlName0351), null, copyCell);
            context.Items.Add(DmsLanguage.GetText(LabelId.mszControlName0567), null, copyRow);
            context.Items.Add(DmsLanguage.GetText(LabelId.mszControlName0568), null, pasteRows);

            context.Items.Add(new ToolStripSeparator());

            context.Items.Add(DmsLanguage.GetText(LabelId.mszControlName0045), null, addRow);
            context.Items.Add(DmsLanguage.GetText(LabelId.mszControlName0628), null, openMultiRowDialog);
            context.Items.Add(DmsLanguage.GetText(LabelId.mszControlName0097), null, deleteRow);
            context.Opening += Menu_Opening;

            this.Spd_SaibanList.ContextMenuStrip = context;
        }

        protected virtual void Menu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                var sheet = Spd_SaibanList.ActiveSheet;
                // An empty selection array disables every item that depends on a selection: open,
                // copy row, paste and delete.
                var sels = sheet.GetSelections();
                var isSelected = sels.Length > 0;
                context.Items[0].Enabled = isSelected;// 添付ファイルを開く
                context.Items[2].Enabled = (selColIdx > -1) && (selRowIdx > -1); ;// 行と列を選択した時　（0と0も対象となる）
                context.Items[3].Enabled = isSelected;// 行を選択した時
                context.Items[4].Enabled = isSelected && copyVal != null;// コピーされた行を貼り付けた時
                // Worked example with the default _maxCount of 100: a sheet of 99 rows still
                // allows both add items, while 100 rows disables them.
                context.Items[6].Enabled = sheet.RowCount < _maxCount;// 行追加
                context.Items[7].Enabled = sheet.RowCount < _maxCount;// 複数行追加
                // The single & on two bools gives the same result as &&; deletion needs at least
                // one row and a selection.
                context.Items[8].Enabled = sheet.RowCount > 0 & isSelected;// 行削除が可能な状態か

            }
            catch (Exception ex)
            {
                // Any error while toggling items is shown to the user instead of escaping from the
                // Opening event.
                ShowException(ex);
            }
        }

        /// <summary>
        /// スプレッド初期化
        /// </summary>
        protected virtual void initSpread()
        {
            // Rebuilds the sheet from scratch. Column order is the fixed listConfAryBf rows, the
            // Saiban button, the dynamic attributes, the link path, its reference button, the
            // revision combo, the upload button and the check-in button.
            FarPoint.Win.Spread.SheetView sheet = this.Spd_SaibanList.ActiveSheet;

            // Reset so that a group with no qualifying record-name column leaves -1, rather than
            // the previous group's index.
            recordNoIdx = -1;
            recordNoBindName = "";
            // Passing false for the last argument clears formatting as well as data across the
            // current row and column range before the columns are redefined.
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.RowHeader.Visible = false;
            this.Spd_SaibanList.PaintSelectionHeader = false;
            Spd_SaibanList.SelectionBlockOptions = SelectionBlockOptions.Cells;
            sheet.AutoGenerateColumns = false;
            sheet.LockBackColor = Color.LightGray;

            // 右クリックメニュー作成
            setContextMenu();


            // Ctrl+V, Ctrl+C and Ctrl+X are mapped to the SkipHidden string actions and headers
            // are left off the clipboard. As a result, the many hidden bookkeeping columns are
            // neither copied out nor overwritten by pasted text.
            Spd_SaibanList.AutoClipboard = true;
            FarPoint.Win.Spread.InputMap im = Spd_SaibanList.GetInputMap(InputMapMode.WhenFocused);
            Spd_SaibanList.ClipboardOptions = ClipboardOptions.NoHeaders;
            im.Put(new FarPoint.Win.Spread.Keystroke(Keys.V, Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAsStringSkipHidden);
            im.Put(new FarPoint.Win.Spread.Keystroke(Keys.C, Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopyAsStringSkipHidden);
            im.Put(new FarPoint.Win.Spread.Keystroke(Keys.X, Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCutAsStringSkipHidden);

            // Every column added below registers its key here, and the handlers look up cells only
            // through these keys.
            colIdxList = new Dictionary<string, int>();

            //セルの値を格納するテーブル
            DataTable spreadTable = new DataTable();

            Spd_SaibanList.PaintSelectionHeader = false;
            // A flat header renderer with visual styles turned off, applied to all column headers
            // through the default style.
            var er = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.ControlDark,
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.Control, false)
            {
                VisualStyles = FarPoint.Win.VisualStyles.Off
            };

            sheet.ColumnHeader.DefaultStyle.Renderer = er;

            // One running index is used across all sections, so each block of columns starts where
            // the previous block stopped.
            int columnIdx = 0;

            //基礎列 非表示、隠し項目
            for (columnIdx = 0; columnIdx < listConfAryBf.GetLength(0); columnIdx++)
            {
                // The column count grows one column at a time, so Columns[columnIdx] exists before
                // it is configured.
                sheet.ColumnCount = columnIdx + 1;

                // 入力不可項目設定
                if (listConfAryBf[columnIdx, 4].Equals("1"))
                {
                    // A fifth field of "1" marks a visible, read-only column. Its header comes
                    // from the label id in the second field and its width from the fourth, so NO
                    // gets width 30 and STATUS_NAME width 200.
                    sheet.Columns[columnIdx].Locked = true;
                    sheet.Columns[columnIdx].LockBackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
                    sheet.ColumnHeader.Cells[0, columnIdx].Text = DmsLanguage.GetText(listConfAryBf[columnIdx, 1]);
                    sheet.ColumnHeader.Cells[0, columnIdx].HorizontalAlignment = CellHorizontalAlignment.Left;
                    sheet.SetColumnWidth(columnIdx, int.Parse(listConfAryBf[columnIdx, 3]));
                }
                else
                {
                    // All other fixed rows are hidden and locked. They hold the ids, status, file
                    // type and local path that the handlers read by name.
                    sheet.Columns[columnIdx].Visible = false;
                    sheet.Columns[columnIdx].Locked = true;
                }

                // 採番情報の場合
                if (listConfAryBf[columnIdx, 0].Equals(string.Format("{0}", COLUMNS.SAIBAN_VALUE)))
                {
                    // SAIBAN_VALUE is always locked, and it remains visible only when the record
                    // name is editable.
                    sheet.Columns[columnIdx].Locked = true;
                    if (!isRecordNameEditable)
                        sheet.Columns[columnIdx].Visible = false;
                }

                // Each fixed column binds to the spreadTable column with the same name, so the
                // DataSource set later supplies its values.
                sheet.BindDataColumn(columnIdx, listConfAryBf[columnIdx, 0]);

                //セルの値を格納するテーブルにも項目を追加しておく
                spreadTable.Columns.Add(new DataColumn(listConfAryBf[columnIdx, 0]));

                colIdxList.Add(listConfAryBf[columnIdx, 0], columnIdx);
            }

            //採番ボタンの列
            addButtonColumn(sheet, columnIdx, DmsLanguage.GetText(LabelId.mszControlName0010), DmsLanguage.GetText(LabelId.mszControlName0010));
            // The Saiban button takes the column right after the fixed block. That is index 19,
            // because listConfAryBf has 19 rows.
            colIdxList.Add(COLUMNS.BTN_SAIBAN.ToString(), columnIdx);
            columnIdx++;

            //動的ロジック
            foreach (ZokuseiKomoku dr in _dispColumnList)
            {
                // Only common attributes can become the record-name column; if several match, the
                // last one processed wins.
                if ("1" == dr.COMMON_FLG)
                {
                    //記録名称の列IDを取得
                    if ("1" == dr.SYSTEM_FIX_FLG && dr.INPUT_TYPE == ((int)DmsZokuseiType.Saiban).ToString())
                    {
                        recordNoIdx = columnIdx;
                        recordNoBindName = dr.BindColumnName();
                    }
                }
                sheet.ColumnCount = columnIdx + 1;

                // Hidden-type attributes get width 0 and so are never visible. Other attributes
                // are shown only when they are required or have SAIBAN_DISP_FLG set to "1".
                sheet.Columns[columnIdx].Width = dr.INPUT_TYPE != ((int)DmsZokuseiType.Hidden).ToString() ? 100 : 0;
                sheet.Columns[columnIdx].Visible = sheet.Columns[columnIdx].Width > 0 && (dr.MUST_INPUT_FLG == "1" || dr.SAIBAN_DISP_FLG == "1");
                sheet.Columns[columnIdx].CellType = dr.inputZokuseiCellType();// セルの 入力を制約する　セルタイプ
                sheet.BindDataColumn(columnIdx, dr.BindColumnName());

                CellHorizontalAlignment alignment = CellHorizontalAlignment.Left;
                // Checkboxes are centred, Number and NumberFixLength are right-aligned, and every
                // other type stays left-aligned.
                switch (dr.getType())
                {
                    case DmsZokuseiType.Checkbox:
                        alignment = CellHorizontalAlignment.Center;
                        break;
                    case DmsZokuseiType.Number:
                    case DmsZokuseiType.NumberFixLength:
                        alignment = CellHorizontalAlignment.Right;
                        break;
                }
                sheet.Columns[columnIdx].HorizontalAlignment = alignment;
                // This text is replaced two statements below by txt. For a required attribute
                // headed Name, for example, the header finally reads *Name.
                sheet.ColumnHeader.Cells[0, columnIdx].Text = dr.ColumnHeaderName();  //列見出し文
                string txt = dr.ColumnHeaderName();

                if (dr.MUST_INPUT_FLG == "1")
                {
                    txt = (mustInputMark + txt);
                }
                sheet.ColumnHeader.Cells[0, columnIdx].Text = txt;

                // The width is recomputed from the header text only for visible columns, so hidden
                // ones keep the 100 or 0 set above.
                if (sheet.Columns[columnIdx].Visible)
                    sheet.Columns[columnIdx].Width = getCellDefaultWidth(dr, txt); ;                  //列見出し文）
                sheet.ColumnHeader.Cells[0, columnIdx].HorizontalAlignment = CellHorizontalAlignment.Left;

                // The IME mode is set only when the attribute defines one; SetIme maps "1" to On
                // and every other value to Off.
                if (dr.IME_MODE != null)
                    sheet.Columns[columnIdx].ImeMode = SetIme(dr);

                // A column is editable only when it is visible and not flagged with
                // INPUT_DISABLED_FLG "1".
                sheet.Columns[columnIdx].Locked = dr.INPUT_DISABLED_FLG == "1" || !sheet.Columns[columnIdx].Visible;
                // Dynamic bind names share colIdxList with the fixed names. An attribute whose
                // bind name matched a fixed column name would make Add throw here.
                colIdxList.Add(dr.BindColumnName(), columnIdx);
                //セルの値を格納するテーブルにも項目を追加しておく
                spreadTable.Columns.Add(dr.BindColumnName());
                columnIdx++;
            }
            // The link-path column follows the last dynamic attribute. It is read-only and bound
            // to DOCUMENT_URL, which ChangeFile fills with the chosen file name.
            sheet.ColumnCount = columnIdx + 1;
            //リンクパスの列
            sheet.Columns[columnIdx].Locked = true;
            sheet.Columns[columnIdx].LockBackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
            sheet.ColumnHeader.Cells[0, columnIdx].Text = DmsLanguage.GetText(LabelId.mszControlName0110);
            sheet.ColumnHeader.Cells[0, columnIdx].HorizontalAlignment = CellHorizontalAlignment.Left;
            sheet.SetColumnWidth(columnIdx, 100);
            sheet.BindDataColumn(columnIdx, TBW_FILE.DOCUMENT_URL.ToString());

            //セルの値を格納するテーブルにも項目を追加しておく
            spreadTable.Columns.Add(new DataColumn(TBW_FILE.DOCUMENT_URL.ToString()));

            //リンクパスの列番号
            colIdxList.Add(TBW_FILE.DOCUMENT_URL.ToString(), columnIdx);
            columnIdx++;
            //リンクパス列参照ボタン
            addButtonColumn(sheet, columnIdx, DmsLanguage.GetText(LabelId.mszControlName0195), DmsLanguage.GetText(LabelId.mszControlName0195));
            // The reference button sits immediately after the link path; clicking it runs
            // ChangeFile for that row.
            colIdxList.Add(COLUMNS.BTN_REFERENCE.ToString(), columnIdx);
            columnIdx++;

            // 改訂（共通）
            sheet.ColumnCount = columnIdx + 1;
            // The revision column is editable through the combo cell defined below and is bound to
            // DRAFT_KBN_MAIN.
            sheet.ColumnHeader.Cells[0, columnIdx].Text = DmsLanguage.GetText(LabelId.mszControlName0082);
            sheet.ColumnHeader.Cells[0, columnIdx].HorizontalAlignment = CellHorizontalAlignment.Left;
            sheet.SetColumnWidth(columnIdx, 100);

            // 値区分の改訂種別　コンボボックスセル
            var cbct = new FarPoint.Win.Spread.CellType.ComboBoxCellType();

            cbct = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            // Both arrays are sized from _valueKbnMainList and filled at the same index, so each
            // KOMOKU_NAME shown lines up with its KOMOKU_ID.
            string[] comData = new string[_valueKbnMainList.Rows.Count];
            string[] comName = new string[_valueKbnMainList.Rows.Count];
            int idx = 0;
            foreach (DataRow dr in _valueKbnMainList.Rows)
            {
                comData[idx] = dr["KOMOKU_ID"].ToString();
                comName[idx] = dr["KOMOKU_NAME"].ToString();
                idx++;
            }
            cbct.ItemData = comData;
            cbct.Items = comName;
            // Because EditorValue is ItemData, the bound DRAFT_KBN_MAIN value is the KOMOKU_ID,
            // not the name shown in the list.
            cbct.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            sheet.Columns[columnIdx].CellType = cbct;
            sheet.BindDataColumn(columnIdx, TBW_FILE.DRAFT_KBN_MAIN.ToString());

            //セルの値を格納するテーブルにも項目を追加しておく
            spreadTable.Columns.Add(new DataColumn(TBW_FILE.DRAFT_KBN_MAIN.ToString()));

            colIdxList.Add(TBW_FILE.DRAFT_KBN_MAIN.ToString(), columnIdx);
            columnIdx++;

            //暫定添付ボタン
            addButtonColumn(sheet, columnIdx, DmsLanguage.GetText(LabelId.mszControlName0317), DmsLanguage.GetText(LabelId.mszControlName0317));
            colIdxList.Add(COLUMNS.BTN_UPLOAD.ToString(), columnIdx);
            columnIdx++;

            // チェックインボタン
            addButtonColumn(sheet, columnIdx, DmsLanguage.GetText(LabelId.mszControlName0074), DmsLanguage.GetText(LabelId.mszControlName0074));
            // The check-in button is the last column, so the index is not advanced after it.
            colIdxList.Add(COLUMNS.BTN_CHECKIN.ToString(), columnIdx);

            //スプレッドにデータソースをセットするため
            sheet.DataSource = spreadTable;

            // Button columns are locked like the others. Their lock fore color is set to gray,
            // while every other column uses black.
            for (int col = 0; col < sheet.Columns.Count; col++)
            {
                //ボタンの記載が見えなくなるので、文字色を変える
                sheet.Columns[col].LockForeColor = sheet.Columns[col].CellType is FarPoint.Win.Spread.CellType.ButtonCellType
                    ? Color.Gray : Color.Black;
            }
        }

        protected virtual ImeMode SetIme(ZokuseiKomoku row)
        {
            // The caller invokes this only when IME_MODE is not null.
            return (row.IME_MODE.Equals("1") ? ImeMode.On : ImeMode.Off);
        }

        /// <summary>
        /// 画面初期処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void G0005_SaibanToroku_Load(object sender, EventArgs e)
        {
            selectTitleText = DmsLanguage.GetText(LabelId.mszControlName0066);
            // The wait cursor stays on until the data has been requested and the sheet built.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // 画面ロードのキャンセルにすべてチェックを付ける
            _isCanceled = true;

            // Uses the spread itself when touch layout is enabled, otherwise the parent control of
            // Spd_SaibanList_Sheet1. Only its first sheet is renamed.
            DrawingManagementCommon.FormControl.DmsSpread spr = this.Spd_SaibanList.IsTouchLayoutEnabled ? this.Spd_SaibanList : this.Spd_SaibanList_Sheet1.GetParentSpreadControl();
            // 選択したグループ全部のスプレッドシート名がその属性グループのスプレッドシートになる
            if (spr.SelectionPolicy == FarPoint.Win.Spread.Model.SelectionPolicy.Single)
            {
                // With single selection, the sheet is named after the integer value of
                // TBW_TAIO_RECORD.CONSTRUCTION; otherwise it is named "No.1".
                spr.Sheets[0].Name = ((int)TBW_TAIO_RECORD.CONSTRUCTION).ToString();
            }
            else
            {
                spr.Sheets[0].Name = "No.1";
            }

            // The sheet is built only after the request succeeds, because initSpread depends on
            // the lists it loads. On failure Close is called, but the rest of this handler still
            // runs.
            if (this.getDispData())
            {
                initSpread();
                // The flag is cleared before setSaibanList fills the rows.
                isChangedSaibanDisp = false;
                setSaibanList();
            }
            else
            {
                this.Close();
            }

            // The row add/delete panel is shown only when record names are editable.
            Pnl_RowControl.Visible = isRecordNameEditable;

            this.Cursor = System.Windows.Forms.Cursors.Default;


            // Row header columns cannot be resized on any sheet of the spread.
            foreach (FarPoint.Win.Spread.SheetView sheet in this.Spd_SaibanList.Sheets)
                sheet.RowHeader.Columns.Default.Resizable = false;


            // Width and height are passed to GetLowest together with 85% of the screen's working
            // area. For example, a working area 1920 pixels wide gives a limit of 1632.
            Rectangle working = Screen.GetWorkingArea(this);
            double percent = 0.85;
            this.Width = (int)Common.Util.GetLowest(this.Width, working.Width * percent);
            this.Height = (int)Common.Util.GetLowest(this.Height, working.Height * percent);

            this.toRight(true);

            this.initControl();

            this.focusBox(this.Spd_SaibanList);
        }

        /// <summary>
        /// 属性グループ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void Cmb_ZokuseiGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes raised while the combo box is being filled or while isExcuting is
            // set.
            if (initFlg || isExcuting) return;

            // The new selection becomes the group id for the next request.
            prmZokuseiGroupId = Cmb_ZokuseiGroup.SelectedValue.ToString();

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // A failed or rejected request closes the form and stops the handler.
            if (!this.getDispData())
            {
                this.Close();
                return;
            }
            // 属性column数が変ったら属性グループから再描画
            initSpread();
            // The columns are rebuilt before the rows are reloaded, because the new group can have
            // a different attribute set.
            isChangedSaibanDisp = false;
            setSaibanList();

            this.enableSaiban();

            this.focusBox(this.Spd_SaibanList);

            this.Cursor = System.Windows.Forms.Cursors.Default;

        }

        /// <summary>
        /// Dispatches by comparing the clicked column with the indexes initSpread stored in
        /// colIdxList. Every key used here must therefore exist, or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        protected virtual async void Spd_SaibanList_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            DmsSpread obj = (DmsSpread)sender;
            FarPoint.Win.Spread.SheetView sheet = obj.ActiveSheet;


            // A click reported on the DOCUMENT_URL column runs the record refresh flow instead of
            // choosing a file.
            if (e.Column == colIdxList[TBW_FILE.DOCUMENT_URL.ToString()])
            {
                //FILE_IDが変われば（子）行情報をサーバからあらためて取得してきて最新ファイルを参照できるようにする
                bool iChange = true;
                // The hidden FILE_ID and CONTROL_SOUSA_PICKED cells of the clicked row supply the
                // request parameters.
                string llFileId = sheet.Cells[e.Row, colIdxList[TBW_FILE.FILE_ID.ToString()]].Text;
                string llCtlPircked = sheet.Cells[e.Row, colIdxList[TBW_FILE.CONTROL_SOUSA_PICKED.ToString()]].Text;
                //記録参照可能な属性グループを持つ記録をロックして最新情報を取得
                using (DmsWebRequest lockReq = new DmsWebRequest(this, true))
                {
                    lockReq.WebAPI = CustomWebAPI.CheckFile;
                    lockReq.SetParams(TBW_FILE.FOLDER_ID.ToString(), prmFolderId);
                    lockReq.SetParams(TBW_FILE.FILE_ID.ToString(), llFileId);
                    // If the CheckFile post fails, the click is abandoned with nothing changed.
                    if (!await lockReq.DoPostAsync())
                    {
                        return;
                    }
                    string fileId = lockReq.DeserializeObject<string>(REQ_PARAMS.CheckFile.ToString());
                    // When a file id comes back, a RecordReference search is made for it. On
                    // success, the cached fields are reloaded from that response and the second
                    // request is skipped; on failure, iChange falls back to it. A null id goes
                    // straight to the fallback.
                    if (fileId != null)
                    {
                        iChange = false;
                        using (DmsWebRequest req = new DmsWebRequest(this))
                        {
                            req.WebAPI = CustomWebAPI.RecordReference;
                            req.ProcId = ProcDefine.PROC_SEARCH;
                            req.ProcName = DmsLanguage.GetText(LabelId.mszControlName0099);

                            req.SetParams(REQ_PARAMS.ZokuseiGroupList.ToString(), _ZokuseiGroupList);
                            req.SetParams(REQ_PARAMS.TaioChildRecord.ToString(), Cmb_ZokuseiGroup.Text);
                            req.SetParams(TBW_RECORD.FILE_ID.ToString(), fileId);
                            req.SetParams(REQ_PARAMS.RecordStatus.ToString(), Convert.ToString((int)RecordStatus.NEW_RECORD));
                            req.SetParams(REQ_PARAMS.FolderOrgKbn.ToString(), Convert.ToString(FormControlComponents.StateInfo("FOLDER_ORG_KBN")));
                            req.SetParams(REQ_PARAMS.NotCloseBtn.ToString(), true);

                            Task<bool> taskExe = req.DoPostAsync();
                            // Reading Result makes this inner request wait for its response before
                            // the branch is chosen.
                            if (taskExe.Result)
                            {
                                //クラス変数に読み込む
                                getInitialRequestData(req);
                            }
                            else
                            {
                                iChange = true;
                            }
                        }
                    }
                }
                // The fallback asks G0005_ChangeRecordSelected about the row's file, then
                // reapplies the combo box and the cached fields through setInitData when it
                // succeeds.
                if (iChange)
                {
                    using (DmsWebRequest req = new DmsWebRequest(this, true))
                    {
                        req.WebAPI = CustomWebAPI.G0005_ChangeRecordSelected;
                        req.SetParams(TBW_RECORD.FOLDER_ID.ToString(), prmFolderId);
                        req.SetParams(TBW_RECORD.FILE_ID.ToString(), llFileId);
                        req.SetParams(TBW_FILE.CONTROL_SOUSA_PICKED.ToString(), llCtlPircked);
                        if (!await req.DoPostAsync())
                        {
                            return;
                        }
                        setInitData(req);
                    }
                }
                return;
            }
            else if (e.Column == colIdxList[COLUMNS.BTN_REFERENCE.ToString()])
            {
                // Both the reference button and the Saiban button open the file chooser for the
                // clicked row.
                ChangeFile(e.Row);
                return;
            }
            else if (e.Column == colIdxList[COLUMNS.BTN_SAIBAN.ToString()])
            {
                ChangeFile(e.Row);
                return;
            }
            else if (e.Column == colIdxList[COLUMNS.BTN_UPLOAD.ToString()])
            {
                // The upload button first resets the row with OnlySaiban and refreshes its
                // controls, then runs tempFileAdd.
                OnlySaiban(e.Row);//初期化
                setRecordControl(e.Row, true);
                bool hasError;
                this.tempFileAdd(out hasError,false);
                return;
            }
            else if(e.Column == colIdxList[COLUMNS.BTN_CHECKIN.ToString()])
            {
                // The check-in button hands the clicked row to CheckIn.
                CheckIn(e.Row);
            }
        }

        /// <summary>
        /// Lets the user pick a local file for a row. The file is refused if it clashes with
        /// another row. Otherwise the row is filled from a server lookup by file name, and its
        /// name, extension and full path are stored.
        /// </summary>
        protected virtual void ChangeFile(int rowIdx)
        {
            OpenFileDialog od = new OpenFileDialog();
            od.RestoreDirectory = true;

            FarPoint.Win.Spread.SheetView sheet = Spd_SaibanList.ActiveSheet;
            if (od.ShowDialog() == DialogResult.OK)
            {
                string fileName = Path.GetFileName(od.FileName);
                string extentionName = Path.GetExtension(od.FileName);
                FileInfo fileInfo;
                // A file that fails DmsFileCheck.CheckFile ends the method with the row unchanged.
                if (!DmsFileCheck.CheckFile(od.FileName, out fileInfo, false))
                {
                    return;
                }

                //同じファイルが添付できないようにする
                for (int i = 0; i < sheet.Rows.Count; i++)
                {
                    //自分自身は除く
                    if (i == rowIdx)
                        continue;

                    //添付元ファイル
                    string SourceFileName = Path.GetFileNameWithoutExtension(
                        sheet.Cells[i, colIdxList[TBW_FILE.DOCUMENT_URL.ToString()]].Text);

                    //添付しようとしているファイル
                    string TargetFileName = Path.GetFileNameWithoutExtension(fileName);
                    // Names are compared without extensions and case-sensitively. For example,
                    // report.pdf is refused when another row already links report.dwg, but
                    // Report.pdf is not.
                    if (SourceFileName.Equals(TargetFileName))
                    {
                        DMSMessageBox.ShowMessage("E0079", sheet.Cells[i, colIdxList[TBW_FILE.DOCUMENT_URL.ToString()]].Text);
                        return;
                    }

                    //記録名称の列がある場合は、記録名称の重複チェックも行う
                    if (recordNoIdx > -1)
                    {
                        //未採番以外の場合
                        if (sheet.Cells[i, colIdxList[COLUMNS.STATUS.ToString()]].Value.ToString() != STATUS_NO_SAIBAN)
                        {
                            // With editable record names, the name is read from SAIBAN_VALUE;
                            // otherwise it comes from the record-name column found by initSpread.
                            int colIdx = isRecordNameEditable ? colIdxList[string.Format("{0}", COLUMNS.SAIBAN_VALUE)] : recordNoIdx;
                            string recordNo = sheet.Cells[i, colIdx].Value.ToString();
                            // A file whose base name equals another row's record name is refused;
                            // for example, A-001.pdf clashes with a row whose record name is
                            // A-001.
                            if (TargetFileName == recordNo)
                            {
                                DMSMessageBox.ShowMessage("E0016", sheet.Cells[i, colIdxList[TBW_FILE.DOCUMENT_URL.ToString()]].Text);
                                return;
                            }
                        }
                    }
                }

                bool isSuccess;

                // A failed lookup leaves the row unchanged. An empty result still records the
                // file, but copies no record details.
                DataTable resTable = searchSaibanRecordByFileName(fileName, out isSuccess);

                if (!isSuccess)
                    return;

                if (resTable.Rows.Count > 0)
                {
                    // Only the first matching record's details are copied into the row.
                    setDetailsData(sheet, rowIdx, resTable.Rows[0]);
                }
                sheet.Cells[rowIdx, colIdxList[TBW_FILE.DOCUMENT_URL.ToString()]].Value = fileName;
                sheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_TYPE.ToString()]].Value = Path.GetExtension(od.FileName);
                // LOCAL_PATH keeps the full path, while DOCUMENT_URL shows only the file name.
                sheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Value = od.FileName;
                setRecordControl(rowIdx);
            }
        }

        protected virtual void openMainFile(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = this.Spd_SaibanList.ActiveSheet;
                FarPoint.Win.Spread.Model.CellRange[] sels = sheet.GetSelections();
                // With no rows or no selection, message E0002 is shown and nothing is opened.
                if (sheet.RowCount == 0 || sels.Length == 0)
                {
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.mszControlName0352));
                    return;
                }

                // Each row of each selected range is opened in order. A row index at or beyond
                // RowCount ends that range's loop.
                foreach (FarPoint.Win.Spread.Model.CellRange sel in sels)
                {
                    for (int i =0; i < sel.RowCount; i++)
                    {
                        int rowIdx = sel.Row + i;
                        if (!(rowIdx < sheet.RowCount))
                            break;

                        bool hasError;
                        OpenMainFile(rowIdx, out hasError);
                        // The first row that reports an error stops all further opening, including
                        // in later ranges.
                        if (hasError)
                            return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than propagating out of the menu click.
                ShowException(ex);
            }
        }
    }
}
