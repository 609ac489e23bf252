/*
 * Shows the tree of records below the record in pRecordId in a FarPoint Spread sheet, with one row
 * per record indented by its depth. On Load, getInitData posts to the server for the column
 * definitions and the root row. initSpread turns the column definitions into column indices kept
 * in the int…Column properties, and every later cell read relies on them. Each row keeps its tree
 * state in cells: level, child count, a fetched flag, and a 0/1 expanded value in column
 * intDeploymentColumn. expandRow fetches one level on first expand and afterwards only shows or
 * hides rows, while expandAllRecords fetches every descendant, inserts the rows depth-first
 * through the shared intAddRow cursor, and can be cancelled. The context menu, the filter handlers
 * and the selection helpers all read the same cells, and the selection helpers can drop rows whose
 * security is NG.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json;
using DrawingManagement.Common;
using DrawingManagement.Properties;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagement.Window
{
    public partial class G0009_SeiTenkai : DmsBaseForm
    {
        /// <summary>
        /// Positions of the items in the context menu. The order must match the order in which
        /// initContextMenu adds items, separators included, because Menu_Opening uses each value as
        /// an item index: for example OPEN is 3, the fourth item added.
        /// </summary>
        public enum SPR_CONTEXT_MENU
        {
            // 前世代展開
            ZENTENKAI,
            // 世代展開
            TENKAI,
            /// <summary>
            /// Stands for the first separator (index 2). It is never used for a lookup, but it
            /// keeps the later values lined up with the real item positions.
            /// </summary>
            BAR0,
            // 開く
            OPEN,
            // 属性参照
            PROPERTIES,
            // 実ファイル保存
            SAVEAS,
            // 編集に送る
            SENDTOWORK,
            // 共通に送る
            SENDTOCOMMON,
            BAR1,
            // 世代展開
            SEITENKAI,
            /// <summary>
            /// Index 10, the "expand up" item, which is enabled only when exactly one readable
            /// record is selected.
            /// </summary>
            GYAKUTENKAI,
            // リンク
            LINK,
            BAR2,
            // チェックアウト
            CHECKOUT,
            // チェックイン
            CHECKIN,
            // チェックアウト取消
            CHECKOUT_CANCEL,
        }

        /// <summary>
        /// Positions inside the Open item's drop-down: SOURCE (0) is the real-file entry and
        /// OPEN_PDF (1) is the PDF entry, in the order initContextMenu adds them.
        /// </summary>
        public enum SPR_CONTEXT_SUBMENU_OPEN
        {
            // 実ファイルを開く
            SOURCE,
            // 参照用PDFを開く
            OPEN_PDF
        }

        public G0009_SeiTenkai()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pixels of indent added per tree level. A branch row gets its parent's padding plus 20,
        /// and a leaf row gets its parent's padding plus 40. For example, a parent at 20 gives a
        /// branch child 40 and a leaf child 60.
        /// </summary>
        protected const int paddingPx = 20;
        /// <summary>
        /// Built only by initContextMenu, which runs only when the root row loaded. Until then the
        /// field is null.
        /// </summary>
        protected ContextMenuStrip context;
        /// <summary>
        /// Column 1 holds the tree node cell: a locked text cell for a leaf, or a checkbox cell
        /// showing expand/collapse pictures for a record with children. Its value is 1 when the
        /// node is expanded and 0 when it is collapsed.
        /// </summary>
        protected const int intDeploymentColumn = 1;
        /// <summary>特定の世代展開対象のレコードID</summary>
        public string pRecordId { get; set; }
        /// <summary>配置構成の総行数</summary>
        public int intTotalColumns { get; set; }
        /// <summary>内部管理ID列</summary>
        protected int intIdColumn { get; set; }
        /// <summary>改訂番号列</summary>
        protected int intKaiteiNoColumn { get; set; }
        /// <summary>子レコード数列</summary>
        protected int intCldRecColumn { get; set; }
        /// <summary>レベル列</summary>
        protected int intLevelColumn { get; set; }
        /// <summary>取得済み列</summary>
        protected int intAcquiredColumn { get; set; }
        /// <summary>機密マーク列</summary>
        protected int intSecurityColumn { get; set; }
        /// <summary>ボタン列</summary>
        protected int intBottonColumn { get; set; }
        /// <summary>ファイルアイコン列</summary>
        protected int intFileIcomColumn { get; set; }
        /// <summary>ファイル更新日時列</summary>
        protected int intFileUpdTimeColumn { get; set; }
        /// <summary>部品名称列</summary>
        protected int intRecordNameColumn { get; set; }
        /// <summary>ファイルID列</summary>
        protected int intFileIdColumn { get; set; }
        /// <summary>ファイル名列</summary>
        protected int intFileNameColumn { get; set; }
        /// <summary>書類種別区分列</summary>
        protected int intDocKindKbnColumn { get; set; }
        /// <summary>OI番号列</summary>
        protected int intOiNoColumn { get; set; }

        /// <summary>
        /// Indices of the columns whose header press resets the tree view in sprResult_MouseDown.
        /// initSpread fills it for input types 1–6.
        /// </summary>
        protected List<int> listFilterColumn { get; set; }

        /// <summary>
        /// Insertion cursor shared by expandAll and the recursive addAllChildRecords. Each inserted
        /// row goes at ++intAddRow, so all inserted rows stay in depth-first order directly below
        /// the row being expanded.
        /// </summary>
        protected int intAddRow { get; set; }

        /// <summary>
        /// Column definitions from the initial request. setListData indexes cells by their position
        /// in this list, so the list must be the one initSpread used to build the columns.
        /// </summary>
        protected List<ZokuseiKomoku> ColumnsInfo { get; set; }

        /// <summary>
        /// Replaced by each expandAll call. Btn_Cancel_Click cancels whichever source is current,
        /// so a cancel affects only the expansion in progress.
        /// </summary>
        protected CancellationTokenSource cancelToken;

        protected int intStatusNameColumn { get; set; }

        /// <summary>
        /// Set only when getInitData succeeds. The Shown handler closes the form if it is still
        /// false.
        /// </summary>
        protected bool isShow = false;
        /// <summary>
        /// Maps each SPR_CONTEXT_MENU value to its item index. createMainContextList rebuilds it
        /// after the menu items exist.
        /// </summary>
        protected Dictionary<Enum, int> mainContextIdxList = new Dictionary<Enum, int>();

        /// <summary>
        /// Load builds the labels and then the whole sheet from the server. Any exception is shown
        /// and leaves isShow false, so the Shown handler then closes the form.
        /// </summary>
        protected virtual void G0009_SeiTenkai_Load(object sender, EventArgs e)
        {
            try
            {
                // In the designer there is no server or user context, so nothing is loaded.
                if (DesignMode) return;

                // ラベル設定
                initLabel();

                // Only a fully successful initial request marks the form as showable.
                if (getInitData())
                {
                    isShow = true;
                }
            }
            catch (Exception exp)
            {
                ShowException(exp);
            }
        }

        /// <summary>
        /// 初期処理
        /// 各種コントロールの初期化処理・初期値の設定を行う
        /// </summary>
        /// <returns>true：成功：false：失敗</returns>
        protected virtual bool getInitData()
        {
            // Posts the RecordId to this form's Web API with the init process id and uses the
            // Spread label text as the process name. It returns true only when the post succeeds
            // and the server sends back no message id.
            var bOk = false;

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0009_SeiTenkai;
                req.SetParams("RecordId", pRecordId);
                req.ProcId = ProcDefine.PROC_ID_INIT;
                req.ProcName = DmsLanguage.GetText(LabelId.Lbl_SeiTenkai);
                // Reading Result blocks Load until the post completes, so the sheet is filled
                // before the form first shows.
                var task = req.DoPostAsync(true);
                if (task.Result)
                {
                    // A non-blank ResMessageId means the server answered with a message instead of
                    // data. The result stays false, and the form will close in Shown.
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // bOk is set before the result is applied, so a response with no columns
                        // or no root row still counts as success and the form stays open.
                        bOk = true;
                        SetInitRequestResult(req);
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// リクエスト結果セット処理
        /// 初期表示の処理を行う。
        /// </summary>
        /// <param name="req">リクエスト</param>
        protected virtual void SetInitRequestResult(DmsWebRequest req)
        {
            // Builds the columns first and then writes the root record into row 0. With no column
            // definitions the sheet is left as it is and no menu is created.
            ColumnsInfo = getColumnsInfo(req);
            if (ColumnsInfo == null || ColumnsInfo.Count == 0)
            {
                return;
            }
            initSpread(ColumnsInfo);
            var RootData = req.DeserializeObject<DataTable>("RootData");
            // With no root record, the single row that initSpread created is removed and the sheet
            // stays empty.
            if (RootData == null || RootData.Rows.Count == 0)
            {
                SheetView wkSheet = Spr_Result.ActiveSheet;
                wkSheet.Rows.Clear();
            }
            else
            {
                // Only the first root row is used. It goes to sheet row 0 at level 0 with zero
                // parent padding.
                DataRow rd = RootData.Rows[0];

                setListData(rd, ColumnsInfo, 0, 0, 0);
                // The context menu is created only once a root row exists.
                initContextMenu();
            }
        }

        /// <summary>
        /// Virtual hook that reads the "ColumnsInfo" list from the response, so a derived form can
        /// supply other columns.
        /// </summary>
        protected virtual List<ZokuseiKomoku> getColumnsInfo(DmsWebRequest req)
        {
            return req.DeserializeObject<List<ZokuseiKomoku>>("ColumnsInfo");
        }

        /// <summary>
        /// Resets the sheet to one empty row and one column per definition, read-only with
        /// multi-row selection. It also hides the cancel panel, then walks ColumnsInfo once,
        /// recording column indices, header texts, cell types, filters and widths by list position.
        /// </summary>
        protected virtual void initSpread(List<ZokuseiKomoku> ColumnsInfo)
        {
            SheetView wkSheet = Spr_Result.ActiveSheet;
            wkSheet.ClearRange(0, 0, wkSheet.Rows.Count, wkSheet.Columns.Count, false);
            wkSheet.RowCount = 1;
            wkSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
            wkSheet.SelectionStyle = SelectionStyles.SelectionColors;
            wkSheet.SelectionBackColor = Color.LightSkyBlue;
            Spr_Result.PaintActiveCellInSelection = true;
            wkSheet.RowHeader.Visible = false;
            // The column count equals the number of definitions, so a definition's position in
            // ColumnsInfo is its sheet column index everywhere else.
            intTotalColumns = ColumnsInfo.Count;
            wkSheet.ColumnCount = intTotalColumns;
            wkSheet.Protect = true;

            Lbl_Cancel.Visible = false;
            Pnl_Cancel.Visible = false;
            Btn_Cancel.Visible = false;
            Btn_Cancel.Enabled = false;

            Btn_Cancel.Text = DmsLanguage.GetText(LabelId.Btn_Cancel);
            Lbl_Cancel.Text = DmsLanguage.GetText(LabelId.Lbl_Proc);
            // Enables the Spread's own auto-filter drop-downs. sprResult_AutoFilteredColumn then
            // turns a filter result into a tree-aware set of visible rows.
            wkSheet.AutoFilterMode = AutoFilterMode.EnhancedContextMenu;
            CellHorizontalAlignment alignment = CellHorizontalAlignment.Left;
            listFilterColumn = new List<int>();
            //ヘッダセル設定
            Spr_Result.PaintSelectionHeader = false;
            EnhancedColumnHeaderRenderer render = new EnhancedColumnHeaderRenderer(
                   SystemColors.Control, SystemColors.Control, SystemColors.ControlDark,
                   SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            render.VisualStyles = VisualStyles.Off;
            wkSheet.ColumnHeader.DefaultStyle.Renderer = render;
            int setColumn = 0;
            foreach (var columnsInfo in ColumnsInfo)
            {
                // Records where each known item id landed. An id missing from ColumnsInfo leaves
                // its property at the previous value, which is 0 on first load, so writes meant
                // for that column would go to column 0.
                switch (columnsInfo.ZOKUSEI_KOMOKU_ID)
                {
                    case "RECORD_ID":
                        intIdColumn = setColumn;
                        break;
                    case "KAITEI_NO":
                        intKaiteiNoColumn = setColumn;
                        break;
                    case "CRECORD_COUNT":
                        intCldRecColumn = setColumn;
                        break;
                    case "LEVEL":
                        intLevelColumn = setColumn;
                        break;
                    case "CGET_ZUMI":
                        intAcquiredColumn = setColumn;
                        break;
                    case "SECURITY":
                        intSecurityColumn = setColumn;
                        break;
                    case "BTN_GYAKU_TENKAI":
                        intBottonColumn = setColumn;
                        break;
                    case "FILE_IMAGE":
                        intFileIcomColumn = setColumn;
                        break;
                    case "FILE_UPD_TIME":
                        intFileUpdTimeColumn = setColumn;
                        break;
                    case "RECORD_NAME":
                        intRecordNameColumn = setColumn;
                        break;
                    case "FILE_ID":
                        intFileIdColumn = setColumn;
                        break;
                    case "FILE_NAME":
                        intFileNameColumn = setColumn;
                        break;
                    case "DOC_KIND_KBN":
                        intDocKindKbnColumn = setColumn;
                        break;
                    case "OI_NO":
                        intOiNoColumn = setColumn;
                        break;
                }
                //ヘッダ
                Cell cell = wkSheet.ColumnHeader.Cells[0, setColumn];
                // The header text comes from the definition's ColumnHeaderName, and every header
                // is left-aligned.
                cell.Text = columnsInfo.ColumnHeaderName();
                cell.HorizontalAlignment = alignment;
                //セル
                Column col = wkSheet.Columns[setColumn];
                // INPUT_TYPE picks the column's behaviour. Types 1, 2, 3 and 6 are locked,
                // filterable and listed in listFilterColumn. Types 4 and 5 are listed and
                // filterable except for the ZUBAN_TENKAI and FILE_IMAGE items. Type 7 is locked
                // with no filter. Type 8 is a button with localized text. Type 9 gets only its
                // cell type, and type 10 is left untouched.
                switch (Convert.ToInt32(columnsInfo.INPUT_TYPE))
                {
                    case 1:
                        col.CellType = columnsInfo.createZokuseiCellType();
                        col.AllowAutoFilter = true;
                        listFilterColumn.Add(setColumn);
                        col.Locked = true;
                        break;
                    case 2:
                        col.CellType = columnsInfo.createZokuseiCellType();
                        col.AllowAutoFilter = true;
                        listFilterColumn.Add(setColumn);
                        col.Locked = true;
                        break;
                    case 3:
                        col.CellType = columnsInfo.createZokuseiCellType();
                        col.AllowAutoFilter = true;
                        listFilterColumn.Add(setColumn);
                        col.Locked = true;
                        break;
                    case 4:
                        col.CellType = columnsInfo.createZokuseiCellType();
                        // The ZUBAN_TENKAI column still goes into listFilterColumn, so pressing
                        // its header resets the tree, but it offers no filter drop-down.
                        if (columnsInfo.ZOKUSEI_KOMOKU_ID.Equals("ZUBAN_TENKAI"))
                        {
                            col.AllowAutoFilter = false;
                        }
                        else
                        {
                            col.AllowAutoFilter = true;
                        }
                        listFilterColumn.Add(setColumn);
                        break;
                    case 5:
                        col.CellType = columnsInfo.createZokuseiCellType();
                        // FILE_IMAGE holds the hyperlink/preview cell set by setListData, so it
                        // gets no filter drop-down.
                        if (columnsInfo.ZOKUSEI_KOMOKU_ID.Equals("FILE_IMAGE"))
                        {
                            col.AllowAutoFilter = false;
                        }
                        else
                        {
                            col.AllowAutoFilter = true;
                        }
                        listFilterColumn.Add(setColumn);
                        break;
                    case 6:
                        col.CellType = columnsInfo.createZokuseiCellType();
                        col.AllowAutoFilter = true;
                        listFilterColumn.Add(setColumn);
                        col.Locked = true;
                        break;
                    case 7:
                        col.CellType = columnsInfo.createZokuseiCellType();
                        // Type 7 is locked and gets no filter, and it is left out of
                        // listFilterColumn, so pressing its header does not reset the tree.
                        col.Locked = true;
                        break;
                    case 8:
                        col.CellType = columnsInfo.createZokuseiCellType();
                        ((ButtonCellType)col.CellType).Text = DmsLanguage.GetText(LabelId.Btn_GotoSeiTenkai);
                        break;
                    case 9:
                        col.CellType = columnsInfo.createZokuseiCellType();
                        break;
                    case 10: // 拡張プロパティ
                        break;
                }
                wkSheet.SetColumnWidth(setColumn, columnsInfo.WIDTH);
                // A width of 0 hides the column but keeps its data. The id, level, child-count and
                // acquired columns can be configured this way and still feed the tree logic.
                if (columnsInfo.WIDTH == 0)
                {
                    wkSheet.Columns[setColumn].Visible = false;
                }

                //書式
                if (!string.IsNullOrEmpty(columnsInfo.INPUT_FORM))
                {
                    // A non-empty INPUT_FORM replaces whatever cell type the switch set with a
                    // plain formatted cell, even for button columns.
                    var cellType = new GeneralCellType();
                    cellType.FormatString = columnsInfo.INPUT_FORM;
                    col.CellType = cellType;
                }

                // The up-expansion button column is hidden in the Standard system mode and shown
                // in any other mode, whatever its width made it.
                if (columnsInfo.ZOKUSEI_KOMOKU_ID.Equals("BTN_GYAKU_TENKAI"))
                {
                    col.Visible = false;
                    if (!SystemVariable.SystemMode.Equals(DmsCommonConstValue.SystemMode.Standard))
                    {
                        col.Visible = true;
                    }
                }
                setColumn++;
            }
            // A new int[1] holds the single index 0, so only the root row 0 is listed as
            // unfiltered.
            var unfilteredRows = new int[1];
            wkSheet.RowFilter.UnfilteredRows = unfilteredRows;
        }


        /// <summary>
        /// ラベルの初期化
        /// 各ラベルの表示文言を設定する。
        /// </summary>
        protected void initLabel()
        {
            // Sets the caption in front of the ":" label. Lbl_setUseFilter to its right later
            // shows the header of the column being filtered.
            Lbl_Filter.Text = DmsLanguage.GetText(LabelId.Lbl_AllFilter);
        }

        /// <summary>
        /// スプレッドデータ設定処理
        /// Spreadに取得したデータを設定する
        /// </summary>
        /// <param name="RootData">派生展開対象のレコードID</param>
        /// <param name="ColumnsInfo">フォーム固有項目情報取得結果列の情報</param>
        /// <param name="WriteRow">Spreadの描画対象行</param>
        /// <param name="pPaddLeft">1つ上の階層のパディング値</param>
        /// <param name="level">レベル</param>
        protected virtual void setListData(DataRow RootData, List<ZokuseiKomoku> ColumnsInfo, int WriteRow, int pPaddLeft, int level)
        {
            // Writes one record into row WriteRow. First come the fixed tree columns, then every
            // column whose group+item key exists in the record, then the node cell in column 1,
            // then the preview cell and the update time. The row must already exist, because
            // callers insert it beforehand.
            var sheet = Spr_Result.ActiveSheet;
            sheet.Cells[WriteRow, intIdColumn].Value = RootData["RECORD_ID"];
            sheet.Cells[WriteRow, intKaiteiNoColumn].Value = RootData["KAITEI_NO"];
            var count = Convert.ToInt32(RootData["CRECORD_COUNT"]);
            sheet.Cells[WriteRow, intCldRecColumn].Value = count;
            sheet.Cells[WriteRow, intLevelColumn].Value = level;
            // New rows start with their children not fetched. The string "0" and later "1" are
            // converted with Convert.ToInt32 when read.
            sheet.Cells[WriteRow, intAcquiredColumn].Value = "0";
            sheet.Cells[WriteRow, intSecurityColumn].Value = RootData["SECURITY"];
            sheet.Cells[WriteRow, intRecordNameColumn].Value = RootData["RECORD_NAME"];
            sheet.Cells[WriteRow, intFileIdColumn].Value = RootData["FILE_ID"];
            sheet.Cells[WriteRow, intFileNameColumn].Value = RootData["FILE_NAME"];
            sheet.Cells[WriteRow, intDocKindKbnColumn].Value = RootData["DOC_KIND_KBN"];
            sheet.Cells[WriteRow, intOiNoColumn].Value = RootData["OI_NO"];

            // i follows the ColumnsInfo position, which is the sheet column index set up by
            // initSpread.
            var i = 0;
            foreach (var ZokColumn in ColumnsInfo)
            {
                string groupId = ZokColumn.ZOKUSEI_GROUP_ID;
                string komokuId = ZokColumn.ZOKUSEI_KOMOKU_ID;
                // Record columns are named by the group id and item id joined together. Columns
                // that the row data lacks keep whatever was written above.
                if(RootData.Table.Columns.Contains(groupId + komokuId))
                {
                    sheet.Cells[WriteRow, i].Value = RootData[groupId + komokuId];
                }
                i++;
            }

            // 子要素が存在しない場合、Linkを張らない（前世代制御用）
            if (count == 0)
            {
                // Leaf node: a locked text cell showing the record name, with no expand picture.
                var cell = new TextCellType();
                var sCell = sheet.Cells.Get(WriteRow, intDeploymentColumn);
                sCell.CellType = cell;
                sCell.Locked = true;
                sCell.Value = RootData["RECORD_NAME"];
                var wkpad = new CellPadding();
                // Row 0 gets just 20. Deeper leaves get parent + 40. For example, under a branch
                // padded 40 a leaf gets 80, while a branch sibling would get 60.
                if (WriteRow != 0)
                {
                    wkpad.Left = paddingPx + pPaddLeft + paddingPx;
                }
                else
                {
                    wkpad.Left = paddingPx;
                }
                sCell.CellPadding = wkpad;
            }
            // 子要素が存在する場合、Linkを張る（前世代制御用）
            else
            {
                // Branch node: a checkbox whose unchecked picture is "expand" and whose checked
                // picture is "collapse", with the record name as its caption. Its 0/1 value is the
                // expanded flag.
                var cell = new CheckBoxCellType();
                cell.Caption = RootData["RECORD_NAME"].ToString();
                cell.FocusRectangle = FocusRectangle.HorizontalLight;
                cell.Picture.False = Resources.expand;
                cell.Picture.FalsePressed = Resources.expand;
                cell.Picture.True = Resources.collapse;
                cell.Picture.TruePressed = Resources.collapse;
                sheet.Cells.Get(WriteRow, intDeploymentColumn).CellType = cell;
                // A branch in row 0 keeps the cell's default padding. Deeper branches get their
                // parent's padding + 20.
                if (WriteRow != 0)
                {
                    //**************
                    // パディングを設定する
                    //**************
                    var wkpad = new CellPadding();
                    wkpad.Left = pPaddLeft + paddingPx;
                    sheet.Cells.Get(WriteRow, intDeploymentColumn).CellPadding = wkpad;
                }
            }

            // ファイル列にPDFカラムセル設定
            var cell2 = new HyperLinkCellType();
            // Only the three SECURITY codes "1", "3" and "7" get the preview picture. Other rows
            // get a plain hyperlink cell with no image.
            if (((RootData["SECURITY"].ToString() == "1") || (RootData["SECURITY"].ToString() == "3")) || (RootData["SECURITY"].ToString() == "7"))
            {
                cell2.BackgroundImage = new Picture(Resources.preview);
                cell2.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
            }

            sheet.Cells[WriteRow, intFileIcomColumn].CellType = cell2;

            String wkFileUpdtime;

            //アドレス(LINK)列
            wkFileUpdtime = RootData["FILE_UPD_TIME"].ToString();

            // An empty update time leaves the cell unset. Any other text goes through
            // DateTime.Parse, which throws on unparseable text, and the calling handler shows the
            // exception.
            if (wkFileUpdtime != "")
            {
                DateTime dateTimeValue = DateTime.Parse(wkFileUpdtime);
                sheet.Cells[WriteRow, intFileUpdTimeColumn].Value = dateTimeValue;
            }
        }
        /// <summary>
        /// コンテキストメニュー初期化
        /// </summary>
        protected virtual void initContextMenu()
        {
            // Builds the menu in a fixed order: two expand items, a separator, Open (source/PDF),
            // Properties, Save As (source/PDF), send to work and common, a separator, down/up/link
            // items, a separator, then the three check-out items. This order is what
            // SPR_CONTEXT_MENU indexes.
            context = new ContextMenuStrip();

            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_Expand_All_Records), null, expandAllRecords);
            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_Expand) + "/" + DmsLanguage.GetText(LabelId.ContextMenu_Collapse), null, menuExpand_Click);

            context.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem menuOpen = new ToolStripMenuItem();
            menuOpen.Text = DmsLanguage.GetText(LabelId.ContextMenu_Open);
            menuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.ContextMenu_Source), null, menuOpen_Click);
            menuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.ContextMenu_PDF), null, menuOpenPDF_Click);
            context.Items.Add(menuOpen);
            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_Properties), null, menuProperties_Click);

            ToolStripMenuItem menuSaveAs = new ToolStripMenuItem();
            menuSaveAs.Text = DmsLanguage.GetText(LabelId.ContextMenu_SaveRealFileAs);
            menuSaveAs.DropDownItems.Add(DmsLanguage.GetText(LabelId.ContextMenu_Source), null, menuSaveAs_Click);
            menuSaveAs.DropDownItems.Add(DmsLanguage.GetText(LabelId.ContextMenu_PDF), null, menuSaveAsPDF_Click);
            context.Items.Add(menuSaveAs);

            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_SendWork), null, menuSendToWork_Click);
            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_SendCommon), null, menuSendToCommon_Click);

            context.Items.Add(new ToolStripSeparator());

            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_ExpandToDown), null, menuLinkToDown_Click);
            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_ExpandToUp), null, menuLinkToUp_Click);
            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_OpenToLink), null, menuSetLink_Click);

            context.Items.Add(new ToolStripSeparator());

            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_Checkout), null, menuCheckOut_Click);
            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_Checkin), null, menuCheckIn_Click);
            context.Items.Add(DmsLanguage.GetText(LabelId.ContextMenu_CheckoutCancel), null, menuCheckOutCancel_Click);

            // Must run after all items are added, so that the indices stored in the map match real
            // items.
            createMainContextList();
            
            // Enable and visible states are recomputed on every opening, based on the current
            // selection and permissions.
            context.Opening += Menu_Opening;
        }

        /// <summary>
        /// コンテキストメニューからメニューキーを取得するための辞書を作成する
        /// </summary>
        protected virtual void createMainContextList()
        {
            // Rebuilds the map from scratch, so calling it again does not add duplicate keys. Each
            // value maps to its own integer, for example CHECKIN → 14.
            mainContextIdxList = new Dictionary<Enum, int>();
            foreach (var valType in Enum.GetNames(typeof(SPR_CONTEXT_MENU)))
            {
                var val = (SPR_CONTEXT_MENU)Enum.Parse(typeof(SPR_CONTEXT_MENU), valType);
                mainContextIdxList.Add(val, (int)val);
            }
            // Writes each name : index pair to the console output.
            foreach (Enum menu in mainContextIdxList.Keys)
            {
                Console.WriteLine(string.Format("{0} : {1}", menu, mainContextIdxList[menu]));
            }
        }

        /// <summary>
        /// コンテキストメニュー表示前処理
        /// コンテキストメニューを表示する条件を作成する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void Menu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Recomputes the menu for the current selection. Every item is reset to enabled
                // first, because an earlier opening may have disabled some, and then permission
                // and selection rules turn items off.
                SheetView wkSheet = Spr_Result.ActiveSheet;
                var clickRow = wkSheet.ActiveRowIndex;
                // 行が未選択の場合はメニュー表示しない
                if (clickRow < 0)
                {
                    // Cancelling the Opening event stops the menu from showing at all when there
                    // is no active row.
                    e.Cancel = true;
                    return;
                }
                ContextMenuStrip menu = (ContextMenuStrip)sender;
                // Records with NG security are already removed here, so the single-record items
                // below count only readable rows.
                List<string> recordIds = getSelectedRecordIdList();
                // 機密等が除外された対象のレコードから参照メニューの有効・無効制御を行う
                menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.ZENTENKAI]].Enabled = true;
                // Enables the two expand items, Open with both of its sub-items, Properties, Save
                // As, send to work and the three check-out items before any rule is applied.
                menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.TENKAI]].Enabled = true;
                menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]].Enabled = true;
                ((ToolStripMenuItem)menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]]).DropDownItems[(int)SPR_CONTEXT_SUBMENU_OPEN.SOURCE].Enabled = true;
                ((ToolStripMenuItem)menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]]).DropDownItems[(int)SPR_CONTEXT_SUBMENU_OPEN.OPEN_PDF].Enabled = true;
                menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROPERTIES]].Enabled = true;
                menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAVEAS]].Enabled = true;
                menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDTOWORK]].Enabled = true;
                menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = true;
                menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT]].Enabled = true;
                menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT_CANCEL]].Enabled = true;

                // 共通ツリー登録が有効でない場合は共通送り非表示
                if (!OptionSettings.IsCommonFolderTree())
                {
                    // The send-to-common item is hidden rather than disabled when the common
                    // folder tree option is off.
                    menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDTOCOMMON]].Visible = false;
                }

                // チェックインの利用権確認
                if (!DmsCommand.GetInstance().HasCheckInAuth(this))
                {
                    // Without check-in rights, all three check-out related items are disabled
                    // together.
                    menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = false;
                    menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT]].Enabled = false;
                    menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT_CANCEL]].Enabled = false;
                }

                // 属性参照のアクセスレベル確認
                if (UserInfo.GetInstance().checkAccessLevel(FormId.PROPERTIES, SECURITY.NG))
                {
                    // Properties is disabled when checkAccessLevel reports the NG level for the
                    // properties form.
                    menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROPERTIES]].Enabled = false;
                }

                // 開けるレコードが選択されているかのチェック
                if (recordIds.Count == 1)
                {
                    // Down expansion, up expansion and link each open a window for a single
                    // record, so they are enabled only when exactly one readable record is
                    // selected. Two selected rows with the same id count once, because the id list
                    // has no duplicates.
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.GYAKUTENKAI]].Enabled = true;
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEITENKAI]].Enabled = true;
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.LINK]].Enabled = true;
                }
                else
                {
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.GYAKUTENKAI]].Enabled = false;
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEITENKAI]].Enabled = false;
                    context.Items[mainContextIdxList[SPR_CONTEXT_MENU.LINK]].Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 全ての世代展開イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected async void expandAllRecords(object sender, EventArgs e)
        {
            
            // Shows the cancel panel and button while the expansion runs, so Btn_Cancel_Click can
            // cancel the current row's expansion.
            Lbl_Cancel.Visible = true;
            Pnl_Cancel.Visible = true;
            Btn_Cancel.Visible = true;
            Btn_Cancel.Enabled = true;

            // The sheet is hidden while rows are inserted, and shown again once every selected row
            // is processed.
            Spr_Result.Visible = false;

            SheetView wkSheet = Spr_Result.ActiveSheet;
            List<int> clickRows = new List<int>();

            // 全てのセルの展開対象を抽出する
            CellRange[] cr = wkSheet.GetSelections();
            // Collects every row of every selected range. Rows in overlapping ranges are listed
            // more than once.
            foreach (CellRange crange in cr)
            {
                for (int i = 0; i < crange.RowCount; i++)
                {
                    int row = crange.Row + i;
                    clickRows.Add(row);
                }
            }
            // 昇順ソート
            clickRows.Sort();
            // 下の行から処理
            for (int count = 0; count < clickRows.Count; count++)
            {
                // Processes the highest row first, so rows inserted below it do not shift the
                // indices of the rows still waiting. For example, with rows 2 and 5 selected,
                // expanding 5 leaves row 2 in place.
                int clickRow = clickRows[clickRows.Count - 1 - count];
                var expandType = wkSheet.Cells[clickRow, intDeploymentColumn].Text;
                // 世代非展開済みの場合のみ、処理を行う
                if (expandType.Length == 0 || expandType.Equals("False"))
                {

                    // Only collapsed nodes (checkbox text empty or "False") are expanded. Leaf
                    // rows show their name as text, so they either fail this test or end early in
                    // expandAll because their child count is 0.
                    await expandAll(clickRow);
                }
            }
            
            // After the last row is processed, the cancel panel is hidden again and the sheet is
            // shown.
            Lbl_Cancel.Visible = false;
            Pnl_Cancel.Visible = false;
            Btn_Cancel.Visible = false;
            Btn_Cancel.Enabled = false;
            

            Spr_Result.Visible = true;
        }

        /// <summary>
        /// 再帰的に世代を展開する
        /// </summary>
        /// <param name="clickRow">展開対象の行</param>
        protected virtual async Task expandAll(int clickRow)
        {
            // A fresh source for each row, so a cancel made during one row's expansion does not
            // stop expandAllRecords from moving on to the next row.
            cancelToken = new CancellationTokenSource();

            SheetView wkSheet = Spr_Result.ActiveSheet;
            var selectRecordId = wkSheet.Cells[clickRow, intIdColumn].Text; // 展開対象の内部レコードID
            var rowsNum = wkSheet.Rows.Count; // スプレッドの行の数
            int cldRecordsNum = Convert.ToInt32(wkSheet.Cells[clickRow, intCldRecColumn].Value); // 子レコード数
            // A row with no children has nothing to fetch, so the method returns before any
            // request.
            if (cldRecordsNum == 0) return;
            var colLevel = Convert.ToInt32(wkSheet.Cells[clickRow, intLevelColumn].Value); // 展開対象の階層数

            //***********
            //  子レコードの子要素が1つでも存在するかを取得する
            //***********
            try
            {
                // Asks for every descendant of the record at once (PROC_ID_CHILD_ALL), passing its
                // id and level. The rows are then rebuilt from that one table.
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = CustomWebAPI.SeiTenkai;
                    req.SetParams("pRecordId", selectRecordId);
                    req.SetParams("pLevel", colLevel.ToString());
                    req.ProcId = ProcDefine.PROC_ID_CHILD_ALL;
                    var task = await req.DoPostAsync(true);
                    if (task)
                    {
                        if (string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            // The table holds all descendants. Each row names its parent in
                            // PRECORD_ID and its depth in LV, which lets the tree be rebuilt level
                            // by level from the table alone.
                            var AllChildData = JsonConvert.DeserializeObject<DataTable>(req.ResJson["AllChildData"].ToString());
                            if (AllChildData.Rows.Count > 0)
                            {
                                var level = Convert.ToInt32(wkSheet.Cells[clickRow, intLevelColumn].Value);

                                var cnt = 0;

                                // 選択対象のレコードより下階層のレコードをカウントする。（非表示レコードはスキップ）
                                for (int i = clickRow + 1; i < rowsNum; i++)
                                {
                                    // Counts the rows directly below clickRow that are deeper than
                                    // it, hidden ones included, stopping at the first row at the
                                    // same or a lower level. For example, clickRow 3 at level 1
                                    // with rows 4–6 at level 2 and row 7 at level 1 gives cnt = 3.
                                    if (level < Convert.ToInt32(wkSheet.Cells[i, intLevelColumn].Value))
                                    {
                                        cnt++;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                // 選択対象のレコードより下階層に表示されているレコードがあれば、削除する（再帰的に表示されるのを防ぐ）
                                if (cnt != 0)
                                {
                                    // Deletes the earlier partial or full expansion, so the full
                                    // subtree is not inserted a second time under the same node.
                                    wkSheet.RemoveRows(clickRow + 1, cnt);
                                }

                                // The scheduler from FromCurrentSynchronizationContext runs the
                                // lambda on the UI thread, which is required because it adds and
                                // writes Spread rows.
                                await Task.Factory.StartNew(() =>
                                {
                                    // The cursor starts at the node itself, so the first child
                                    // goes in at clickRow + 1.
                                    intAddRow = clickRow;
                                    // The children's padding is computed from the node's current
                                    // padding in column 1.
                                    var pPaddLeft = wkSheet.Cells[clickRow, intDeploymentColumn].CellPadding.Left;
                                    // Takes only the direct children: rows whose parent is this
                                    // record and whose LV is one deeper than the node's level.
                                    var childs = AllChildData.Select(String.Format("PRECORD_ID = '{0}' and LV = {1}", selectRecordId, level + 1));

                                    // This runs on the UI thread through the current
                                    // synchronization context, so InvokeRequired is false here and
                                    // the rows are inserted directly.
                                    if (Spr_Result.InvokeRequired)
                                    {
                                        Spr_Result.Invoke(new MethodInvoker(
                                            delegate ()
                                            {
                                                foreach (var child in childs)
                                                {
                                                    intAddRow++;
                                                    wkSheet.AddRows(intAddRow, 1);
                                                    setListData(child, ColumnsInfo, intAddRow, pPaddLeft, level + 1);

                                                    var wkpPaddLeft = wkSheet.Cells[intAddRow, intDeploymentColumn].CellPadding.Left;

                                                    var wkchildRecordsNum = Convert.ToInt32(child["CRECORD_COUNT"]);
                                                    if (wkchildRecordsNum != 0) // wkchildRecordsNumが0の時は子要素に遷移しない
                                                    {
                                                        addAllChildRecords(clickRow, wkpPaddLeft, AllChildData);
                                                    }
                                                }
                                            }
                                        ));
                                    }
                                    else
                                    {
                                        // Inserts each child and, if it has children of its own,
                                        // all of that child's descendants before the next sibling.
                                        // For example, with children A (one child A1) and B of
                                        // node row 0, the rows become A=1, A1=2, B=3.
                                        foreach (var child in childs)
                                        {
                                            intAddRow++;
                                            wkSheet.AddRows(intAddRow, 1);
                                            setListData(child, ColumnsInfo, intAddRow, pPaddLeft, level + 1);

                                            var wkpPaddLeft = wkSheet.Cells[intAddRow, intDeploymentColumn].CellPadding.Left;

                                            var wkchildRecordsNum = Convert.ToInt32(child["CRECORD_COUNT"]);
                                            if (wkchildRecordsNum != 0) // 子数が0の時は子要素に遷移しない
                                            {
                                                // At this moment intAddRow points at the child just
                                                // inserted, so addAllChildRecords marks that row as
                                                // fetched and expanded and fills its subtree below
                                                // it.
                                                addAllChildRecords(clickRow, wkpPaddLeft, AllChildData);
                                            }
                                        }
                                    }
                                    // A cancel requested by the time the rows are in place removes
                                    // the whole inserted subtree again and marks the node
                                    // collapsed and not fetched. The returned int is only the
                                    // task's result.
                                    if (cancelToken.IsCancellationRequested)
                                    {
                                        cancelAfterProc(clickRow);
                                        return 1;
                                    }
                                    else
                                    {
                                        // Marks the node as fetched and expanded. A later collapse
                                        // and expand then only toggles visibility, without another
                                        // request.
                                        wkSheet.Cells[clickRow, intAcquiredColumn].Value = "1";
                                        wkSheet.Cells[clickRow, intDeploymentColumn].Value = 1;
                                        if (cancelToken.IsCancellationRequested)
                                        {
                                            cancelAfterProc(clickRow);
                                            return 1;
                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }
                                }, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the request or the row building are shown, and expandAllRecords
                // continues with the next row.
                ShowException(ex);
            }
        }

        /// <summary>
        /// Virtual wrapper that fetches the current file info of the given records through
        /// DmsCommand.
        /// </summary>
        protected virtual List<DmsRecordFile> getRecordInfo(string[] recordIds)
        {
            return DmsCommand.GetInstance().GetCurrentInfo(this, recordIds, false);
        }

        /// <summary>
        /// 世代展開(1階層のみ)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected void menuExpand_Click(object sender, EventArgs e)
        {
            // Clears the status text and toggles one level of the active row, the same as clicking
            // its node cell.
            try
            {
                StatusMessage = "";
                SheetView wkSheet = Spr_Result.ActiveSheet;
                var wkActiveRow = wkSheet.ActiveRow.Index;

                // expandRow does nothing when the active row is a leaf.
                expandRow(wkActiveRow);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 開くクリック
        /// 図番から実ファイルを開く。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuOpen_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                SheetView wkSheet = Spr_Result.ActiveSheet;
                // NG-security rows are left out. When nothing readable is selected, the command is
                // skipped.
                string[] recordIds = getSelectedRecordIds();
                if (recordIds.Length < 1) return;
                DmsCommand.GetInstance().OpenMainFile(this, recordIds);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 参照用PDFを開くクリック
        /// 図番から参照用PDFファイルを開く。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuOpenPDF_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                SheetView wkSheet = Spr_Result.ActiveSheet;
                // false keeps NG-security rows, so the reference PDF can be opened for them,
                // unlike the real file above.
                string[] recordIds = getSelectedRecordIds(false);
                if (recordIds.Length < 1) return;
                DmsCommand.GetInstance().OpenRefFile(this, recordIds);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性参照クリック
        /// 画面上で選択されている図番の属性表示
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuProperties_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView wkSheet = Spr_Result.ActiveSheet;
                string[] recordIds = getSelectedRecordIds();
                // OpenProperties returns at once on an empty id list.
                OpenProperties(recordIds);

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Opens the properties window for the selected records, after removing ids that the main
        /// form reports as already open.
        /// </summary>
        protected virtual void OpenProperties(string[] recordIds)
        {
            if (recordIds == null || recordIds.Length == 0) return;
            // 属性の重複チェック
            string[] targetIds;
            // Stops when no id is left after the duplicate check.
            if (!CheckPropertieOpen(recordIds, out targetIds)) return;
            // 属性の重複チェックがOKの場合、属性を起動
            G0004_Property g0004Dialog = new G0004_Property(targetIds);
            OpenNewProperty(targetIds);
        }

        /// <summary>
        /// Returns false on empty input or when the main form's duplicate check leaves nothing.
        /// Otherwise targetIds holds the ids still to open.
        /// </summary>
        protected virtual bool CheckPropertieOpen(string[] recordIds, out string[] targetIds)
        {
            targetIds = null;
            if (recordIds == null || recordIds.Length == 0) return false;
            // メインフォームを取得
            G0002_Main mainForm = (G0002_Main)getMainForm(this);
            // The main form decides which records already have a properties window open.
            targetIds = mainForm.CheckPropertiesDuplications(recordIds);
            if (targetIds.Length == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The new window is handed to the main form through OpenG0004 instead of being shown here.
        /// </summary>
        protected virtual void OpenNewProperty(string[] recordIds)
        {
            G0002_Main mainForm = (G0002_Main)getMainForm(this);
            G0004_Property g0004Dialog = new G0004_Property(recordIds);
            mainForm.OpenG0004(g0004Dialog);
        }

        /// <summary>
        /// Asks DmsCommand for the main form of this window. The form argument is not used.
        /// </summary>
        protected DmsBaseForm getMainForm(DmsBaseForm form)
        {
            return DmsCommand.GetInstance().GetMainForm(this);
        }

        /// <summary>
        /// 実ファイル保存クリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView wkSheet = Spr_Result.ActiveSheet;
                string[] recordIds = getSelectedRecordIds();
                // SaveAsRealFile receives the readable selected ids, even when that list is empty.
                DmsCommand.GetInstance().SaveAsRealFile(this, recordIds);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 参照用PDF保存クリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuSaveAsPDF_Click(object sender, EventArgs e)
        {
            try
            {
                string[] recordIds = getSelectedRecordIds();
                // Returns on a null or empty id list, so the command runs only with at least one
                // readable record.
                if (recordIds == null || recordIds.Length < 1) return;
                DmsCommand.GetInstance().SaveAsRefFile(this, recordIds);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// リンクで参照クリック
        /// 編集エリアに、図書きこみ画面で編集登録
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuSendToWork_Click(object sender, EventArgs e)
        {
            try
            {
                // Separated from the click handler so a derived form can override what the
                // send-to-work action opens.
                openSendToWork();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Opens the send dialog for the readable selected records with the WORK folder type. With
        /// none selected, message E0002 is shown with the record list label.
        /// </summary>
        protected virtual void openSendToWork()
        {
            StatusMessage = "";
            List<string> recordIds = getSelectedRecordIdList();
            if (recordIds.Count > 0)
            {
                G0002_Dialog dlg = new G0002_Dialog(recordIds);
                dlg.FolderType = FOLDER_TYPE.WORK;
                dlg.ShowDialogForm(this);
            }
            else
            {
                // E0002 is filled with the localized record-list label.
                DMSMessageBox.ShowMessage("E0002", new string[] { DmsLanguage.GetText(LabelId.Lbl_RecordIdList) });
            }
        }

        /// <summary>
        /// リンクで参照（共通）クリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuSendToCommon_Click(object sender, EventArgs e)
        {
            try
            {
                openSendToCommon();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Same as openSendToWork but with the COMMON folder type.
        /// </summary>
        protected virtual void openSendToCommon()
        {
            StatusMessage = "";
            List<string> recordIds = getSelectedRecordIdList();
            if (recordIds.Count > 0)
            {
                G0002_Dialog dlg = new G0002_Dialog(recordIds);
                dlg.FolderType = FOLDER_TYPE.COMMON;
                dlg.ShowDialogForm(this);
            }
            else
            {
                DMSMessageBox.ShowMessage("E0002", new string[] { DmsLanguage.GetText(LabelId.Lbl_RecordIdList) });
            }
        }

        /// <summary>
        /// 下展開クリック
        /// 画面上で選択されている行部品を基準に、下位部品表示
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuLinkToDown_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                List<string> recordIds = getSelectedRecordIdList();
                openG0009(recordIds);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// For each record id, brings an existing down-expansion window for that id to the front,
        /// or opens a new one under the same owner. Opening the same record twice therefore reuses
        /// its window.
        /// </summary>
        protected virtual void openG0009(List<string> recordIds)
        {
            // OwnerForm takes priority. Otherwise the WinForms Owner is cast to DmsBaseForm, and
            // the child windows are searched and new ones attached under that form.
            var ownerForm = OwnerForm ?? (DmsBaseForm)Owner;       // 親フォームの取得
            // G0002の子フォームを走査
            foreach (var recordId in recordIds)
            {
                bool checkOpened = false;
                // 最前面に出す
                foreach (DmsBaseForm childWindow in ownerForm.ChildWindows)
                {
                    // Only live windows of this screen type are matched. A disposed one is
                    // ignored, and a new window is opened instead.
                    if (childWindow.GamenId == FormId.SEI_TENKAI && !childWindow.IsDisposed)
                    {
                        if (((G0009_SeiTenkai)childWindow).pRecordId == recordId)
                        {
                            checkOpened = true;
                            DmsCommand.ActivateForm(childWindow);
                        }
                    }
                }
                // No live window showed this record, so a new one is created with pRecordId set
                // before ShowForm, whose Load sends the request for that id.
                if (!checkOpened)
                {
                    G0009_SeiTenkai g0009Dialog = new G0009_SeiTenkai();
                    g0009Dialog.pRecordId = recordId;
                    g0009Dialog.ShowForm(ownerForm, true);
                }
            }
        }

        /// <summary>
        /// 上展開クリック
        /// 画面上で選択されている行部品を基準に、上位部品表示
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuLinkToUp_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                List<string> recordIds = getSelectedRecordIdList();
                // With isContext true openG0010 never awaits, so the task has already finished
                // when Wait is called and Wait returns at once.
                openG0010(recordIds, true).Wait();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Opens the up-expansion window for one row's record. This is the path for the row button.
        /// </summary>
        protected virtual async Task openG0010(int rowIdx)
        {
            // 行IDを取得
            string recordId = GetRecordId(rowIdx);
            await openG0010(new List<string>() { recordId }, false);
        }

        /// <summary>
        /// Same pattern as openG0009 for the G0010 window. The only difference is that calls from
        /// cell events yield first.
        /// </summary>
        protected virtual async Task openG0010(List<string> recordIds, bool isContext = false)
        {
            var ownerForm = OwnerForm ?? (DmsBaseForm)Owner;       // 親フォームの取得
            // G0002の子フォームを走査
            foreach (var recordId in recordIds)
            {
                bool checkOpened = false;
                // 最前面に出す
                foreach (DmsBaseForm childWindow in ownerForm.ChildWindows)
                {

                    if (childWindow.GamenId == FormId.GYAKU_TENKAI && !childWindow.IsDisposed)
                    {
                        if (((G0010_GyakuTenkai)childWindow).pRecordId == recordId)
                        {
                            checkOpened = true;
                            DmsCommand.ActivateForm(childWindow);
                        }
                    }
                }
                if (!checkOpened)
                {
                    G0010_GyakuTenkai g0010Dialog = new G0010_GyakuTenkai();
                    g0010Dialog.pRecordId = recordId;
                    // For cell and button events (isContext false), Task.Yield lets the current
                    // Spread event finish before the new window is shown. The context menu path
                    // skips it so the call stays synchronous.
                    if (!isContext)
                    {
                        await Task.Yield();
                    }
                    g0010Dialog.ShowForm(ownerForm, true);
                }
            }
        }
        /// <summary>
        /// リンククリック
        /// 選択したレコードをリンク元に設定して、属性編集画面（新規属性付け）を起動する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuSetLink_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                List<string> recordIds = getSelectedRecordIdList();
                openG0011(recordIds);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// Same reuse-or-open pattern for the link window, keyed by pRecordId.
        /// </summary>
        protected virtual void openG0011(List<string> recordIds)
        {
            var ownerForm = OwnerForm ?? (DmsBaseForm)Owner;       // 親フォームの取得
            // G0002の子フォームを走査
            foreach (var recordId in recordIds)
            {
                bool checkOpened = false;
                // 最前面に出す
                foreach (DmsBaseForm childWindow in ownerForm.ChildWindows)
                {
                    if (childWindow.GamenId == FormId.G0011 && !childWindow.IsDisposed)
                    {
                        if (((G0011_Link)childWindow).pRecordId == recordId)
                        {
                            checkOpened = true;
                            DmsCommand.ActivateForm(childWindow);
                        }
                    }
                }
                if (!checkOpened)
                {
                    G0011_Link g0011Dialog = new G0011_Link();
                    g0011Dialog.pRecordId = recordId;
                    g0011Dialog.ShowForm(ownerForm, true);
                }
            }
        }


        /// <summary>
        /// チェックアウトクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuCheckOut_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView wkSheet = Spr_Result.ActiveSheet;
                string[] recordIds = getSelectedRecordIds();
                // Check-out gets the readable selected ids and the parent form is not refreshed
                // afterwards, unlike check-in and cancel.
                DmsCommand.GetInstance().ProcCheckout(this, recordIds, true);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// チェックインクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuCheckIn_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView wkSheet = Spr_Result.ActiveSheet;
                List<string> recordIds = getSelectedRecordIdList();
                if (recordIds.Count > 0)
                {
                    // After a successful check-in the parent main form is refreshed with the
                    // SEITENKAI folder type.
                    if (DmsCommand.GetInstance().ProcCheckIn(this, recordIds.ToArray(), true))
                    {
                        RefreshParent();
                    }
                }
                else
                {
                    DMSMessageBox.ShowMessage("E0002", new string[] { DmsLanguage.GetText(LabelId.Lbl_RecordIdList) });
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// チェックアウト取消クリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void menuCheckOutCancel_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView wkSheet = Spr_Result.ActiveSheet;
                List<string> recordIds = getSelectedRecordIdList();
                if (recordIds.Count == 0) return;

                // A successful check-out cancel also refreshes the parent main form.
                if (DmsCommand.GetInstance().ProcCheckoutCancel(this, recordIds.ToArray(), true))
                {
                    RefreshParent();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// 全ての子要素を封入する
        /// </summary>
        /// <param name="addRow">追加対象の行</param>
        /// <param name="pPaddLeft">一つ上の階層の子要素</param>
        /// <param name="AllChildData">全ての子要素</param>
        protected void addAllChildRecords(int addRow, int pPaddLeft, DataTable AllChildData)
        {
            // Fills in the subtree of the row at intAddRow from the table already fetched, without
            // another request. The addRow argument is only passed on down the recursion, and the
            // shared intAddRow cursor decides where rows go.
            SheetView wkSheet = Spr_Result.ActiveSheet;
            // The parent row is marked fetched and expanded, so its children count as shown and a
            // later collapse only hides them.
            wkSheet.Cells[intAddRow, intAcquiredColumn].Value = "1";
            wkSheet.Cells[intAddRow, intDeploymentColumn].Value = 1;

            var recordId = wkSheet.Cells[intAddRow, intIdColumn].Text;
            var level = Convert.ToInt32(wkSheet.Cells[intAddRow, intLevelColumn].Value);

            // Direct children of this row: matching parent id and LV one deeper than the row's
            // level.
            var childs = AllChildData.Select(String.Format("PRECORD_ID = '{0}' and LV = {1}", recordId, level + 1));

            if (Spr_Result.InvokeRequired)
            {
                Spr_Result.Invoke(new MethodInvoker(
                    delegate ()
                    {
                        foreach (var child in childs)
                        {
                            // Each child goes right after the last inserted row. The recursion
                            // below moves the cursor past the child's own subtree before the next
                            // sibling is inserted.
                            intAddRow++;
                            wkSheet.AddRows(intAddRow, 1);
                            setListData(child, ColumnsInfo, intAddRow, pPaddLeft, level + 1);
                            var wkpPaddLeft = wkSheet.Cells[intAddRow, intDeploymentColumn].CellPadding.Left;

                            var wkchildRecordsNum = Convert.ToInt32(child["CRECORD_COUNT"]);
                            if (wkchildRecordsNum != 0) // 0の時は、再帰をしない
                            {
                                // Recursion happens only for children that have children of their
                                // own. A child with count 0 stays a leaf with its fetched flag at
                                // "0".
                                addAllChildRecords(addRow, wkpPaddLeft, AllChildData);
                            }
                        }
                    }
                    ));
            }
            else
            {
                foreach (var child in childs)
                {
                    intAddRow++;
                    wkSheet.AddRows(intAddRow, 1);
                    setListData(child, ColumnsInfo, intAddRow, pPaddLeft, level + 1);
                    var wkpPaddLeft = wkSheet.Cells[intAddRow, intDeploymentColumn].CellPadding.Left;

                    var wkchildRecordsNum = Convert.ToInt32(child["CRECORD_COUNT"]);
                    if (wkchildRecordsNum != 0) // 0の時は 再帰をしない
                    {
                        addAllChildRecords(addRow, wkpPaddLeft, AllChildData);
                    }
                }

            }
        }
        /// <summary>
        /// 処理を取り消した場合に、折りたたむ行
        /// </summary>
        /// <param name="clickRow">処理対象の行</param>
        protected void cancelAfterProc(int clickRow)
        {
            // Rolls back a cancelled expansion. It removes every row below clickRow that is deeper
            // than it, found with the same count as expandAll, and marks the node not fetched and
            // collapsed.
            SheetView wkSheet = Spr_Result.ActiveSheet;

            var level = Convert.ToInt32(wkSheet.Cells[clickRow, intLevelColumn].Value);

            var cnt = 0;
            // 選択対象のレコードより下階層のレコードをカウントする。（非表示レコードはスキップ）
            for (int i = clickRow + 1; i < wkSheet.Rows.Count; i++)
            {
                if (level < Convert.ToInt32(wkSheet.Cells[i, intLevelColumn].Value))
                {
                    cnt++;
                }
                else
                {
                    break;
                }
            }

            // 選択対象のレコードより下階層に表示されているレコードがあれば、削除する（再帰的に表示されるのを防ぐ）
            if (cnt != 0)
            {
                wkSheet.RemoveRows(clickRow + 1, cnt);
            }

            // With the flags reset, the next expand fetches the node's children again.
            wkSheet.Cells[clickRow, intAcquiredColumn].Value = "0";
            wkSheet.Cells[clickRow, intDeploymentColumn].Value = 0;
        }

        /// <summary>
        /// スプレッドのボタンがクリックされた場合に発生するイベント
        /// </summary>
        /// <param name="sender">スプレッドオブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual async void sprResult_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                // Uses the active cell rather than the event arguments to find the row and column.
                // The button cell is expected to be active after the click.
                SheetView wkSheet = Spr_Result.ActiveSheet;
                var clickRow = wkSheet.ActiveRowIndex;
                var clickColumn = wkSheet.ActiveColumnIndex;
                // 上展開の場合
                if (clickColumn == intBottonColumn)
                {
                    // The up-expansion button opens the G0010 window for this row's record.
                    await openG0010(clickRow);
                }
                // PDF表示の場合
                else if (clickColumn == intFileIcomColumn)
                {
                    // ビューワで表示
                    showPdf(clickRow);
                }
                else if (clickColumn == intDeploymentColumn)
                {
                    // Only a checkbox editor means a branch node was clicked. Leaf text cells do
                    // not toggle.
                    if (e.EditingControl is FpCheckBox)
                    {
                        expandRow(clickRow);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 前世代を設定するメソッド
        /// </summary>
        /// <param name="rowIdx">現在訪れている行</param>
        protected virtual void SetExpandData(int rowIdx)
        {
            // Fetches only the direct children (PROC_ID_CHILD) of one row and inserts them right
            // below it at level + 1. Used on the first expand of a node whose children were never
            // fetched.
            SheetView wkSheet = Spr_Result.ActiveSheet;

            var recordId = GetRecordId(rowIdx); // 展開対象の内部レコードID

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.SeiTenkai;
                req.SetParams("pRecordId", recordId);
                req.ProcId = ProcDefine.PROC_ID_CHILD;
                // Result blocks until the request finishes, so the rows exist when expandRow
                // returns.
                var task = req.DoPostAsync(true);
                if (task.Result)
                {
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        var ChildData = req.DeserializeObject<DataTable>("ChildData");
                        if (ChildData.Rows.Count > 0)
                        {
                            // All child rows are inserted at once, then filled in order. For
                            // example, three children of row 4 go to rows 5, 6 and 7.
                            wkSheet.AddRows(rowIdx + 1, ChildData.Rows.Count);
                            var pPaddLeft = wkSheet.Cells[rowIdx, intDeploymentColumn].CellPadding.Left;
                            var level = GetLevel(rowIdx);

                            var i = 0;
                            foreach (DataRow rd in ChildData.Rows)
                            {
                                setListData(rd, ColumnsInfo, rowIdx + 1 + i, pPaddLeft, level + 1);
                                i++;
                            }
                            // The node is set to fetched and expanded only when children came
                            // back. With no child rows both flags stay as they were.
                            wkSheet.Cells[rowIdx, intAcquiredColumn].Value = "1";
                            wkSheet.Cells[rowIdx, intDeploymentColumn].Value = 1;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// 世代非展開をチェックし、世代非展開を行う
        /// </summary>
        /// <param name="row">チェック対象の行</param>
        /// <param name="rowsNum">Spreadの行数</param>
        protected void chkChildRecordMinus(int row, int rowsNum)
        {
            // Hides the direct children of row and, for every child that is itself expanded, that
            // child's children, recursively. Grandchildren under a collapsed child are already
            // hidden. The scan stops at the first row that is not deeper than row.
            SheetView wkSheet = Spr_Result.ActiveSheet;
            var omparison = GetLevel(row);

            var cnt = row + 1;
            while (cnt < rowsNum)
            {
                var level = GetLevel(cnt);
                // 対象のレベルが基準行よりも高い場合、内容
                if (omparison < level)
                {
                    // 直下の階層のみ非表示
                    if (level == omparison + 1)
                    {
                        wkSheet.Rows[cnt].Visible = false;
                        // 子要素が存在し、世代展開してる場合
                        if (HasChildData(cnt) && !IsDoExpand(cnt))
                        {
                            // An expanded child has its own subtree hidden too. Its expanded value
                            // stays 1, so a later expand of the parent shows that subtree again.
                            chkChildRecordMinus(cnt, rowsNum);
                        }
                    }
                }
                else
                {
                    // The first row at the same or a lower level ends this node's block. For
                    // example, base level 1 with rows at levels 2, 3, 1 stops at the third row.
                    return;
                }
                cnt++;
            }
        }

        /// <summary>
        /// 子要素をチェック・展開するメソッド
        /// </summary>
        /// <param name="row">チェック対象の行</param>
        /// <param name="rowsNum">Spreadの行数</param>
        protected void chkChildRecordPlus(int row, int rowsNum)
        {
            // Mirror of chkChildRecordMinus. It shows the direct children and, through the
            // recursion, the subtrees of children that are still marked expanded, so nested expand
            // states come back as they were.
            SheetView wkSheet = Spr_Result.ActiveSheet;
            var omparison = GetLevel(row);

            var cnt = row + 1;
            while (cnt < rowsNum)
            {
                var level = GetLevel(cnt);
                // 対象のレベルが基準行よりも高い場合、内容
                if (omparison < level)
                {
                    // 直下の階層のみ表示
                    if (level == omparison + 1)
                    {
                        wkSheet.Rows[cnt].Visible = true;
                        // 子要素が存在し、世代展開してる場合
                        if (HasChildData(cnt) && !IsDoExpand(cnt))
                        {
                            // Only children whose expanded value is not 0 show their subtree. A
                            // collapsed child keeps its descendants hidden.
                            chkChildRecordPlus(cnt, rowsNum);
                        }
                    }
                }
                else
                {
                    return;
                }
                cnt++;
            }
        }

        /// <summary>
        /// スプレッドをフィルタリングした場合に発生するイベント
        /// </summary>
        /// <param name="sender">スプレッドオブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void sprResult_AutoFilteredColumn(object sender, AutoFilteredColumnEventArgs e)
        {
            // Turns the Spread's own filter result into a tree view: each matching row is shown
            // together with its expanded ancestors, the built-in filter is then reset, and every
            // other row is hidden by hand.
            SheetView wkSheet = Spr_Result.ActiveSheet;

            // Rows that pass every active column filter.
            int[] filterInRows = wkSheet.RowFilter.GetIntersectedFilteredInRows();
            var rowMax = wkSheet.RowCount;

            // 選択されている行に対して、再帰的に親階層を遡る
            int[] visibleRow = new int[1];
            // visibleRow starts as a one-element array holding 0, so root row 0 stays visible
            // whatever matched. Matches are appended without duplicates.
            foreach (int filterInRow in filterInRows)
            {
                if (!visibleRow.Contains(filterInRow))
                {
                    Array.Resize(ref visibleRow, visibleRow.Length + 1);
                    visibleRow[visibleRow.Length - 1] = filterInRow;
                }
            }
            var level = 0;
            // foreach keeps iterating the array it started with. Ancestors that visibleRows
            // appends are not visited again, which is not needed because visibleRows already
            // climbs the whole chain.
            foreach(var row in visibleRow)
            {
                level = Convert.ToInt32(wkSheet.Cells[row, intLevelColumn].Value);
                visibleRow = visibleRows(row, level, visibleRow);
            }

            // Resetting the column's built-in filter before hiding rows keeps the Spread from
            // applying its own row hiding over the tree-aware set.
            wkSheet.AutoFilterReset(e.Column);
            for (int i = 0; i < rowMax; i++)
            {
                // 順番に行を探索、可視行に含まれていない場合非表示
                if (!visibleRow.Contains(i))
                {
                    // Every row not in the set is hidden, including the children of expanded
                    // ancestors that did not match.
                    wkSheet.Rows[i].Visible = false;
                }
            }

            // Shows which column header the current filter came from.
            Lbl_setUseFilter.Text = Spr_Result.ActiveSheet.ColumnHeader.Cells[0, e.Column].Text;
        }

        /// <summary>
        /// 親の行を可視行にする再帰関数
        /// </summary>
        /// <param name="row">検索対象の行</param>
        /// <param name="level">treeのレベル</param>
        /// <param name="visibleRow">可視行一覧</param>
        private int[] visibleRows(int row, int level, int[] visibleRow)
        {
            // Walks upward from row to the nearest row with a smaller level, which is the parent.
            // The parent is added if it has children and is expanded (value 1), and the walk
            // repeats from there. For example, levels 0,1,2,2 starting at row 3 visit row 1 and
            // then row 0.
            SheetView wkSheet = Spr_Result.ActiveSheet;
            for (int i = row; !(i < 0); i = i - 1)
            {
                if (level > Convert.ToInt32(wkSheet.Cells[i, intLevelColumn].Value))
                {
                    if (!visibleRow.Contains(i))
                    {
                        // Only an expanded parent with children is added. A collapsed parent is
                        // still passed through on the way up but stays hidden.
                        if (Convert.ToInt32(wkSheet.Cells[i, intCldRecColumn].Value) != 0 && Convert.ToInt32(wkSheet.Cells[i, intDeploymentColumn].Value) == 1)
                        {
                            Array.Resize(ref visibleRow, visibleRow.Length + 1);
                            visibleRow[visibleRow.Length - 1] = i;
                        }

                    }
                    // Continues from the parent at its own level until no row above has a smaller
                    // level, which happens once the walk passes level 0.
                    visibleRow = visibleRows(i, Convert.ToInt32(wkSheet.Cells[i, intLevelColumn].Value), visibleRow);
                    return visibleRow;
                }
            }
            return visibleRow;
        }

        /// <summary>
        /// スプレッドシートリザルトマウスダウンイベント
        /// </summary>
        /// <param name="sender">スプレッドオブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void sprResult_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on the header row of a column in listFilterColumn undoes any previous tree
            // filtering before the filter menu is used: every row is shown again and the label is
            // cleared.
            SpreadView sv = Spr_Result.GetRootWorkbook();

            CellRange colHeader = sv.GetColumnHeaderCellFromPixel(e.X, e.Y);
            // フィルタリング機能
            if (colHeader.Row == 0 && listFilterColumn.Contains(colHeader.Column))
            {
                SheetView wkSheet = Spr_Result.ActiveSheet;
                // Every row becomes visible again. Rows with children that were already fetched
                // are marked expanded, so the checkboxes match the fully shown tree.
                for (int i = 0; i < wkSheet.RowCount; i++)
                {
                    // ツリーリストを可視に戻す
                    wkSheet.Rows[i].Visible = true;
                    var childRecordsNum = Convert.ToInt32(wkSheet.Cells[i, intCldRecColumn].Value); // 子要素が存在するか
                    var acquire = Convert.ToInt32(wkSheet.Cells[i, intAcquiredColumn].Value); // 取得情報を確認する
                    // 子要素が存在し、世代展開している場合
                    if (childRecordsNum != 0 && acquire != 0)
                    {
                        wkSheet.Cells[i, intDeploymentColumn].Value = 1;
                    }
                }
                Lbl_setUseFilter.Text = string.Empty;
            }
        }

        /// <summary>
        /// エラー
        /// </summary>
        /// <param name="sender">スプレッドオブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void sprResult_Error(object sender, ErrorEventArgs e)
        {
            // The read-only edit error is marked cancelled. The sheet is protected, and this error
            // can come from clicks on locked cells.
            if(e.EditError == EditError.IsReadOnly)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// クリック
        /// </summary>
        /// <param name="sender">スプレッドオブジェクト</param>
        /// <param name="e">イベント発生オブジェクト</param>
        protected virtual async void Spr_Result_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Clicks on headers or footers are ignored, so row and column always refer to a
                // data cell below.
                if (e.ColumnHeader || e.RowHeader || e.ColumnFooter) return;
                SheetView wkSheet = Spr_Result.ActiveSheet;
                // メニューの表示
                if (e.Button == MouseButtons.Right)
                {
                    // The Opening handler runs before the menu shows and may cancel it when there
                    // is no active row.
                    context.Show(Spr_Result, e.X, e.Y);
                }
                else if (e.Button == MouseButtons.Left)
                {

                    int clickRow = e.Row;
                    int clickColumn = e.Column;

                    // 世代展開が押された場合
                    if (clickColumn == intDeploymentColumn)
                    {
                        // A click on the node cell toggles the row. expandRow ignores leaves
                        // because their node cell is not a checkbox.
                        expandRow(clickRow);
                    }
                    // 上展開ボタンが押された場合
                    else if(clickColumn == intBottonColumn)
                    {
                        await openG0010(clickRow);
                    }
                    // PDF表示の場合
                    else if (clickColumn == intFileIcomColumn)
                    {
                        // ビューワで表示
                        showPdf(clickRow);
                    }
                    else
                    {
                        // ドラッグ＆ドロップ処理（選択行を図書きに取り込む）
                        string[] selectedIds = getSelectedRecordIds();
                        // A left click on any other column starts a drag of the readable selected
                        // ids. The drag starts only when the clicked row's own id is among them,
                        // so clicking outside the selection does not drag it.
                        if (selectedIds != null && selectedIds.Length > 0)
                        {
                            string recordId = Spr_Result.ActiveSheet.Cells[e.Row, intIdColumn].Value.ToString();
                            // An NG-security row is not in selectedIds, so clicking it never
                            // starts a drag.
                            if (selectedIds.Contains(recordId))
                            {
                                List<string> recordIdList = new List<string>();
                                recordIdList.AddRange(selectedIds);
                                Spr_Result.DoDragDrop(recordIdList, DragDropEffects.All);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// ダブルクリック
        /// </summary>
        /// <param name="sender">スプレッドオブジェクト</param>
        /// <param name="e">イベント発生オブジェクト</param>
        protected void Spr_Result_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Double-clicking a data cell toggles the row's node, except on the preview
                // column, where the single click already opens the PDF.
                if (e.RowHeader || e.ColumnHeader || e.ColumnFooter) return;

                // ファイルの取得列の場合メソッド終了する
                if (e.Column == intFileIcomColumn) return;

                SheetView wkSheet = Spr_Result.ActiveSheet;
                // The clicked cell becomes the active cell before the toggle, so later active-row
                // reads such as Menu_Opening see this row.
                wkSheet.SetActiveCell(e.Row, e.Column);

                expandRow(e.Row);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>世代展開処理</summary>
        /// <param name="rowIdx">行</param>
        protected virtual void expandRow(int rowIdx)
        {
            // Toggles one node. A collapsed node is either shown again from rows already present
            // or filled by a one-level fetch. An expanded node is hidden with its visible subtree.
            // The wait cursor is reset in finally even when a step throws.
            SheetView wkSheet = Spr_Result.ActiveSheet;

            try
            {
                //待機カーソルを表示
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                Cell cell = wkSheet.Cells.Get(rowIdx, intDeploymentColumn);
                // Only branch rows carry a CheckBoxCellType in column 1, so leaves fall through
                // without any change.
                if (cell.CellType != null && cell.CellType is CheckBoxCellType)
                {
                    int rowMax = wkSheet.Rows.Count; // スプレッドの行の数
                    // IsDoExpand is true when the node's value is 0 or was still null, meaning the
                    // node is collapsed now.
                    if (IsDoExpand(rowIdx))
                    {
                        // The children are already in the sheet, either from an earlier fetch or
                        // from expand-all, so only their visibility changes.
                        if (IsAlreadyGetExpandData(rowIdx))
                        {
                            // 子要素表示判定および、世代展開処理を再帰的に展開
                            chkChildRecordPlus(rowIdx, rowMax);
                            wkSheet.Cells[rowIdx, intDeploymentColumn].Value = 1;

                        }
                        else
                        {
                            // SetExpandData sets the expanded value itself, and only when children
                            // came back.
                            SetExpandData(rowIdx);
                        }
                    }
                    else
                    {
                        // 子要素の非表示判定および、世代非展開処理を再帰的に処理
                        chkChildRecordMinus(rowIdx, rowMax);
                        // After hiding, the node is marked collapsed. Its fetched flag stays 1, so
                        // the next expand does not send another request.
                        wkSheet.Cells[rowIdx, intDeploymentColumn].Value = 0;
                    }
                }
            }
            finally
            {
                //カーソルを戻す
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// ボタン(キャンセル)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is cancelled before the first expandAll has created a source.
                if (cancelToken != null)
                {
                    cancelToken.Cancel();
                }
            }
            catch (Exception exp)
            {
                ShowException(exp);
            }
        }

        /// <summary>
        /// フォーム表示時イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void G0009_SeiTenkai_Shown(object sender, EventArgs e)
        {
            try
            {
                if (DesignMode) return;

                // 初期表示不可の場合、フォームを閉じる
                if (!isShow)
                {
                    // Closing in Shown instead of Load lets Load's error display finish first. A
                    // form whose initial request failed never stays open.
                    Close();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// PDFファイルを表示
        /// </summary>
        /// <param name="rowIdx">選択行</param>
        protected virtual void showPdf(int rowIdx)
        {
            // Opens the reference file for this row's record without the security filter used by
            // the selection helpers.
            var recordId = GetRecordId(rowIdx);
            DmsCommand.GetInstance().OpenRefFile(this, new string[] { recordId });
        }

        /// <summary>
        /// マウスマウスムーブ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生パラメタ</param>
        protected virtual void Spr_Result_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // GetCellFromPixel with viewport 0,0 resolves the column under the mouse. Pixels
                // that are not over a cell are expected to give a column index outside the three
                // clickable columns.
                CellRange wkCell = Spr_Result.GetCellFromPixel(0, 0, e.X, e.Y);
                var wkColumn = wkCell.Column;
                // The node, up-button and preview columns act on a single click, so they keep the
                // default cursor. Every other column shows a cross to show that a drag can start
                // there.
                List<int> excList = new List<int> { intBottonColumn, intDeploymentColumn, intFileIcomColumn };
                if (excList.Contains(wkColumn))
                {
                    Spr_Result.SetCursor(CursorType.Normal, Cursors.Default);
                }
                else
                {
                    Spr_Result.SetCursor(CursorType.Normal, Cursors.Cross);
                }
            }
            catch (Exception exp)
            {
                ShowException(exp);
            }
        }

        /// <summary>
        /// 親画面をリフレッシュ
        /// </summary>
        protected virtual void RefreshParent()
        {
            // Only a G0002_Main parent is refreshed. Any other parent, or none, is left alone.
            DmsBaseForm parentForm = DmsCommand.GetInstance().GetParentForm(this);
            if (parentForm == null) return;
            if (parentForm is G0002_Main)
            {
                ((G0002_Main)parentForm).Refresh(FOLDER_TYPE.SEITENKAI);
            }
        }

        /// <summary>
        /// 世代展開を行うか判定する
        /// </summary>
        /// <param name="rowIdx">判定対象の行</param>
        /// <returns>世代展開するか</returns>
        protected virtual bool IsDoExpand(int rowIdx)
        {
            SheetView wkSheet = Spr_Result.ActiveSheet;
            // A row that never had its expanded value set counts as collapsed, and the 0 is
            // written back so later reads agree.
            if (wkSheet.Cells[rowIdx, intDeploymentColumn].Value == null)
            {
                wkSheet.Cells[rowIdx, intDeploymentColumn].Value = 0;
            }
            return Convert.ToInt32(wkSheet.Cells[rowIdx, intDeploymentColumn].Value) == 0;
        }

        /// <summary>
        /// 前世代取得を取得しているか判定する
        /// </summary>
        /// <param name="rowIdx">判定対象の行</param>
        /// <returns>取得しているか</returns>
        protected virtual bool IsAlreadyGetExpandData(int rowIdx)
        {
            SheetView wkSheet = Spr_Result.ActiveSheet;
            // "1" is written by SetExpandData, expandAll and addAllChildRecords. cancelAfterProc
            // writes "0".
            return Convert.ToInt32(wkSheet.Cells[rowIdx, intAcquiredColumn].Value) == 1;
        }

        /// <summary>
        /// 子要素が存在するか判定する
        /// </summary>
        /// <param name="rowIdx">判定対象の行</param>
        /// <returns>子要素が存在するか</returns>
        protected virtual bool HasChildData(int rowIdx)
        {
            SheetView wkSheet = Spr_Result.ActiveSheet;
            // The child count comes from CRECORD_COUNT when the row was written.
            return Convert.ToInt32(wkSheet.Cells[rowIdx, intCldRecColumn].Value) != 0;
        }

        /// <summary>
        /// レベルを取得する
        /// </summary>
        /// <param name="rowIdx">取得対象の行</param>
        /// <returns>レベル</returns>
        protected virtual int GetLevel(int rowIdx)
        {
            SheetView wkSheet = Spr_Result.ActiveSheet;
            return Convert.ToInt32(wkSheet.Cells[rowIdx, intLevelColumn].Value);
        }

        /// <summary>
        /// 内部IDを取得する
        /// </summary>
        /// <param name="rowIdx">取得対象の行</param>
        /// <returns>内部id</returns>
        protected virtual string GetRecordId(int rowIdx)
        {
            SheetView wkSheet = Spr_Result.ActiveSheet;
            return wkSheet.Cells[rowIdx, intIdColumn].Text;
        }

        /// <summary>
        /// 部品名称を取得する
        /// </summary>
        /// <param name="rowIdx">取得対象の行</param>
        /// <returns>部品名称</returns>
        protected virtual string GetRecordName(int rowIdx)
        {
            SheetView wkSheet = Spr_Result.ActiveSheet;
            // When the name column holds a checkbox node, its caption holds the name. Otherwise
            // the cell text is used.
            var showName = wkSheet.Cells[rowIdx, intRecordNameColumn];
            if (showName.CellType != null && (showName.CellType is CheckBoxCellType))
            {
                return ((CheckBoxCellType)showName.CellType).Caption;
            }
            else
            {
                return wkSheet.Cells[rowIdx, intRecordNameColumn].Text;
            }
        }

        /// <summary>
        /// 部品名称を取得する
        /// </summary>
        /// <param name="recordId">取得対象のレコードid</param>
        /// <returns>部品名称</returns>
        protected virtual string GetRecordName(string recordId)
        {
            // A blank id returns an empty string without scanning.
            if (string.IsNullOrWhiteSpace(recordId))
                return string.Empty;

            SheetView wkSheet = Spr_Result.ActiveSheet;
            // Returns the name of the first row whose id matches, or an empty string when none
            // does.
            for (int rowIdx = 0; rowIdx < wkSheet.Rows.Count; rowIdx++)
            {
                if (recordId == wkSheet.Cells[rowIdx, intIdColumn].Text)
                {
                    return wkSheet.Cells[rowIdx, intRecordNameColumn].Text;
                }
            }
            return string.Empty;
        }
        protected virtual bool IsSecurityReadable(int rowIdx)
        {
            // 機密を取得する
            SheetView wkSheet = Spr_Result.ActiveSheet;
            // A row is readable unless its security cell text equals the description of
            // SECURITY.NG.
            return wkSheet.Cells[rowIdx, intSecurityColumn].Text != EnumUtility.GetDescription(SECURITY.NG);

        }
        protected virtual List<string> getSelectedRecordIdList(bool isExceptSecurityNG = true)
        {
            // List form of getSelectedRecordIds with the same filter.
            return getSelectedRecordIds(isExceptSecurityNG).ToList();
        }
        protected virtual string[] getSelectedRecordIds(bool isExceptSecurityNG = true)
        {
            // Gathers the ids of every row in every selected range. Duplicates are removed by the
            // set, blank ids are skipped, and by default rows with NG security are left out.
            HashSet<string> listRecordId = new HashSet<string>();
            HashSet<string> exceptRecordId = new HashSet<string>();
            SheetView sheetView = Spr_Result.ActiveSheet;

            CellRange[] cr = sheetView.GetSelections();
            int row = -1;
            // With no selection, the active row is selected on its record name cell and used
            // instead. This selection stays on the sheet afterwards.
            if (cr.Length == 0)
            {
                var activeRow = sheetView.ActiveRowIndex;
                // An active row index of -1 adds nothing, and the result is then empty.
                if (activeRow > -1) sheetView.AddSelection(activeRow, intRecordNameColumn, 1, 1);
                cr = sheetView.GetSelections();
            }
            foreach (CellRange crange in cr)
            {
                var rowStart = crange.Row;
                var rowCount = crange.RowCount;
                for (int i = 0; i < rowCount; i++)
                {
                    row = rowStart + i;
                    var recordId = GetRecordId(row);
                    if (string.IsNullOrWhiteSpace(recordId))
                        continue;
                    if (isExceptSecurityNG)
                    {
                        // An id already found unreadable is skipped without checking its security
                        // again.
                        if (exceptRecordId.Contains(recordId))
                            continue;
                        if (IsSecurityReadable(row) == false)
                        {
                            exceptRecordId.Add(recordId);
                            continue;
                        }
                    }
                    // The set ignores an id seen before, so two rows for the same record give one
                    // entry.
                    listRecordId.Add(recordId);
                }
            }
            
            return listRecordId.ToArray();
        }
    }
}
