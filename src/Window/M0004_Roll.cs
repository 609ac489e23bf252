/*
 * A dialog that lets the user edit a list of roles and the access level each role has for each
 * function, shown in a Spread grid bound to a working copy of the role table. The constructor
 * copies the caller's tables, Load builds the grid and sets default values, and the add, delete
 * and change handlers edit that copy by setting the flag columns ADD_ROLL_ID, DEL_ROLL_ID and
 * MOD_ROLL_ID to "1" instead of touching the caller's data. Register validates the role names and
 * publishes a copy through EditedRollPgList, while Cancel leaves it null. The first
 * M0004_User.listConfAry_RollPg.GetLength(0) columns are fixed role columns, and every column
 * after them is an access-level column.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common.Exception;
using System;
using System.Collections.Generic;
using System.Data;

namespace DrawingManagement.Window
{
    public class M0004_Roll : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region 定数
        /// <summary>
        /// Column of the access-level table whose values become the display texts of the
        /// access-level combo boxes.
        /// </summary>
        private const string KOMOKU_NAME = "KOMOKU_NAME";
        #endregion

        #region コントロール
        protected DrawingManagementCommon.FormControl.DmsSpread Spr_Roll;
        protected FarPoint.Win.Spread.SheetView Spr_Roll_Sheet1;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_Regist;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_DeleteRoll;
        protected DrawingManagementCommon.FormControl.DmsButton Btn_AddRoll;
        protected System.Windows.Forms.TableLayoutPanel Lay_Screen;
        protected System.Windows.Forms.TableLayoutPanel Lay_Button;
        #endregion

        #region インスタンス変数

        /// <summary>ロール機能情報</summary>
        [System.ComponentModel.Category("ElsaTro Drawing System")]
        [System.ComponentModel.Description("登録または編集したロール機能情報を取得します")]
        [System.ComponentModel.Browsable(true)]
        public DataTable EditedRollPgList
        {
            // Stays null until Register passes validation, and Cancel sets it back to null, so a
            // null result tells the caller that nothing should be applied.
            get { return this.returnRollPg; }
        }

        /// <summary>参照/編集モード</summary>
        [System.ComponentModel.Category("ElsaTro Drawing System")]
        [System.ComponentModel.Description("参照のみ(true)か編集可(false)を設定してください")]
        [System.ComponentModel.Browsable(true)]
        public bool isReadOnly
        {
            // The value is read only in Load, by initSpread and setEnabledControl, so it must be
            // set before the form is shown to have any effect.
            set { this.isRead = value; }
        }

        /// <summary>受け渡し情報格納：ロール機能情報</summary>
        private DataTable receiveRollPg = new DataTable();

        /// <summary>受け渡し情報格納：利用者情報</summary>
        private DataTable receiveUser = new DataTable();

        /// <summary>受け渡し情報格納：アクセスレベル情報</summary>
        private DataTable receiveSecurity = new DataTable();

        /// <summary>編集対象情報：ロール機能情報</summary>
        protected DataTable editRollPg = null;

        /// <summary>返却用情報：ロール機能情報</summary>
        private DataTable returnRollPg = null;
        #endregion

        /// <summary>
        /// Highest numeric suffix among the "NEW_" role IDs. Add increments it before use so each
        /// new row gets an ID no other row has.
        /// </summary>
        private int maxNewRollId = 0;

        //アクセスレベルの初期値
        private String initialSecurity = String.Empty;

        /// <summary>参照/編集モード</summary>
        private bool isRead = false;

        /// <summary>
        /// Holds the designer components that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="RollPgList">ロール機能情報</param>
        /// <param name="UserList">利用者情報</param>
        /// <param name="AccessList">アクセスレベル情報</param>
        public M0004_Roll(DataTable RollPgList, DataTable UserList, DataTable AccessList)
        {
            // Runs first so the grid and buttons exist before Load uses them.
            this.InitializeComponent();
            // Copies are taken so edits stay private to this form until Register publishes them. A
            // null argument fails here with NullReferenceException.
            this.receiveRollPg = RollPgList.Copy();
            this.editRollPg = RollPgList.Copy();
            this.receiveUser = UserList.Copy();
            this.receiveSecurity = AccessList.Copy();
        }
        #endregion


        #region フォームイベント
        /// <summary>画面の初期化</summary>
        private async void M0004_Roll_Load(object sender, EventArgs e)
        {
            // initSpread runs before the ID scan and the setup that follows. If any step throws,
            // the rest of Load is skipped, so the Change handler is not hooked and the buttons are
            // not adjusted.
            try
            {
                //一覧の初期化
                initSpread();

                maxNewRollId = 0;

                foreach (DataRow row in editRollPg.Rows)
                {
                    // Example: "NEW_0000000003" becomes "0000000003" and parses to 3. A
                    // non-numeric suffix makes int.Parse throw, which ends Load through the catch
                    // below.
                    if (row[TBM_ROLL.ROLL_ID.ToString()].ToString().StartsWith("NEW_"))
                    {
                        String chk = row[TBM_ROLL.ROLL_ID.ToString()].ToString().Replace("NEW_", String.Empty);
                        maxNewRollId = Math.Max(maxNewRollId, int.Parse(chk));
                    }
                }


                //権限の初期値を格納しておくため、初期化する
                initialSecurity = "0";
                // With no access levels the default stays "0". Otherwise the first access-level
                // row's KUBUN_ID becomes the value for new rows.
                if (receiveSecurity.Rows.Count > 0)
                {
                    initialSecurity = receiveSecurity.Rows[0][TBM_KUBUN.KUBUN_ID.ToString()].ToString();
                }


                //ロール機能の変更時のイベント追加
                Spr_Roll.Change += Spr_Roll_Change;

                //ボタン制御
                setEnabledControl();

                //先頭の表示行を選択する
                setActiveRow(0);

            }
            catch (System.Exception ex)
            {
                // Every handler reports its exception in the same way, passing the current user ID
                // and the form name, and the form stays open.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>行追加ボタン押下時の処理</summary>
        private async void Btn_AddRoll_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = editRollPg.NewRow();
                // Incremented before formatting, so if the highest existing suffix is 3 the new
                // row gets "NEW_0000000004" (ten zero-padded digits).
                maxNewRollId += 1;

                //行を追加する
                row[TBM_ROLL.ROLL_ID.ToString()] = "NEW_" + this.maxNewRollId.ToString("0000000000");
                // Marks the row as new, so Delete removes it outright and a later access-level
                // change does not set its modified flag.
                row[M0004_User.COLUMNS_ROLLPG.ADD_ROLL_ID.ToString()] = "1";

                // Uses the same split as initSpread, so every column after the fixed ones is an
                // access-level column and starts at initialSecurity.
                int startIndex = M0004_User.listConfAry_RollPg.GetLength(0);
                for (int i = startIndex; i < editRollPg.Columns.Count; i++)
                {
                    row[i] = this.initialSecurity;
                }
                
                // Adding to the bound table makes the row appear in the grid.
                this.editRollPg.Rows.Add(row);

               
            }
            catch (System.Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>行削除ボタン押下時の処理</summary>
        private async void Btn_DeleteRoll_Click(object sender, EventArgs e)
        {
            try
            {
                //アクティブ行を選択状態にする
                if (Spr_Roll.ActiveSheet.ActiveRowIndex >= 0)
                {
                    // Turns the active row into a selection so that GetSelections below has the
                    // row to act on.
                    this.setActiveRow(Spr_Roll.ActiveSheet.ActiveRowIndex);
                }

                FarPoint.Win.Spread.Model.CellRange[] selections = Spr_Roll.ActiveSheet.GetSelections();
                // With no selection there is nothing to delete.
                if (selections.Length == 0)
                {
                    return;
                }

                // The index is kept so the selection can be restored near the same position after
                // the row disappears.
                int rIdx = selections[0].Row;
                DataRow row = this.editRollPg.Rows[selections[0].Row];

                String rollId = row[TBM_ROLL.ROLL_ID.ToString()].ToString();

                //削除対象選択されている行と同一ロールIDの利用者情報が存在するか確認
                String wkWhere = TBM_ROLL.ROLL_ID.ToString() + " ='" + rollId.Replace("'", "''") + "' " + 
                    "AND " + String.Format("({0} is null or {1} = '{2}')", M0004_User.COLUMNS_USER.DEL_USER, M0004_User.COLUMNS_USER.DEL_USER, "");
                
                // The filter keeps users with this ROLL_ID whose DEL_USER is null or empty, that
                // is, users not marked deleted. Single quotes in the ID are doubled so the filter
                // expression stays valid. Any match blocks the deletion with E0068.
                DataRow[] users = this.receiveUser.Select(wkWhere);
                if (users.Length != 0)
                {
                    throw new LogicException("E0068");
                }


                // A row added in this session is removed from the table. An existing row is kept
                // with DEL_ROLL_ID "1" and only hidden, so the caller still receives it and can
                // delete it.
                if (row[M0004_User.COLUMNS_ROLLPG.ADD_ROLL_ID.ToString()].ToString().Equals("1"))
                {
                    //新規であれば削除
                    row.Delete();
                }
                else
                {
                    //新規でない場合は、削除フラグを設定
                    row[M0004_User.COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()] = "1";
                    Spr_Roll.ActiveSheet.Rows[selections[0].Row].Visible = false;
                }
                
                // setActiveRow moves the selection to the next visible row at or after this index,
                // or to an earlier one if there is none.
                this.setActiveRow(rIdx);
            }
            catch (System.Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>登録ボタン押下時の登録処理</summary>
        private async void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                //入力チェック
                if (!this.checkInput())
                {
                    // Validation failures arrive as LogicException from checkInput and are
                    // reported through the catch below.
                    return;
                }


                //入力チェック完了
                //入力情報を格納
                this.returnRollPg = this.editRollPg.Copy();
                // Close comes only after the copy is taken, so the caller can read
                // EditedRollPgList once the dialog ends.
                this.Close();
            }
            catch (System.Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>キャンセルボタン押下時の処理</summary>
        private async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the result tells the caller to discard all edits made in this session.
                this.returnRollPg = null;
                this.Close();
            }
            catch (System.Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>スプレッドの値変更時の処理</summary>
        private async void Spr_Roll_Change(object sender, ChangeEventArgs e)
        {
            // The handler acts only when the header of the changed column equals the localized
            // access-level header text. Edits to any other column are ignored.
            try
            {

                //権限区分の列が変更された場合は、編集フラグを設定する
                if (Spr_Roll.ActiveSheet.ColumnHeader.Cells[0, e.Column].Text.Equals(DmsLanguage.GetText(LabelId.SecurityKubunHeader.ToString())))
                {
                    //新規登録のものでなければ編集フラグ設定
                    if (!((DataTable)Spr_Roll.ActiveSheet.DataSource).Rows[e.Row][M0004_User.COLUMNS_ROLLPG.ADD_ROLL_ID.ToString()].Equals("1"))
                    {
                        // The modified flag is set only on rows whose ADD_ROLL_ID is not "1",
                        // because new rows are inserted as a whole anyway.
                        this.editRollPg.Rows[e.Row][M0004_User.COLUMNS_ROLLPG.MOD_ROLL_ID.ToString()] = "1";
                    }
                }
            }
            catch (System.Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion


        #region メソッド



        /// <summary>
        /// 一覧の初期化
        /// </summary>
        private void initSpread()
        {
            // Sheetを取得する
            SheetView sv = this.Spr_Roll.ActiveSheet;

            // データ範囲の色設定初期化
            sv.ClearRange(0, 0, sv.Rows.Count, sv.Columns.Count, false);

            //行ヘッダを表示しない
            sv.RowHeader.Visible = false;

            //行選択時、行ヘッダの色を変化させない
            Spr_Roll.PaintSelectionHeader = false;

            //列数の設定
            sv.ColumnCount = editRollPg.Columns.Count;

            //編集モードに依存する制御
            sv.OperationMode = isRead ? OperationMode.SingleSelect : OperationMode.RowMode;


            //非アクティブ行のセル選択色を設定
            this.Spr_Roll.PaintActiveCellInSelection = true;
            //見出しの再作成無効
            sv.AutoGenerateColumns = false;
            //見出し列
            sv.FrozenColumnCount = 1;


            //行選択時、行ヘッダの色を変化させない
            Spr_Roll.PaintSelectionHeader = false;
            //ColumnHeader.Rendererの設定
            EnhancedColumnHeaderRenderer renderer = new EnhancedColumnHeaderRenderer(
                System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control,
                System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.Control,
                System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control, false);
            // Turns visual styles off so the header renderer's system colors are drawn.
            renderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sv.ColumnHeader.DefaultStyle.Renderer = renderer;

            //固定値を格納
            for (int i = 0; i < M0004_User.listConfAry_RollPg.GetLength(0); i++)
            {
                // Flag "1" in the fourth field shows the column with a localized header taken from
                // the first field. Any other value hides it.
                if (M0004_User.listConfAry_RollPg[i, 3].Equals("1"))
                {
                    sv.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(M0004_User.listConfAry_RollPg[i, 0]);
                    sv.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    //テキスト型を設定
                    sv.Columns[i].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                }
                else
                {
                    sv.Columns[i].Visible = false;
                }


                // Every fixed column, hidden or not, is bound to the data column named in the
                // second field, so hidden flag columns still follow the table.
                sv.BindDataColumn(i, M0004_User.listConfAry_RollPg[i, 1]);
                
            }


            //権限列
            FarPoint.Win.Spread.CellType.ComboBoxCellType cb = new FarPoint.Win.Spread.CellType.ComboBoxCellType();

            // The two lists are filled in the same order, so each display name sits at the same
            // position as its KUBUN_ID.
            List<String> lstKubunId = new List<String>();
            List<String> lstKubunName = new List<String>();
            foreach (DataRow row in receiveSecurity.Rows)
            {
                lstKubunId.Add(row[TBM_KUBUN.KUBUN_ID.ToString()].ToString());
                lstKubunName.Add(row[KOMOKU_NAME].ToString());
            }
            cb.Items = lstKubunName.ToArray();
            cb.ItemData = lstKubunId.ToArray();
            // With ItemData as the editor value, a cell stores the KUBUN_ID rather than the
            // display name, which matches the values Add writes.
            cb.EditorValue = EditorValue.ItemData;

            // Each access-level column shares the one combo cell type and takes its header from
            // the table column's Caption.
            for (int i = M0004_User.listConfAry_RollPg.GetLength(0); i < editRollPg.Columns.Count; i++)
            {
                sv.Columns[i].CellType = cb;

                sv.ColumnHeader.Cells[0, i].Text = editRollPg.Columns[i].Caption;
                sv.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                sv.BindDataColumn(i, editRollPg.Columns[i].ColumnName);
            }
            
            //データの格納
            sv.DataSource = editRollPg;

            //列幅の調整
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer7 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            // Headers do not wrap, so GetPreferredWidth below sizes each column to its one-line
            // header and contents.
            enhancedColumnHeaderRenderer7.WordWrap = false;
            sv.ColumnHeader.DefaultStyle.Renderer = enhancedColumnHeaderRenderer7;
            foreach (Column column in sv.Columns)
            {
                if (column.Visible)
                {
                    column.Width = column.GetPreferredWidth();
                }
                else
                {
                    // Hidden columns are also given width 0.
                    column.Width = 0;
                }
            }

            // Runs after DataSource is set so the grid has one row per table row to show or hide.
            this.jugdeVisible();
        }

        /// <summary>
        /// 削除行の表示制御
        /// </summary>
        private void jugdeVisible()
        {

            // Table row position and sheet row position advance together, which relies on the
            // sheet showing the rows in table order.
            int cnt = 0;
            //削除フラグが1のものは表示を非表示にする
            DataTable dt = (DataTable)Spr_Roll.ActiveSheet.DataSource;
            foreach (DataRow row in dt.Rows)
            {
                // Rows with deletion flag "1" from earlier sessions are hidden, and every other
                // row is made visible again.
                if (row[M0004_User.COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()].ToString().Equals("1"))
                {
                    this.Spr_Roll.ActiveSheet.Rows[cnt].Visible = false;
                }
                else
                {
                    this.Spr_Roll.ActiveSheet.Rows[cnt].Visible = true;
                }
                cnt++;
            }

        }

        /// <summary>
        /// 編集対象の行を指定する
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        private void setActiveRow(int rowIdx)
        {
            // Sheetを取得する
            SheetView sv = this.Spr_Roll.ActiveSheet;
            // Clearing first leaves at most one selected row after this method.
            sv.ClearSelection();
            // Used directly when the index exists and the row is visible.
            if ((sv.RowCount > rowIdx) && (sv.Rows[rowIdx].Visible == true))
            {
                sv.ActiveRowIndex = rowIdx;
                sv.AddSelection(rowIdx, 0, 1, 1);
            }
            else
            {
                //未存在の場合は存在する行を再検索する
                for (int i = rowIdx; i < sv.RowCount; i++)
                {
                    if (sv.Rows[i].Visible == true)
                    {
                        sv.ActiveRowIndex = i;
                        sv.AddSelection(i, 0, 1, 1);
                        break;
                    }
                }
                // Reached only when the forward search found nothing. The backward search then
                // starts just before rowIdx. Example: rows 0 to 4 with 4 hidden and rowIdx 4
                // selects row 3. If no row is visible, nothing is selected.
                if (sv.GetSelections().Length == 0)
                {
                    if (sv.GetSelections().Length == 0)
                    {
                        //後ろに存在しなかったら、前から
                        for (int i = rowIdx - 1; -1 < i; i--)
                        {
                            if (sv.Rows[i].Visible == true)
                            {
                                sv.ActiveRowIndex = i;
                                sv.AddSelection(i, 0, 1, 1);
                                break;
                            }
                        }

                    }
                }

            }
        }

        /// <summary>
        /// 制御判定処理
        /// </summary>
        private void setEnabledControl()
        {

            //使用テーブルのロック設定
            base.SetEnabled(true, false);

            //閲覧モードの場合は編集系のボタンは非活性にする
            if (isRead)
            {
                // In read-only mode every editing button is disabled, leaving only Cancel.
                this.Btn_AddRoll.Enabled = false;
                this.Btn_DeleteRoll.Enabled = false;
                this.Btn_Regist.Enabled = false;
            }

            //権限に応じて無効化する
            if (!base.isAccessDeletable())
            {
                // The delete button also depends on the access rights reported by the base form,
                // so it can be disabled even in edit mode.
                this.Btn_DeleteRoll.Enabled = false;
            }

        }

        /// <summary>
        /// 入力項目チェック処理
        /// </summary>
        private bool checkInput()
        {
            // Clears the status message left from an earlier attempt.
            StatusMessage = String.Empty;

            //ロール名リスト（重複チェック用）
            List<String> chkRollNameList = new List<String>();

            //必須入力のチェック
            int idxRollName = 0;
            // Finds the position of the ROLL_NAME column in the table and uses it as the sheet
            // column for error highlighting.
            for (idxRollName = 0; idxRollName < editRollPg.Columns.Count; idxRollName++)
            {
                if (editRollPg.Columns[idxRollName].ColumnName.Equals(TBM_ROLL.ROLL_NAME.ToString()))
                {
                    break;
                }
            }

            for (int i = 0; i < editRollPg.Rows.Count; i++)
            {
                DataRow row = editRollPg.Rows[i];

                // The color is reset before the deletion check, so rows deleted since an earlier
                // failed attempt lose their red background. Rows after the first failure keep
                // their old color because the loop stops there.
                Spr_Roll.ActiveSheet.Cells[i, idxRollName].ResetBackColor();

                // Rows marked deleted are not validated and do not count toward duplicates.
                if (row[M0004_User.COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()].ToString().Equals("1"))
                {
                    continue;
                }

                // Empty or whitespace-only names are rejected with E0001. The cell is made active
                // and colored, and the throw stops the check at the first failure.
                if (String.IsNullOrWhiteSpace(row[TBM_ROLL.ROLL_NAME.ToString()].ToString()))
                {
                    Spr_Roll.ActiveSheet.SetActiveCell(i, idxRollName);
                    Spr_Roll.ActiveSheet.Cells[i, idxRollName].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0001", DmsLanguage.GetText(LabelId.RollNameHeader.ToString()));
                }

                //コードの文字より数確認
                if (StringUtility.GetByteCount(row[TBM_ROLL.ROLL_NAME.ToString()].ToString()) > 64)
                {
                    Spr_Roll.ActiveSheet.SetActiveCell(i, idxRollName);
                    Spr_Roll.ActiveSheet.Cells[i, idxRollName].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0004", DmsLanguage.GetText(LabelId.RollNameHeader.ToString()), "64", StringUtility.GetByteCount(row[TBM_ROLL.ROLL_NAME.ToString()].ToString()).ToString());
                }

                //画面場で重複チェック
                if (chkRollNameList.Contains(row[TBM_ROLL.ROLL_NAME.ToString()].ToString()))
                {
                    Spr_Roll.ActiveSheet.SetActiveCell(i, idxRollName);
                    Spr_Roll.ActiveSheet.Cells[i, idxRollName].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0009", DmsLanguage.GetText(LabelId.RollNameHeader.ToString()));
                }

                // Only names that passed every check are recorded for the duplicate test of later
                // rows.
                chkRollNameList.Add(row[TBM_ROLL.ROLL_NAME.ToString()].ToString());

            }

            // その他エラーはないので、チェック終了
            return true;
        }
        #endregion


        #region デザイナ
        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, and the base form
            // always gets its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spr_Roll = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Roll_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_AddRoll = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DeleteRoll = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_Button = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            FarPoint.Win.Spread.InputMap inputMapFocused = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMapAncestor = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Roll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Roll_Sheet1)).BeginInit();
            this.Lay_Button.SuspendLayout();
            this.Lay_Screen.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Size = new System.Drawing.Size(913, 507);
            // 
            // Spr_Roll
            // 
            this.Spr_Roll.AccessibleDescription = "";
            this.Spr_Roll.AllowUserZoom = false;
            this.Spr_Roll.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_Roll.DisplayControled = false;
            this.Spr_Roll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_Roll.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Roll.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Roll.HorizontalScrollBar.Name = "";
            this.Spr_Roll.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_Roll.Location = new System.Drawing.Point(23, 3);
            this.Spr_Roll.Name = "Spr_Roll";
            this.Spr_Roll.NoSortColumnIndex = new int[0];
            this.Spr_Roll.PerpetuationSerialId = null;
            this.Spr_Roll.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_Roll.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Roll_Sheet1});
            this.Spr_Roll.Size = new System.Drawing.Size(867, 461);
            this.Spr_Roll.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Roll.TabIndex = 0;
            this.Spr_Roll.UseClipboardCopy = false;
            this.Spr_Roll.UseFrozen = false;
            this.Spr_Roll.UseOutputCsv = false;
            this.Spr_Roll.UseOutputExcel = false;
            this.Spr_Roll.UsePreviewKeyDown = false;
            this.Spr_Roll.UseSort = false;
            this.Spr_Roll.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Roll.VerticalScrollBar.Name = "";
            this.Spr_Roll.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_Roll.VisualStyles = FarPoint.Win.VisualStyles.Off;
            inputMapFocused.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMapFocused.Parent = new FarPoint.Win.Spread.InputMap();
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_Roll.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMapFocused);
            inputMapAncestor.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMapAncestor.Parent = new FarPoint.Win.Spread.InputMap();
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_Roll.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMapAncestor);
            // 
            // Spr_Roll_Sheet1
            // 
            this.Spr_Roll_Sheet1.Reset();
            this.Spr_Roll_Sheet1.SheetName = "Sheet1";
            this.Spr_Roll_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Roll_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Default;
            this.Spr_Roll_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Roll_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_Roll_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Roll_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Roll_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Roll_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_Roll_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Roll_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Roll_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Roll_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_Roll_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Roll_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Roll_Sheet1.DataAutoCellTypes = false;
            this.Spr_Roll_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Roll_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.DefaultStyle.Locked = false;
            this.Spr_Roll_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Roll_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Roll_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_Roll_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Roll_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Roll_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Roll_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_Roll_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Roll_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Roll_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Roll_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_Roll_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Roll_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Roll_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.Spr_Roll_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Roll_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_Roll_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Roll_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Roll_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Regist;
            this.Btn_Regist.Location = new System.Drawing.Point(698, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(80, 28);
            this.Btn_Regist.TabIndex = 3;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(784, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 4;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_AddRoll
            // 
            this.Btn_AddRoll.LabelTypeId = DrawingManagementCommon.Lang.LabelId.AddRow;
            this.Btn_AddRoll.Location = new System.Drawing.Point(3, 3);
            this.Btn_AddRoll.Name = "Btn_AddRoll";
            this.Btn_AddRoll.Size = new System.Drawing.Size(80, 28);
            this.Btn_AddRoll.TabIndex = 1;
            this.Btn_AddRoll.Click += new System.EventHandler(this.Btn_AddRoll_Click);
            // 
            // Btn_DeleteRoll
            // 
            this.Btn_DeleteRoll.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DeleteRow;
            this.Btn_DeleteRoll.Location = new System.Drawing.Point(89, 3);
            this.Btn_DeleteRoll.Name = "Btn_DeleteRoll";
            this.Btn_DeleteRoll.Size = new System.Drawing.Size(80, 28);
            this.Btn_DeleteRoll.TabIndex = 2;
            this.Btn_DeleteRoll.Click += new System.EventHandler(this.Btn_DeleteRoll_Click);
            // 
            // Lay_Button
            // 
            this.Lay_Button.ColumnCount = 5;
            this.Lay_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Button.Controls.Add(this.Btn_Cancel, 4, 0);
            this.Lay_Button.Controls.Add(this.Btn_Regist, 3, 0);
            this.Lay_Button.Controls.Add(this.Btn_DeleteRoll, 1, 0);
            this.Lay_Button.Controls.Add(this.Btn_AddRoll, 0, 0);
            this.Lay_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Button.Location = new System.Drawing.Point(23, 470);
            this.Lay_Button.Name = "Lay_Button";
            this.Lay_Button.RowCount = 1;
            this.Lay_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Button.Size = new System.Drawing.Size(867, 34);
            this.Lay_Button.TabIndex = 6;
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_Screen.ColumnCount = 3;
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Screen.Controls.Add(this.Lay_Button, 1, 1);
            this.Lay_Screen.Controls.Add(this.Spr_Roll, 1, 0);
            this.Lay_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Screen.Location = new System.Drawing.Point(0, 0);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.RowCount = 2;
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Screen.Size = new System.Drawing.Size(913, 507);
            this.Lay_Screen.TabIndex = 7;
            // 
            // M0004_Roll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(913, 532);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.M0004_Roll;
            this.Name = "M0004_Roll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.M0004_Roll_Load);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Roll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Roll_Sheet1)).EndInit();
            this.Lay_Button.ResumeLayout(false);
            this.Lay_Screen.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
