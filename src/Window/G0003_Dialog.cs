/*
 * Shows candidate attribute values, or group names, in a two-column grid of check boxes and
 * values. It pre-checks the values the caller already chose, and on confirmation returns the
 * checked ones to the calling search-condition control as one semicolon-joined string. The
 * constructor only stores its arguments; the Load handler then sets the labels, defines the grid
 * columns and fills the rows. The isZokuseiKomoku flag chooses which DataTable column is read and
 * which callback receives the result, while isSpread sends the result to a separate grid callback
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DrawingManagement.Form;
using DrawingManagementCommon.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.FormControl;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 属性値選択画面
    /// </summary>
    public partial class G0003_Dialog : DmsBaseForm
    {
        /// <summary>Spread項目定義</summary>
        private enum listConfIdx
        {
            /// <summary>項目名</summary>
            LIST_LABEL_ID = 0,
            /// <summary>幅</summary>
            LIST_WIDTH = 1,
            /// <summary>有効フラグ</summary>
            LIST_VISIBLE = 2
        };

        /// <summary>判断：属性項目名または属性グループ名ですか</summary>
        private bool isZokuseiKomoku = true;
        /// <summary>選択した値はスプレッドにセットする</summary>
        private bool prmIsSpread = false;
        /// <summary>呼元画面：検索条件</summary>
        private UcSearchCondition prmControl;
        /// <summary>Spread列定義（項目名、幅、有効フラグ）</summary>
        private string[,] listConfAry = new string[,] {
            { LabelId.Lbl0230.ToString(), "40", "1" },
            { LabelId.Lbl0233.ToString(), "170", "1" }
        };
        /// <summary>属性項目名または属性グループ</summary>
        private string prmZokuseiKomokuName { get; set; }
        /// <summary>選択した属性値群</summary>
        private DataTable prmZokuseiSelectList { get; set; }
        /// <summary>呼元から渡された選択した属性値群</summary>
        private List<string> prmSseleceValList {get; set;}

        /// <summary>
        /// <para>機　能：コンストラクタ</para>
        /// <para>備　考：</para>
        /// </summary>
        /// <param name="control">入力画面</param>
        /// <param name="zokuseiKomokuName">属性項目名または属性グループ</param>
        /// <param name="zokuseiSelectList">選択可能な属性値群</param>
        /// <param name="seleceValList">選択値リスト</param>
        /// <param name="isZokuseiKomoku">属性項目名ですか（属性グループ)／true：属性項目名）</param>
        /// <param name="isSpread">スプレッドからのみ呼び出す／true：スプレッドからのみ呼び出す）</param>
        public G0003_Dialog(UcSearchCondition control, string zokuseiKomokuName, DataTable zokuseiSelectList, List<string> seleceValList, bool isZokuseiKomoku = true, bool isSpread = false)
        {
            // InitializeComponent must run first so the controls exist; the arguments are only
            // stored, with no checks, so a null table or list fails later when Load fills the
            // grid.
            InitializeComponent();
            prmZokuseiKomokuName = zokuseiKomokuName;
            prmZokuseiSelectList = zokuseiSelectList;
            prmSseleceValList = seleceValList;
            prmControl = control;
            this.isZokuseiKomoku = isZokuseiKomoku;
            this.prmIsSpread = isSpread;
        }

        /// <summary>
        /// <para>機　能：Form表示</para>
        /// <para>画面ID：G0003</para>
        /// <para>備　考：</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0003_Dialog_Load(object sender, EventArgs e)
        {
            // The order matters: initSpread sets the column count that setSpread loops over. Any
            // exception in these steps is shown through the base form and the dialog stays open,
            // possibly with a partly built grid.
            try {
                // ラベル表示内容設定
                setLabel();
                // Spread初期化
                initSpread();
                // Spreadにデータを設定する
                setSpread(this.prmZokuseiSelectList);
            }
            catch (Exception ex) {
                base.ShowException(ex);
            }
        }

        /// <summary>
        /// 機　能：選択ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Btn_Select_Click(object sender, EventArgs e)
        {
            try{
                // Checked values are joined in row order, e.g. rows A checked, B unchecked, C
                // checked give "A;C;" and then "A;C" after trimming; with nothing checked the
                // result stays "".
                SheetView spreadSheet1 = spread.ActiveSheet;
                string retval = "";
                for (int i = 0; i < spreadSheet1.RowCount; i++) {
                    // The unboxing cast relies on setSpread having written true or false into
                    // column 0 of every row; a null value there would throw.
                    if ((bool)spreadSheet1.Cells[i, 0].Value) {
                        retval = retval + spreadSheet1.Cells[i, 1].Value.ToString() + ";";
                    }
                }
                retval = retval.TrimEnd(';');

                // Without a caller control the result is discarded and the dialog simply closes.
                if (prmControl != null) {
                    if (prmIsSpread) {
                        prmControl.SetSelectValueSpread(retval);
                    } else {
                        // An empty result in attribute-item mode falls through to
                        // SetGroupSelectValue, so unchecking every box is reported through the
                        // group callback even when isZokuseiKomoku is true.
                        if (isZokuseiKomoku && !String.IsNullOrEmpty(retval)) {
                            prmControl.SetSelectValue(retval);
                        } else {
                            prmControl.SetGroupSelectValue(retval);
                        }
                    }
                }

                // Closing happens only after the value is delivered; if a callback throws, the
                // error is shown and the dialog remains open.
                Close();
            }
            catch (Exception ex)
            {
                base.ShowException(ex);
            }
        }

        /// <summary>
        /// <para>機　能：Form内のラベル表示内容を設定</para>
        /// <para>備　考：</para>
        /// </summary>
        private void setLabel()
        {
            if (isZokuseiKomoku)
            {
                // Item mode shows the resource text plus a full-width colon with the item name
                // beside it, while group mode shows only the resource text and blanks the name
                // label.
                this.Lbl_ZokuseiKomoku.Text = DmsLanguage.GetText(LabelId.Lbl0335) + "：";

                // 属性項目名をラベルにセットする。
                this.Lbl_ZokuseiKomokuName.Text = this.prmZokuseiKomokuName;
            }
            else
            {
                this.Lbl_ZokuseiKomoku.Text = DmsLanguage.GetText(LabelId.Lbl0333);
                this.Lbl_ZokuseiKomokuName.Text = "";
            }
        }

        /// <summary>
        /// <para>機　能：Spreadタイトル部分初期化処理</para>
        /// <para>　備　考：</para>
        /// </summary>
        private void initSpread()
        {
            SheetView spreadSheet1 = spread.ActiveSheet;
            // Existing cells are cleared before the columns are redefined, so a reused sheet does
            // not keep earlier rows.
            spreadSheet1.ClearRange(0, 0, spreadSheet1.Rows.Count, spreadSheet1.Columns.Count, false);
            // ロウ番号非表示
            spreadSheet1.RowHeader.Visible = false;
            // 列数設定 
            spreadSheet1.ColumnCount = listConfAry.GetLength(0);
            // 自動で列を生成しない
            spreadSheet1.AutoGenerateColumns = false;
            // 行ヘッダーに行選択矢印表示
            spread.PaintSelectionHeader = false;

            // Spreadのカラムをボタン化する
            EnhancedColumnHeaderRenderer headerRenderer;
            // The column header renderer uses system control colours with visual styles off, so
            // headers draw in the system palette rather than the theme.
            headerRenderer = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark,
                                                              SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            headerRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            spreadSheet1.ColumnHeader.DefaultStyle.Renderer = headerRenderer;

            // 列幅、ヘッダ文字列 の設定
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // Each row of listConfAry defines column i as label id, pixel width and visible
                // flag. Both rows hold "1", giving a 40-pixel check box column and a 170-pixel
                // value column. A width that is not numeric makes Int32.Parse throw, which the
                // Load handler reports.
                if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1")) // 有効
                {
                    // The stored label id is the LabelId enum name, which DmsLanguage.GetText
                    // turns into display text.
                    spreadSheet1.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConfAry[i, (int)listConfIdx.LIST_LABEL_ID]);
                    spreadSheet1.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;

                    spreadSheet1.SetColumnWidth(i, Int32.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));
                }
                else
                {
                    spreadSheet1.Columns[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// <para>機　能：Spreadに対して、値を設定する</para>
        /// <para>　備　考：</para>
        /// </summary>
        /// <param name="recodeList">選択可能な属性値群</param>
        private void setSpread(DataTable recodeList)
        {
            SheetView sheet = spread.ActiveSheet;
            // There is one grid row per DataTable row; an empty table gives an empty grid, and
            // Select then returns "".
            sheet.RowCount = recodeList.Rows.Count;

            for (int rowIdx = 0; rowIdx < sheet.RowCount; rowIdx++)
            {
                for (int ii = 0; ii < sheet.ColumnCount; ii++)
                {
                    if (ii == 0) // 0：チックボックス用
                    {
                        // Each column 0 cell gets its own two-state check box, so a cell is only
                        // ever true or false.
                        CheckBoxCellType checkBox1 = new CheckBoxCellType();
                        checkBox1.ThreeState = false;
                        sheet.Cells[rowIdx, ii].CellType = checkBox1;

                        string val;
                        if (isZokuseiKomoku)
                        {
                            // Find returns the first string in the caller's list that equals the
                            // row value exactly, or null. For example, the list {"A","C"} against
                            // row value "B" gives null, and that row starts unchecked.
                            val = prmSseleceValList.Find((String n) => n == recodeList.Rows[rowIdx][TBM_ZOKUSEI_SELECT.ZOKUSEI_SELECT.ToString()].ToString());
                        }
                        else
                        {
                            val = prmSseleceValList.Find((String n) => n == recodeList.Rows[rowIdx][TBM_ZOKUSEI_GROUP_NAME.ZOKUSEI_GROUP_NAME.ToString()].ToString());
                        }

                        if (val == null)
                        {
                            sheet.Cells[rowIdx, 0].Value = false;
                        }
                        else
                        {
                            sheet.Cells[rowIdx, ii].Value = true;
                        }
                        sheet.Cells[rowIdx, ii].HorizontalAlignment = CellHorizontalAlignment.Center;
                    }
                    else if (ii == 1) // １：属性値 
                    {
                        if (isZokuseiKomoku)
                        {
                            // The value column shows the same field used for matching above, so
                            // the text Select joins is the text that was compared here.
                            sheet.Cells[rowIdx, ii].Value = recodeList.Rows[rowIdx][TBM_ZOKUSEI_SELECT.ZOKUSEI_SELECT.ToString()].ToString();
                        }
                        else
                        {
                            sheet.Cells[rowIdx, ii].Value = recodeList.Rows[rowIdx][TBM_ZOKUSEI_GROUP_NAME.ZOKUSEI_GROUP_NAME.ToString()].ToString();
                        }
                        
                        // Locking the value cell keeps its text from being edited, so only the
                        // check boxes can change the result.
                        sheet.Cells[rowIdx, ii].Locked = true;
                    }
                }
            }
        }

        /// <summary>
        /// 機　能：取消ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without calling the caller back, so the caller's earlier selection is
            // left as it was.
            Close();
        }
    }
}
