/*
 * Shows the attribute values of one attribute item in a grid and lets the user type a replacement
 * value for each, working as a dialog that the caller fills and then reads back. Before showing
 * it, the caller sets zokuseiKomokuList, zokuseiSelectList, zokuseiChangeList, zokuseiKomokuId,
 * noEditFlg and startStopId. Load builds empty grid columns from listConfAry, binds the combo and
 * selects the item, and the combo's change handler fills the grid with that item's rows plus any
 * replacements already saved. OK rebuilds zokuseiChangeList from the grid rows, stores the chosen
 * ID and name, sets okFlg on and closes, while Cancel closes with okFlg off.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Data;
using System.Drawing;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagement.Window
{
    /// <summary>
    /// M0006_ZokuseiValue(属性値)画面
    /// </summary>
    public class M0006_ZokuseiValue : DrawingManagementCommon.FormControl.DmsBaseForm
    {

        /// <summary>
        /// リスト用定義
        /// </summary>
        enum listConfIdx
        {
            /// <summary>
            /// Index into the second dimension of listConfAry; each config row holds these four
            /// string fields in this order.
            /// </summary>
            LIST_LABEL_ID = 0,
            LIST_BIND_ID = 1,
            LIST_WIDTH = 2,
            LIST_VISIBLE = 3
        }
        /// <summary>
        /// リストスプレッドの設定を行ったリストです(0:表示するラベルID、1:バインドする列、2:幅、3:表示非表示)
        /// </summary>
        private string[,] listConfAry = new string[,] {
            {"",TBM_ZOKUSEI_SELECT.TBM_ZOKUSEI_JYOKEN.ToString(),"","0" },
            {"",TBM_ZOKUSEI_SELECT.TBM_ZOKUSEI_KAHI.ToString(),"","0" },
            {"",TBM_ZOKUSEI_SELECT.TBM_ZOKUSEI_JOTAI.ToString(),"","0" },
            {LabelId.LBL_BEFORE_ZOKUSEI_VALUE.ToString(),TBM_ZOKUSEI_SELECT.TBM_ZOKUSEI_TYPE_VALUE.ToString(),"150","1" },
            {LabelId.LBL_AFTER_ZOKUSEI_VALUE.ToString(),TBM_SAIBAN_CHANGE.AFTER_STR.ToString(),"150","1" }
        };
        /// <summary>
        /// 採番の置き換えを行う列位置
        /// </summary>
        private int changeValIdx = -1;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in InitializeComponent: the label and combo sit on layout row 1, the grid spans
        /// both columns on row 2 and the button panel is on row 3, while row 0 is a 30-pixel blank.
        /// </summary>
        protected System.Windows.Forms.TableLayoutPanel Lay_Main;
        protected DrawingManagementCommon.FormControl.DmsLabel Lbl_Format;
        protected DrawingManagementCommon.FormControl.DmsComboBox Cmb_ZokuseiKomoku;
        /// <summary>
        /// Grid whose columns come from listConfAry; its DataSource is replaced on every item
        /// change.
        /// </summary>
        protected DrawingManagementCommon.FormControl.DmsSpread Spr_ZokuseiValue;
        protected FarPoint.Win.Spread.SheetView Spr_ZokuseiValue_Sheet1;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Ok;

        /// <summary>
        /// Spread編集不可フラグ
        /// </summary>
        public bool noEditFlg { get; set; }
        
        /// <summary>
        /// 開始／停止
        /// </summary>
        public LabelId startStopId { get; set; }

        /// <summary>
        /// 　[外部指定]  OKボタンの押下制御
        /// </summary>
        public string okFlg { get; set; }

        /// <summary>
        /// 属性項目一覧
        /// </summary>
        public DataTable zokuseiKomokuList { get; set; }

        /// <summary>
        /// 属性値一覧
        /// </summary>
        public DataTable zokuseiSelectList { get; set; }

        /// <summary>
        /// 置き換え後の値の一覧
        /// </summary>
        public DataTable zokuseiChangeList { get; set; }

        /// <summary>
        /// 選択した属性項目ID
        /// </summary>
        public string zokuseiKomokuId { get; set; }

        /// <summary>
        /// 選択した属性項目名
        /// </summary>
        public string zokuseiKomokuName { get; set; }

        /// <summary>
        /// 画面初期化
        /// </summary>
        public M0006_ZokuseiValue()
        {
            // Also wires Load, the combo's SelectedIndexChanged and both button Click handlers.
            InitializeComponent();
        }
        

        /// <summary>
        /// 「初期化処理 フォームロード」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void M0006_ZokuseiValue_Load(object sender, EventArgs e)
        {
            // okFlg is set off before anything else, so a form closed without OK reports off even
            // if a later step throws.
            try
            {
                // OKボタンの押下制御
                this.okFlg = CONST_FLAG.OFF_0;
                // Spread初期化
                this.initSpread();

                //属性項目一覧
                this.Cmb_ZokuseiKomoku.setDataTable(this.zokuseiKomokuList,
                                                        "ZOKUSEI_KOMOKU_NAME", 
                                                        TBM_ZOKUSEI_KOMOKU.TBM_ZOKUSEI_KOMOKU_ID.ToString());

                //取得した属性項目を選択
                if (!string.IsNullOrWhiteSpace(this.zokuseiKomokuId))
                {
                    // When this changes the selected index it runs
                    // Cmb_ZokuseiKomoku_SelectedIndexChanged, which fills the grid for this item.
                    this.Cmb_ZokuseiKomoku.SelectedValue = this.zokuseiKomokuId;
                }

                //フォームコントローラ初期化
                this.setEnabledControl();
            }
            catch (Exception ex)
            {
                // Any failure is reported with the user ID and form name, and the form stays open.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 「選択変更」コンボボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Cmb_ZokuseiKomoku_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo value comes from the column passed as the third argument to
                // setDataTable in Load, the item ID.
                var selectedValue = Cmb_ZokuseiKomoku.SelectedValue.ToString();

                // With no attribute-value rows at all, the grid is reset to the empty configured
                // columns.
                if(this.zokuseiSelectList != null && this.zokuseiSelectList.Rows.Count > 0)
                {
                    // Single quotes are doubled for the DataTable filter syntax; for example a
                    // value of a'b gives the filter TBM_ZOKUSEI_KOMOKU_ID='a''b'.
                    var sr = this.zokuseiSelectList.Select(TBM_ZOKUSEI_KOMOKU.TBM_ZOKUSEI_KOMOKU_ID + "='" + selectedValue.Replace("'", "''") + "'");
                    // An item with no attribute values gets an empty grid rather than the previous
                    // item's rows.
                    if(sr.Length == 0)
                    {
                        this.initSpread();
                    }
                    else
                    {
                        //選択した属性項目のデータテーブル
                        DataTable selectDataTable = sr.CopyToDataTable();
                        //置き換え後の採番列追加
                        selectDataTable.Columns.Add(TBM_SAIBAN_CHANGE.AFTER_STR.ToString(), typeof(string));
                        // spreadに値をセット
                        this.Spr_ZokuseiValue.DataSource = selectDataTable;

                        // 置き換えの値を保持したリストから一致する行へ置き換え後の番号をセット
                        foreach(DataRow cr in this.zokuseiChangeList.Rows)
                        {
                            // Each saved replacement is matched to a grid row on two keys: the
                            // grid's KAHI column against the saved BEFORE_STR, and the grid's
                            // JOTAI column against the saved REM, the same pair Btn_Ok_Click
                            // writes back.
                            DataRow[] cRows = ((DataTable)this.Spr_ZokuseiValue.DataSource).Select(
                                    TBM_ZOKUSEI_SELECT.TBM_ZOKUSEI_KAHI.ToString() + "='" + cr[TBM_SAIBAN_CHANGE.BEFORE_STR.ToString()].ToString().Replace("'", "''") + "' and  " +
                                    TBM_ZOKUSEI_SELECT.TBM_ZOKUSEI_JOTAI.ToString() + "='" + cr[TBM_SAIBAN_CHANGE.REM.ToString()].ToString().Replace("'", "''") + "'");
                            if (cRows.Length != 0)
                            {
                                // Only the first matching row gets the saved value; rows with no
                                // saved entry keep an empty AFTER_STR.
                                cRows[0][TBM_SAIBAN_CHANGE.AFTER_STR.ToString()] = cr[TBM_SAIBAN_CHANGE.AFTER_STR.ToString()];
                            }
                        }

                        // 置換え後の型が決まったら、その型を入力可能な行へカスタマイズする
                        if(this.changeValIdx >= 0)
                        {
                            // changeValIdx was set by initSpread during Load (4 with the current
                            // listConfAry), and the new DataSource brings new rows, so the
                            // editable text type is applied again.
                            this.setValueCellType();
                        }
                    }

                }
                else
                {
                    // Null or empty source list: show the empty configured grid.
                    this.initSpread();
                }

            }
            catch (Exception ex)
            {
                // Errors are reported and the grid keeps whatever state it reached.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Ok_Click(object sender, EventArgs e)
        {
            // This handler can only run when setEnabledControl left the OK button enabled.
            try
            {
                //　選択した属性名の取得
                this.zokuseiKomokuId = Cmb_ZokuseiKomoku.SelectedValue.ToString();
                // The name is the combo's displayed text, not a lookup in zokuseiKomokuList.
                this.zokuseiKomokuName = this.Cmb_ZokuseiKomoku.Text;



                //　選択した属性項目の情報を空に
                DataTable changedValList = this.zokuseiChangeList.Clone();
                // 置換い後の値の情報をマップ
                DataTable spreadDatas = (DataTable)this.Spr_ZokuseiValue.DataSource;
                // changedValList is a schema-only Clone, so the result holds one row per current
                // grid row, blank replacements included, and saved entries for other items are not
                // carried over.
                foreach (DataRow row in spreadDatas.Rows)
                {
                    // Columns are mapped back in reverse of the match in the combo handler: KAHI
                    // to BEFORE_STR, JOTAI to REM, AFTER_STR to AFTER_STR.
                    DataRow val = changedValList.NewRow();
                    val[TBM_SAIBAN_CHANGE.BEFORE_STR.ToString()] = row[TBM_ZOKUSEI_SELECT.TBM_ZOKUSEI_KAHI.ToString()];
                    val[TBM_SAIBAN_CHANGE.REM.ToString()] = row[TBM_ZOKUSEI_SELECT.TBM_ZOKUSEI_JOTAI.ToString()];
                    val[TBM_SAIBAN_CHANGE.AFTER_STR.ToString()] = row[TBM_SAIBAN_CHANGE.AFTER_STR.ToString()];
                    changedValList.Rows.Add(val);
                }
                // The caller reads this property after the form closes, together with okFlg.
                this.zokuseiChangeList = changedValList;



                //チェックOKの為OKボタン押下制御
                okFlg = CONST_FLAG.ON_1;

                //画面終了
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure okFlg stays off and the form stays open.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 「CLOSE」ボタン押下(閉じるボタン)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing through this button always reports okFlg off, so the caller ignores any
            // edits.
            try
            {
                //OFF
                okFlg = CONST_FLAG.OFF_0;

                // フォームクローズ
                this.Close();
            }
            catch (Exception ex)
            {
                // Errors while closing are only reported.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// spread初期化
        /// </summary>
        private void initSpread()
        {
            SheetView sheet = Spr_ZokuseiValue.ActiveSheet;
            // Clears the current cell range before the column layout is rebuilt.
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);

            // セルの設定
            sheet.RowHeader.Visible = false;
            // Row headers are hidden and selected headers are not highlighted, so only the column
            // headers show.
            Spr_ZokuseiValue.PaintSelectionHeader = false;

            //リスト定義分の列数設定
            sheet.ColumnCount = this.listConfAry.GetLength(0);
            //4列目（属性値）はロック
            sheet.Columns[3].Locked = true;

            //列の自動生成を許可しない
            sheet.AutoGenerateColumns = false;

            //選択ヘッダの強調表示を行わない
            Spr_ZokuseiValue.PaintSelectionHeader = false;
            //ヘッダセル描画設定
            EnhancedColumnHeaderRenderer EnhancedColumnheaderRenderer = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            // Visual styles are turned off so the renderer draws with the system Control colours
            // passed above.
            EnhancedColumnheaderRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // The renderer becomes the default style for every column header cell.
            sheet.ColumnHeader.DefaultStyle.Renderer = EnhancedColumnheaderRenderer;

            // テーブルの定義
            DataTable table = new DataTable();
            //定義配列の数だけループ
            for (int i = 0; i < this.listConfAry.GetLength(0); i++)
            {
                // Config rows 0–2 are "0" and hidden; rows 3 and 4 are "1", get a translated
                // header and 150 pixels width.
                if (this.listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    // 表示するセル名をセット
                    sheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(this.listConfAry[i, (int)listConfIdx.LIST_LABEL_ID]);
                    // 列の横位置を左に設定
                    sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    // 列の大きさを設定
                    sheet.SetColumnWidth(i, Int32.Parse(this.listConfAry[i, (int)listConfIdx.LIST_WIDTH]));

                    // Records which visible column holds the replacement value; with the current
                    // array this is index 4.
                    if (this.listConfAry[i, (int)listConfIdx.LIST_BIND_ID] == TBM_SAIBAN_CHANGE.AFTER_STR.ToString())
                    {
                        // changeValIdx is only assigned here and stays -1 if no visible column
                        // binds AFTER_STR, which turns off setValueCellType.
                        this.changeValIdx = i;
                    }
                }
                else
                {
                    // (非表示にするセルを非表示に変更)
                    sheet.Columns[i].Visible = false;
                }

                // 列バインド
                sheet.BindDataColumn(i, this.listConfAry[i, (int)listConfIdx.LIST_BIND_ID]);
                // The empty backing table gets one column per config row, named by its bind ID, so
                // every BindDataColumn name exists, matching the tables the combo handler binds
                // later.
                table.Columns.Add(new DataColumn(this.listConfAry[i, (int)listConfIdx.LIST_BIND_ID]));
            }

            // テーブルを適用
            sheet.DataSource = table;
            
            if (!(this.changeValIdx < 0))
            {
                // Applies the text cell type to whatever rows the new empty table leaves on the
                // sheet.
                this.setValueCellType();
            }
        }

        /// <summary>
        /// 入力制御
        /// </summary>
        private void setEnabledControl()
        {
            //ファンクションキー全ボタン活性
            this.SetEnabled(true, false);

            //登録更新削除　不使用
            if (this.noEditFlg)
            {
                // 属性項目選択
                Cmb_ZokuseiKomoku.Enabled = false;

                // Spread：入力不可
                Spr_ZokuseiValue.ActiveSheet.OperationMode = OperationMode.ReadOnly;

                // OKボタン制御：入力不可
                Btn_Ok.Enabled = false;

                //Btn_Cancel活性
                this.Btn_Cancel.Enabled = true;
            }
            else
            {
                // Editing is allowed only when noEditFlg is false and startStopId equals
                // LabelId.Lbl7936; otherwise the combo and OK are disabled and the grid is
                // read-only, while Close stays enabled in every case.
                if (LabelId.Lbl7936 == this.startStopId)
                {
                    // 属性項目選択
                    Cmb_ZokuseiKomoku.Enabled = true;

                    // Spread：入力可
                    Spr_ZokuseiValue.Enabled = true;

                    // OKボタン制御：入力可
                    Btn_Ok.Enabled = true;

                    //Btn_Cancel活性
                    this.Btn_Cancel.Enabled = true;
                }
                else
                {
                    // 属性項目選択
                    Cmb_ZokuseiKomoku.Enabled = false;

                    // Spread：入力不可
                    Spr_ZokuseiValue.ActiveSheet.OperationMode = OperationMode.ReadOnly;

                    // OKボタン制御：入力不可
                    Btn_Ok.Enabled = false;

                    //Btn_Cancel活性
                    this.Btn_Cancel.Enabled = true;
                }

            }
        }

        /// <summary>
        /// スプレッド置換え＿セルタイプ編集
        /// </summary>
        private void setValueCellType()
        {
            SheetView sheet = Spr_ZokuseiValue.ActiveSheet;

            // One TextCellType instance is shared by every cell in the replacement column.
            TextCellType textType = new TextCellType();
            // Replacement values are limited to 20 characters on input.
            textType.MaxLength = 20;
            // Covers the rows currently on the sheet, so it must run again after each DataSource
            // change.
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                sheet.Cells[i, this.changeValIdx].CellType = textType;
            }


        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the base form handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Lay_Main = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Format = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_ZokuseiKomoku = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Spr_ZokuseiValue = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_ZokuseiValue_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Ok = new DrawingManagementCommon.FormControl.DmsButton();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Lay_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ZokuseiValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ZokuseiValue_Sheet1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Main);
            this.panel.Size = new System.Drawing.Size(430, 335);
            // 
            // Lay_Main
            // 
            this.Lay_Main.AutoSize = true;
            this.Lay_Main.ColumnCount = 2;
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Main.Controls.Add(this.Lbl_Format, 0, 1);
            this.Lay_Main.Controls.Add(this.Cmb_ZokuseiKomoku, 1, 1);
            this.Lay_Main.Controls.Add(this.Spr_ZokuseiValue, 0, 2);
            this.Lay_Main.Controls.Add(this.flowLayoutPanel1, 1, 3);
            this.Lay_Main.Location = new System.Drawing.Point(3, 3);
            this.Lay_Main.Name = "Lay_Main";
            this.Lay_Main.RowCount = 4;
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.Size = new System.Drawing.Size(427, 329);
            this.Lay_Main.TabIndex = 2;
            // 
            // Lbl_Format
            // 
            this.Lbl_Format.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Format.LabelTypeId = LabelId.LBL_ZOKUSEI_KOMOKU;
            this.Lbl_Format.Location = new System.Drawing.Point(3, 30);
            this.Lbl_Format.Name = "Lbl_Format";
            this.Lbl_Format.Size = new System.Drawing.Size(100, 32);
            this.Lbl_Format.TabIndex = 0;
            this.Lbl_Format.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cmb_ZokuseiKomoku
            // 
            this.Cmb_ZokuseiKomoku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ZokuseiKomoku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ZokuseiKomoku.FormattingEnabled = true;
            this.Cmb_ZokuseiKomoku.Location = new System.Drawing.Point(109, 33);
            this.Cmb_ZokuseiKomoku.Name = "Cmb_ZokuseiKomoku";
            this.Cmb_ZokuseiKomoku.Size = new System.Drawing.Size(175, 26);
            this.Cmb_ZokuseiKomoku.TabIndex = 1;
            this.Cmb_ZokuseiKomoku.SelectedIndexChanged += new System.EventHandler(this.Cmb_ZokuseiKomoku_SelectedIndexChanged);
            // 
            // Spr_ZokuseiValue
            // 
            this.Spr_ZokuseiValue.AccessibleDescription = "";
            this.Spr_ZokuseiValue.AllowUserZoom = false;
            this.Lay_Main.SetColumnSpan(this.Spr_ZokuseiValue, 2);
            this.Spr_ZokuseiValue.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_ZokuseiValue.DisplayControled = false;
            this.Spr_ZokuseiValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_ZokuseiValue.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_ZokuseiValue.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_ZokuseiValue.HorizontalScrollBar.Name = "";
            this.Spr_ZokuseiValue.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_ZokuseiValue.Location = new System.Drawing.Point(3, 65);
            this.Spr_ZokuseiValue.Name = "Spr_ZokuseiValue";
            this.Spr_ZokuseiValue.NoSortColumnIndex = new int[0];
            this.Spr_ZokuseiValue.PerpetuationSerialId = null;
            this.Spr_ZokuseiValue.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_ZokuseiValue.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_ZokuseiValue_Sheet1});
            this.Spr_ZokuseiValue.Size = new System.Drawing.Size(421, 202);
            this.Spr_ZokuseiValue.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_ZokuseiValue.TabIndex = 3;
            this.Spr_ZokuseiValue.UseClipboardCopy = false;
            this.Spr_ZokuseiValue.UseFrozen = false;
            this.Spr_ZokuseiValue.UseOutputCsv = false;
            this.Spr_ZokuseiValue.UseOutputExcel = false;
            this.Spr_ZokuseiValue.UsePreviewKeyDown = false;
            this.Spr_ZokuseiValue.UseSort = false;
            this.Spr_ZokuseiValue.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_ZokuseiValue.VerticalScrollBar.Name = "";
            this.Spr_ZokuseiValue.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_ZokuseiValue.VisualStyles = FarPoint.Win.VisualStyles.Off;
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_ZokuseiValue.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap2.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_ZokuseiValue.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_ZokuseiValue_Sheet1
            // 
            this.Spr_ZokuseiValue_Sheet1.Reset();
            this.Spr_ZokuseiValue_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_ZokuseiValue_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_ZokuseiValue_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_ZokuseiValue_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_ZokuseiValue_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_ZokuseiValue_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_ZokuseiValue_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_ZokuseiValue_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_ZokuseiValue_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_ZokuseiValue_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.DataAutoCellTypes = false;
            this.Spr_ZokuseiValue_Sheet1.DataAutoSizeColumns = false;
            this.Spr_ZokuseiValue_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.DefaultStyle.Locked = false;
            this.Spr_ZokuseiValue_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_ZokuseiValue_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_ZokuseiValue_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_ZokuseiValue_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_ZokuseiValue_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_ZokuseiValue_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_ZokuseiValue_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_ZokuseiValue_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_ZokuseiValue_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_ZokuseiValue_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_ZokuseiValue_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ZokuseiValue_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Ok);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(109, 273);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(304, 36);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = LabelId.LBL_CLOSE;
            this.Btn_Cancel.Location = new System.Drawing.Point(221, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.LabelTypeId = LabelId.LBL_OK;
            this.Btn_Ok.Location = new System.Drawing.Point(135, 3);
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(80, 28);
            this.Btn_Ok.TabIndex = 2;
            this.Btn_Ok.Click += new System.EventHandler(this.Btn_Ok_Click);
            // 
            // M0006_ZokuseiValue
            // 
            this.ClientSize = new System.Drawing.Size(430, 360);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = FormId.M0006_ZokuseiValue;
            this.Name = "M0006_ZokuseiValue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.M0006_ZokuseiValue_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ZokuseiValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ZokuseiValue_Sheet1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
