/*
 * Edits one search condition: a set of attribute group IDs, a group condition ID, and a grid where
 * each row holds an attribute item, a condition code and a value. SetInitDataTable reads the
 * master lists and a saved condition from a DmsWebRequest, shows that condition through
 * setCondition, and keeps it in initCondition so ResetBeforeEdit can restore it. getJokenTable
 * reads the grid back into a DataTable; SearchJokenList uses it, and so does the snapshot taken on
 * each Search click. That snapshot waits in searchedCondition until the host calls SetTempDispMain
 * with a temporary folder ID, which pairs the snapshot with that folder. Button clicks are passed
 * to the host as events, while input checks, row edits and the selection dialogs are handled here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using DrawingManagement.Window;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagement.Form
{
    /// <summary>
    /// 検索条件 (メイン画面・検索条件画面の検索条件パネル)。
    /// 属性グループの選択と、条件の行 (属性項目・条件・値) の一覧を持ち、
    /// ボタンの押下をイベントで呼元に知らせる。条件は SearchJokenList で呼元の要求に載る。
    /// </summary>
    public partial class UcSearchCondition : DmsUserControl
    {
        #region delegate

        /// <summary>
        /// Each handler has the EventHandler shape, and every event below is raised with this
        /// control as sender and the click's own EventArgs.
        /// </summary>
        public delegate void SearchHandler(object sender, EventArgs e);
        public delegate void SaveNewHandler(object sender, EventArgs e);
        public delegate void OverwriteHandler(object sender, EventArgs e);
        public delegate void ResetHandler(object sender, EventArgs e);
        public delegate void HideHandler(object sender, EventArgs e);
        public delegate void DispCustomHandler(object sender, EventArgs e);
        public delegate void CancelHandler(object sender, EventArgs e);

        #endregion delegate

        #region event

        /// <summary>検索ボタン押下</summary>
        public event SearchHandler Search;
        /// <summary>名前を付けて保存ボタン押下</summary>
        public event SaveNewHandler SaveAsNew;
        /// <summary>上書きボタン押下</summary>
        public event OverwriteHandler Overwrite;
        /// <summary>リセットボタン押下</summary>
        public event ResetHandler ReSet;
        /// <summary>検索条件を閉じるボタン押下 (メイン画面のみ)</summary>
        public event HideHandler HideDisp;
        /// <summary>検索結果表示項目設定ボタン押下</summary>
        public event DispCustomHandler DispCustom;
        /// <summary>閉じるボタン押下 (検索条件画面のみ)</summary>
        public event CancelHandler Cancel;

        #endregion event

        #region 定数

        /// <summary>応答の項目名</summary>
        private enum JSON
        {
            /// <summary>属性グループ (ZOKUSEI_GROUP_ID, ZOKUSEI_GROUP_NAME)</summary>
            ZokuseiGroupList,
            /// <summary>属性項目 (ZokuseiKomoku の一覧。選択肢は ZOKUSEI_SELECT_VALUE)</summary>
            ZokuseiKoumokuList,
            /// <summary>条件区分 (JOKEN_KBN, JOKEN_NAME)</summary>
            JokenList,
            /// <summary>日付項目の条件区分 (JOKEN_KBN, JOKEN_NAME)</summary>
            JokenDateList,
            /// <summary>表示する検索フォルダ (FOLDER_ID, PFOLDER_ID, FOLDER_OWNER)</summary>
            SearchFolderList,
            /// <summary>保存された条件の行 (JOKEN の列)</summary>
            SearchJokenList,
            /// <summary>保存された属性グループの選択 (ID の ";" 区切り)</summary>
            ZokuseiGroupIdSelectList,
            /// <summary>保存された属性グループ条件ID</summary>
            ZokuseiGroupJokenId,
        }

        /// <summary>条件の行の列名 (送る SearchJokenList・読む SearchJokenList 共通)</summary>
        private enum JOKEN
        {
            /// <summary>
            /// Each member name becomes a DataTable column name through ToString, both in
            /// getJokenTable and when saved rows are read, so renaming a member renames the column
            /// on both sides.
            /// </summary>
            ROW_NO,
            ZOKUSEI_GROUP_ID,
            ZOKUSEI_KOMOKU_ID,
            INPUT_TYPE,
            JOKEN_KBN,
            JOKEN_VALUE,
        }

        /// <summary>条件区分の列名</summary>
        private enum JOKEN_KBN_LIST
        {
            /// <summary>
            /// These names are looked up in the JokenList and JokenDateList tables; jokenCellType
            /// gives no dropdown when JOKEN_KBN is missing, and cell returns "" when JOKEN_NAME is
            /// missing.
            /// </summary>
            JOKEN_KBN,
            JOKEN_NAME,
        }

        /// <summary>条件一覧の列</summary>
        private enum SPR
        {
            /// <summary>属性項目</summary>
            KOMOKU,
            /// <summary>条件区分</summary>
            JOKEN,
            /// <summary>値</summary>
            VALUE,
            /// <summary>選択肢ボタン</summary>
            SELECT,
        }

        /// <summary>列幅</summary>
        private static readonly int[] SPR_WIDTH = { 220, 130, 330, 40 };

        /// <summary>選択値の区切り文字</summary>
        private const char SELECT_VALUE_SEPARATED = ';';

        /// <summary>検索フォルダの親フォルダID列</summary>
        private const string PFOLDER_ID = "PFOLDER_ID";

        /// <summary>複写モードの名前 (DmsCommonConstValue.MODE の COPY)</summary>
        private const string MODE_COPY = "COPY";

        #endregion 定数

        #region 変数

        /// <summary>
        /// An empty string means no saved folder is shown, and setButtonEnabled then disables
        /// Overwrite; code that assigns this field directly must call setButtonEnabled afterwards,
        /// as every assignment here does.
        /// </summary>
        private string folderId = "";
        /// <summary>
        /// Backing field for IsSubForm; it is only stored, and the setter changes which button is
        /// visible.
        /// </summary>
        private bool isSubForm;
        /// <summary>属性グループ</summary>
        private DataTable zokuseiGroupTable;
        /// <summary>属性項目 (未読込は null)</summary>
        private List<ZokuseiKomoku> zokuseiKomokuList;
        /// <summary>条件区分</summary>
        private DataTable jokenTable;
        /// <summary>日付項目の条件区分</summary>
        private DataTable jokenDateTable;
        /// <summary>選択中の属性グループID</summary>
        private List<string> selectedGroupIds = new List<string>();
        /// <summary>読み込んだ時の条件 (リセット用)</summary>
        private Condition initCondition = new Condition();
        /// <summary>検索ボタンで検索した条件 (一時検索フォルダに結び付くまで)</summary>
        private Condition searchedCondition;
        /// <summary>一時検索フォルダID → その検索条件</summary>
        private readonly Dictionary<string, Condition> tempConditions = new Dictionary<string, Condition>();
        /// <summary>選択肢の画面を開いた行</summary>
        private int selectRowIndex = -1;

        /// <summary>
        /// 検索条件の写し (属性グループの選択、属性グループ条件ID、条件の行)
        /// </summary>
        private class Condition
        {
            /// <summary>
            /// GroupIds is copied when the condition is shown, so later group changes do not alter
            /// a stored Condition; Rows can be null when the response had no rows, and setCondition
            /// then shows an empty grid.
            /// </summary>
            public List<string> GroupIds = new List<string>();
            public string JokenId = "";
            public DataTable Rows;
        }

        #endregion 変数

        #region プロパティ

        /// <summary>表示中の保存済み検索フォルダID (未保存の条件は "")</summary>
        [Browsable(false)]
        public string prmFolderId
        {
            get { return folderId; }
            set
            {
                // Going through the setter refreshes the buttons, so Overwrite follows whether a
                // folder ID is set.
                folderId = value;
                setButtonEnabled();
            }
        }

        /// <summary>新規に保存する検索フォルダの親フォルダID</summary>
        [Browsable(false)]
        public string prmPfolderId { get; set; }

        /// <summary>検索フォルダの所有者</summary>
        [Browsable(false)]
        public string prmFolderOwner { get; set; }

        /// <summary>複写元 (表示設定を引き継ぐ) の検索フォルダID</summary>
        [Browsable(false)]
        public string prmCopyFolderId { get; set; }

        /// <summary>表示モード</summary>
        [Browsable(false)]
        public DmsCommonConstValue.MODE prmDispMode { get; set; }

        /// <summary>true: 検索条件画面に置く (閉じるボタン)、false: メイン画面に置く (検索条件を閉じるボタン)</summary>
        public bool IsSubForm
        {
            get { return isSubForm; }
            set
            {
                isSubForm = value;
                // Exactly one of the two buttons is visible; the designer starts with Cancel
                // hidden, which matches the default value false.
                Btn_Hide.Visible = !value;
                Btn_Cancel.Visible = value;
            }
        }

        /// <summary>読み込んだ検索フォルダの所有者 (無ければ prmFolderOwner)</summary>
        [Browsable(false)]
        public string befFolderOwner { get; private set; } = "";

        /// <summary>読み込んだ検索フォルダの親フォルダID (無ければ prmPfolderId)</summary>
        [Browsable(false)]
        public string befPfolderId { get; private set; } = "";

        /// <summary>条件の行 (属性項目を選んだ行のみ。列は JOKEN)</summary>
        [Browsable(false)]
        public DataTable SearchJokenList
        {
            // A new table is built from the grid on every read, so changing the returned table
            // does not change the grid.
            get { return getJokenTable(); }
        }

        /// <summary>選択中の属性グループID (";" 区切り。無ければ "")</summary>
        [Browsable(false)]
        public string zokuseiGroupIdSelectList
        {
            // Example: selected IDs "A" and "B" give "A;B"; with no selection the result is "".
            get { return string.Join(SELECT_VALUE_SEPARATED.ToString(), selectedGroupIds); }
        }

        /// <summary>読み込んだ属性グループ条件ID (新規は "")</summary>
        [Browsable(false)]
        public string zokuseiGroupJokenId { get; private set; } = "";

        #endregion プロパティ

        public UcSearchCondition()
        {
            InitializeComponent();
            // The grid columns must be set up before the buttons are checked; at this point no
            // attribute items are loaded, so the item dropdown holds only a blank entry and
            // setButtonEnabled disables the condition buttons.
            initSpread();
            setButtonEnabled();
        }

        #region 公開メソッド

        /// <summary>
        /// 応答から検索条件のマスタと保存された条件を読み込んで表示する。
        /// マスタ (属性グループ・属性項目・条件区分) は応答に有る時だけ入れ替える。
        /// </summary>
        /// <returns>属性項目が読み込まれていれば true</returns>
        public bool SetInitDataTable(DmsWebRequest req)
        {
            // A null request returns false and leaves all state as it was.
            if (req == null)
            {
                return false;
            }

            // Each master table replaces the current one only when the response contains it, so a
            // response that carries only a saved condition keeps the masters loaded earlier.
            DataTable groups = readTable(req, JSON.ZokuseiGroupList);
            if (groups != null)
            {
                zokuseiGroupTable = groups;
            }
            // zokuseiKomokuList stays null until some response carries items; both the return
            // value and the enabled state of the buttons depend on it.
            List<ZokuseiKomoku> komokuList = req.DeserializeObject<List<ZokuseiKomoku>>(JSON.ZokuseiKoumokuList);
            if (komokuList != null)
            {
                zokuseiKomokuList = komokuList;
            }
            DataTable joken = readTable(req, JSON.JokenList);
            if (joken != null)
            {
                jokenTable = joken;
            }
            DataTable jokenDate = readTable(req, JSON.JokenDateList);
            if (jokenDate != null)
            {
                jokenDateTable = jokenDate;
            }

            // 読み込んだ検索フォルダの所有者・親フォルダ
            befFolderOwner = prmFolderOwner ?? "";
            // The prm values are the defaults, and a folder row from the response overrides both.
            befPfolderId = prmPfolderId ?? "";
            // findFolder uses the row whose FOLDER_ID equals prmFolderId, or else the first row.
            DataRow folder = findFolder(readTable(req, JSON.SearchFolderList));
            if (folder != null)
            {
                befFolderOwner = cell(folder, TBW_SEARCH_FOLDER.FOLDER_OWNER.ToString());
                befPfolderId = cell(folder, PFOLDER_ID);
            }

            // 複写は元の検索フォルダを複写元にし、新しい条件として扱う
            if (prmDispMode.ToString() == MODE_COPY)
            {
                // In copy mode the loaded folder becomes the copy source, and folderId is cleared
                // directly rather than through the setter; the setButtonEnabled call below then
                // disables Overwrite, so the copy can only be saved as new.
                prmCopyFolderId = prmFolderId;
                folderId = "";
            }

            Condition condition = new Condition();
            // splitValue gives an empty list for a null or missing value, which leaves every
            // attribute item selectable.
            condition.GroupIds = splitValue(req.GetResResultString(JSON.ZokuseiGroupIdSelectList.ToString()));
            condition.JokenId = req.GetResResultString(JSON.ZokuseiGroupJokenId.ToString()) ?? "";
            condition.Rows = readTable(req, JSON.SearchJokenList);

            // The headers are set again because the condition tables may have just arrived, and
            // that decides whether the condition column is visible.
            setHeader();
            setCondition(condition);
            // The same object that is shown is kept for reset; setCondition copied its group list,
            // so edits in the grid do not change it.
            initCondition = condition;
            // Any search snapshot taken before this load is dropped, so it cannot be paired with a
            // later temporary folder.
            searchedCondition = null;
            setButtonEnabled();

            return zokuseiKomokuList != null;
        }

        /// <summary>
        /// 条件の入力チェック (属性項目を選んだ行の条件区分と値)。誤りはメッセージを出して該当セルを示す。
        /// </summary>
        public bool CheckRegistJokenList()
        {
            // Error colors left by the previous check are cleared first, so only the cell from
            // this run stays marked.
            SheetView sheet = Spr_Joken.ActiveSheet;
            for (int row = 0; row < sheet.RowCount; row++)
            {
                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    sheet.Cells[row, col].ResetBackColor();
                }
            }

            // Rows without an item are skipped, and the check stops at the first error; showError
            // returns false.
            for (int row = 0; row < sheet.RowCount; row++)
            {
                string komokuId = cellText(row, SPR.KOMOKU);
                if (string.IsNullOrEmpty(komokuId))
                {
                    continue;
                }
                ZokuseiKomoku komoku = findKomoku(komokuId);
                // When the item cannot be found, its ID is used in the message instead of a header
                // name.
                string name = komoku != null ? komoku.ColumnHeaderName() : komokuId;
                string value = getValue(row);

                // The condition code is required only for items that have a condition dropdown,
                // which is every found item while a condition table with a JOKEN_KBN column is
                // loaded.
                if (jokenCellType(komoku) != null && string.IsNullOrEmpty(cellText(row, SPR.JOKEN)))
                {
                    return showError(row, SPR.JOKEN, DmsMessage.NotedMessage.E0002, name + " " + DmsLanguage.GetText(LabelId.LabelSearchCondition));
                }
                // For checkbox items getValue always returns "1" or "0", so they never fail this
                // test.
                if (string.IsNullOrEmpty(value))
                {
                    return showError(row, SPR.VALUE, DmsMessage.NotedMessage.E0001, name);
                }
                if (isNumber(komoku))
                {
                    decimal number;
                    // The value is parsed with the current culture and NumberStyles.Number; in
                    // en-US, "1,234.5" passes and "12a" fails.
                    if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                    {
                        return showError(row, SPR.VALUE, "E0087", name);
                    }
                }
                else if (isDate(komoku))
                {
                    DateTime date;
                    // Dates are parsed with the current culture, and the message also receives the
                    // text that was entered.
                    if (!DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                    {
                        return showError(row, SPR.VALUE, "E0205", name, value);
                    }
                }
                else if (komoku != null && "1".Equals(komoku.SELECT_ONLY_FLG) && hasChoice(komoku))
                {
                    List<string> choices = choiceValues(komoku);
                    if (splitValue(value).Any(v => !choices.Contains(v)))
                    {
                        return showError(row, SPR.VALUE, "E0028", name);
                    }
                }
            }
            // true is returned only when no row failed; an empty grid passes.
            return true;
        }

        /// <summary>
        /// 条件を空にし、保存済み検索フォルダとの結び付きも外す (新しい条件の入力にする)
        /// </summary>
        public void ClearSearchCondition()
        {
            // All links to a saved folder or copy source are removed, and initCondition is
            // replaced by an empty one, so a later ResetBeforeEdit also gives an empty grid.
            folderId = "";
            prmCopyFolderId = "";
            befFolderOwner = "";
            befPfolderId = "";
            initCondition = new Condition();
            searchedCondition = null;
            setCondition(initCondition);
            setButtonEnabled();
        }

        /// <summary>
        /// 条件を読み込んだ時の状態に戻す
        /// </summary>
        public void ResetBeforeEdit()
        {
            // The folder ID and owner are not restored; only the groups, the group condition ID
            // and the rows return to their loaded state.
            setCondition(initCondition);
            setButtonEnabled();
        }

        /// <summary>
        /// 一時検索フォルダ (検索結果) の条件を表示する。直前に検索した条件はそのフォルダの条件として覚える。
        /// </summary>
        /// <param name="folderId">一時検索フォルダID</param>
        public void SetTempDispMain(string folderId)
        {
            // An empty ID is ignored, and any pending search snapshot is kept for the next call.
            if (string.IsNullOrEmpty(folderId))
            {
                return;
            }
            // The pending snapshot goes to the first folder ID passed after the search and
            // replaces any condition already stored for that ID; it is then cleared, so it is
            // paired only once.
            if (searchedCondition != null)
            {
                tempConditions[folderId] = searchedCondition;
                searchedCondition = null;
            }
            Condition condition;
            // For an ID without a stored condition the grid keeps what it shows.
            if (tempConditions.TryGetValue(folderId, out condition))
            {
                setCondition(condition);
            }
            setButtonEnabled();
        }

        /// <summary>
        /// 選択した属性値 (";" 区切り) を一覧の選択行の値にする
        /// </summary>
        public void SetSelectValue(string value)
        {
            // When no row is active the index is out of range, and setValue does nothing.
            setValue(Spr_Joken.ActiveSheet.ActiveRowIndex, value);
        }

        /// <summary>
        /// 選択した属性値 (";" 区切り) を選択肢ボタンを押した行の値にする
        /// </summary>
        public void SetSelectValueSpread(string value)
        {
            // selectRowIndex is set when a choice button is pressed; before that it is -1, which
            // setValue ignores.
            setValue(selectRowIndex, value);
        }

        /// <summary>
        /// 選択した属性グループ (名前の ";" 区切り) を条件にする。選べる属性項目はそのグループの項目になり、
        /// 他の項目の行は外す。
        /// </summary>
        public void SetGroupSelectValue(string value)
        {
            // Names are matched to IDs through the group table. Unknown names are dropped, an ID
            // is added only once, and several groups that share a name are all selected.
            List<string> ids = new List<string>();
            if (zokuseiGroupTable != null)
            {
                List<string> names = splitValue(value);
                foreach (DataRow row in zokuseiGroupTable.Rows)
                {
                    string id = cell(row, TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID);
                    if (names.Contains(cell(row, TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_NAME)) && !ids.Contains(id))
                    {
                        ids.Add(id);
                    }
                }
            }
            selectedGroupIds = ids;
            showGroupNames();
            // The item dropdown is rebuilt for the new groups before rows are checked against
            // them.
            setKomokuColumn();

            SheetView sheet = Spr_Joken.ActiveSheet;
            // Rows are walked from the end, so removing a row does not shift rows that are still
            // to be checked.
            for (int row = sheet.RowCount - 1; row >= 0; row--)
            {
                string komokuId = cellText(row, SPR.KOMOKU);
                // Rows whose item is outside the selected groups are removed; with no group
                // selected every loaded item is selectable, so only rows with unknown items go.
                if (!string.IsNullOrEmpty(komokuId) && !selectableKomoku().Any(k => k.ZOKUSEI_KOMOKU_ID == komokuId))
                {
                    sheet.RemoveRows(row, 1);
                }
            }
        }

        #endregion 公開メソッド

        #region イベント

        private void Btn_Search_Click(object sender, EventArgs e)
        {
            // 一時検索フォルダの表示 (SetTempDispMain) で使う
            searchedCondition = currentCondition();
            // The event is null when there is no subscriber; every click handler below checks for
            // this in the same way.
            if (Search != null)
            {
                Search(this, e);
            }
        }

        private void Btn_SaveAsNew_Click(object sender, EventArgs e)
        {
            if (SaveAsNew != null)
            {
                SaveAsNew(this, e);
            }
        }

        private void Btn_Overwrite_Click(object sender, EventArgs e)
        {
            if (Overwrite != null)
            {
                Overwrite(this, e);
            }
        }

        private void Btn_Reset_Click(object sender, EventArgs e)
        {
            if (ReSet != null)
            {
                ReSet(this, e);
            }
        }

        private void Btn_DispCustom_Click(object sender, EventArgs e)
        {
            if (DispCustom != null)
            {
                DispCustom(this, e);
            }
        }

        private void Btn_Hide_Click(object sender, EventArgs e)
        {
            if (HideDisp != null)
            {
                HideDisp(this, e);
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
            {
                Cancel(this, e);
            }
        }

        /// <summary>
        /// 属性グループの選択画面を開く (選んだ結果は SetGroupSelectValue で戻る)
        /// </summary>
        private void Btn_ZokuseiGroup_Click(object sender, EventArgs e)
        {
            // Without any groups a message is shown and no dialog opens.
            if (zokuseiGroupTable == null || zokuseiGroupTable.Rows.Count == 0)
            {
                DMSMessageBox.ShowMessage("I010");
                return;
            }
            // The selected IDs are turned into names for the dialog; an ID without a table row is
            // passed as itself.
            List<string> names = selectedGroupIds.Select(groupName).ToList();
            // The dialog is disposed when the modal call returns.
            using (G0003_Dialog dialog = new G0003_Dialog(this, "", zokuseiGroupTable, names, false))
            {
                dialog.ShowDialogForm(FindForm());
            }
        }

        private void Btn_AddRow_Click(object sender, EventArgs e)
        {
            // The new row is added at the end, and focus moves to its item cell so the item can be
            // picked next.
            int row = addRow();
            Spr_Joken.ActiveSheet.SetActiveCell(row, (int)SPR.KOMOKU);
        }

        private void Btn_DeleteRow_Click(object sender, EventArgs e)
        {
            SheetView sheet = Spr_Joken.ActiveSheet;
            // ActiveRowIndex can be out of range, for example when the grid has no rows; a message
            // is shown instead of removing a row.
            int row = sheet.ActiveRowIndex;
            if (row < 0 || row >= sheet.RowCount)
            {
                DMSMessageBox.ShowMessage("I010161");
                return;
            }
            sheet.RemoveRows(row, 1);
        }

        /// <summary>
        /// 属性項目を選び直した行は、その項目の条件区分・値の入力に切り替える
        /// </summary>
        private void Spr_Joken_Change(object sender, ChangeEventArgs e)
        {
            // When a row's item changes, the old value is cleared and the cell types are rebuilt,
            // so a value typed for one input type is not kept under another; setRowType keeps the
            // condition code only if it is still in the new list.
            if (e.Column == (int)SPR.KOMOKU)
            {
                Spr_Joken.ActiveSheet.Cells[e.Row, (int)SPR.VALUE].Value = null;
                setRowType(e.Row);
            }
        }

        /// <summary>
        /// 選択肢ボタン: 属性値の選択画面を開く (選んだ結果は SetSelectValueSpread で戻る)
        /// </summary>
        private void Spr_Joken_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // The event fires for any button cell, and only the choice column is handled.
            if (e.Column != (int)SPR.SELECT)
            {
                return;
            }
            ZokuseiKomoku komoku = findKomoku(cellText(e.Row, SPR.KOMOKU));
            // Items without choices open no dialog.
            if (!hasChoice(komoku))
            {
                return;
            }
            // The row is remembered so that SetSelectValueSpread can write the result even if the
            // active cell moves meanwhile.
            selectRowIndex = e.Row;
            // Builds a one-column table of the choice values shown to the user.
            DataTable choices = new DataTable();
            choices.Columns.Add(TBM_ZOKUSEI_SELECT.ZOKUSEI_SELECT.ToString(), typeof(string));
            foreach (string choice in choiceValues(komoku))
            {
                choices.Rows.Add(choice);
            }
            // The row's current value, split on ";", is passed to the dialog as the existing
            // selection.
            using (G0003_Dialog dialog = new G0003_Dialog(this, komoku.ColumnHeaderName(), choices, splitValue(getValue(e.Row)), true, true))
            {
                dialog.ShowDialogForm(FindForm());
            }
        }

        #endregion イベント

        #region 内部処理

        /// <summary>
        /// 条件一覧の列を用意する
        /// </summary>
        private void initSpread()
        {
            SheetView sheet = Spr_Joken.ActiveSheet;
            // The grid starts with no rows and one column per entry in SPR_WIDTH, in SPR order.
            sheet.RowCount = 0;
            sheet.ColumnCount = SPR_WIDTH.Length;
            sheet.AutoGenerateColumns = false;
            sheet.RowHeader.Visible = false;
            // Locked cells cannot be edited only while the sheet is protected; setRowType relies
            // on this to make cells read-only.
            sheet.Protect = true;
            sheet.OperationMode = OperationMode.Normal;
            for (int col = 0; col < SPR_WIDTH.Length; col++)
            {
                sheet.SetColumnWidth(col, SPR_WIDTH[col]);
            }
            // Text is only the column default; setRowType sets the type of each cell.
            sheet.Columns[(int)SPR.VALUE].CellType = new TextCellType();
            // When the control is built no items are loaded yet, so this gives a dropdown with
            // only a blank entry.
            setKomokuColumn();
            setHeader();
        }

        /// <summary>
        /// 列見出し (条件区分の一覧が無ければ条件区分の列は出さない)
        /// </summary>
        private void setHeader()
        {
            SheetView sheet = Spr_Joken.ActiveSheet;
            // The headers come from DmsLanguage and are set in header row 0.
            sheet.ColumnHeader.Cells[0, (int)SPR.KOMOKU].Text = DmsLanguage.GetText(LabelId.ZokuseiKomoku);
            sheet.ColumnHeader.Cells[0, (int)SPR.JOKEN].Text = DmsLanguage.GetText(LabelId.LabelSearchCondition);
            sheet.ColumnHeader.Cells[0, (int)SPR.VALUE].Text = DmsLanguage.GetText(LabelId.valueTitle);
            sheet.ColumnHeader.Cells[0, (int)SPR.SELECT].Text = " ";
            // The condition column is hidden while neither condition table is loaded.
            sheet.Columns[(int)SPR.JOKEN].Visible = jokenTable != null || jokenDateTable != null;
        }

        /// <summary>
        /// 属性項目の列を選択中の属性グループの項目のプルダウンにする
        /// </summary>
        private void setKomokuColumn()
        {
            List<ZokuseiKomoku> komokuList = selectableKomoku();
            ComboBoxCellType combo = new ComboBoxCellType();
            // Items and ItemData stay in the same order, with a leading "" so a row can be left
            // empty. Because EditorValue is ItemData, the cell value is the item ID, not its name:
            // picking the second entry stores the first item's ID.
            combo.Items = new[] { "" }.Concat(komokuList.Select(k => k.ColumnHeaderName())).ToArray();
            combo.ItemData = new[] { "" }.Concat(komokuList.Select(k => k.ZOKUSEI_KOMOKU_ID)).ToArray();
            combo.EditorValue = EditorValue.ItemData;
            Spr_Joken.ActiveSheet.Columns[(int)SPR.KOMOKU].CellType = combo;
        }

        /// <summary>
        /// 選べる属性項目 (属性グループの選択が無ければ全項目。同じ項目IDは最初の 1 件)
        /// </summary>
        private List<ZokuseiKomoku> selectableKomoku()
        {
            List<ZokuseiKomoku> list = new List<ZokuseiKomoku>();
            if (zokuseiKomokuList == null)
            {
                return list;
            }
            foreach (ZokuseiKomoku komoku in zokuseiKomokuList)
            {
                // An empty selection does not filter, so every loaded item is offered.
                if (selectedGroupIds.Count > 0 && !selectedGroupIds.Contains(komoku.ZOKUSEI_GROUP_ID))
                {
                    continue;
                }
                // When the same item ID appears in several groups, the first one in the list is
                // kept.
                if (!list.Any(k => k.ZOKUSEI_KOMOKU_ID == komoku.ZOKUSEI_KOMOKU_ID))
                {
                    list.Add(komoku);
                }
            }
            return list;
        }

        /// <summary>
        /// 属性項目 (選べる項目を優先)
        /// </summary>
        private ZokuseiKomoku findKomoku(string komokuId)
        {
            if (string.IsNullOrEmpty(komokuId) || zokuseiKomokuList == null)
            {
                return null;
            }
            // The full list is searched when the selectable list has no match, so rows whose item
            // is outside the current groups still resolve.
            return selectableKomoku().FirstOrDefault(k => k.ZOKUSEI_KOMOKU_ID == komokuId)
                ?? zokuseiKomokuList.FirstOrDefault(k => k.ZOKUSEI_KOMOKU_ID == komokuId);
        }

        /// <summary>
        /// 条件の行を 1 行足す
        /// </summary>
        private int addRow()
        {
            SheetView sheet = Spr_Joken.ActiveSheet;
            int row = sheet.RowCount;
            // Rows are always added at the end; with no item yet, setRowType locks the condition
            // and value cells and shows no choice button.
            sheet.AddRows(row, 1);
            setRowType(row);
            return row;
        }

        /// <summary>
        /// 行の属性項目に合わせて条件区分・値・選択肢ボタンのセルを切り替える
        /// </summary>
        private void setRowType(int row)
        {
            SheetView sheet = Spr_Joken.ActiveSheet;
            // findKomoku returns null for an empty item, and that selects the locked, empty layout
            // below.
            ZokuseiKomoku komoku = findKomoku(cellText(row, SPR.KOMOKU));

            Cell joken = sheet.Cells[row, (int)SPR.JOKEN];
            ComboBoxCellType jokenType = jokenCellType(komoku);
            if (jokenType != null)
            {
                joken.CellType = jokenType;
                joken.Locked = false;
                // An existing code is kept if it is in the new list; otherwise the first code is
                // set. Example: a code from the general table that is missing from the date table
                // is replaced by the date table's first code.
                if (Array.IndexOf(jokenType.ItemData, cellText(row, SPR.JOKEN)) < 0)
                {
                    // An empty condition table leaves no code.
                    joken.Value = jokenType.ItemData.Length > 0 ? jokenType.ItemData[0] : null;
                }
            }
            else
            {
                // Without a dropdown the cell is read-only and cleared, so getJokenTable writes ""
                // as the condition code.
                joken.CellType = new TextCellType { ReadOnly = true };
                joken.Locked = true;
                joken.Value = null;
            }

            Cell value = sheet.Cells[row, (int)SPR.VALUE];
            // Checkbox items get a checkbox cell and all other items a text cell; the value stays
            // locked until an item is chosen.
            value.CellType = isCheck(komoku) ? new CheckBoxCellType() : (ICellType)new TextCellType();
            value.Locked = komoku == null;

            Cell select = sheet.Cells[row, (int)SPR.SELECT];
            // The choice button appears only for items with at least one choice.
            if (hasChoice(komoku))
            {
                select.CellType = new ButtonCellType { Text = "…" };
                select.Locked = false;
            }
            else
            {
                select.CellType = new TextCellType { ReadOnly = true };
                select.Locked = true;
            }
        }

        /// <summary>
        /// 項目の条件区分のプルダウン (日付項目は日付の条件区分。一覧が無ければ null)
        /// </summary>
        private ComboBoxCellType jokenCellType(ZokuseiKomoku komoku)
        {
            if (komoku == null)
            {
                return null;
            }
            // Date items use the date table when it is loaded; otherwise the general table is
            // used.
            DataTable table = isDate(komoku) && jokenDateTable != null ? jokenDateTable : jokenTable;
            // When the table has no JOKEN_KBN column, null is returned, and callers treat the item
            // as having no condition code.
            if (table == null || !table.Columns.Contains(JOKEN_KBN_LIST.JOKEN_KBN.ToString()))
            {
                return null;
            }
            ComboBoxCellType combo = new ComboBoxCellType();
            // Display names and codes are both read in table row order, so each name matches the
            // code at the same position.
            combo.Items = table.Rows.Cast<DataRow>().Select(r => cell(r, JOKEN_KBN_LIST.JOKEN_NAME.ToString())).ToArray();
            combo.ItemData = table.Rows.Cast<DataRow>().Select(r => cell(r, JOKEN_KBN_LIST.JOKEN_KBN.ToString())).ToArray();
            combo.EditorValue = EditorValue.ItemData;
            return combo;
        }

        /// <summary>
        /// 条件を表示する
        /// </summary>
        private void setCondition(Condition condition)
        {
            // The group list is copied, and the group condition ID is taken from the condition,
            // before the dropdown is rebuilt for those groups.
            selectedGroupIds = new List<string>(condition.GroupIds);
            zokuseiGroupJokenId = condition.JokenId ?? "";
            showGroupNames();
            setKomokuColumn();

            SheetView sheet = Spr_Joken.ActiveSheet;
            // All existing rows are removed before the new ones are added.
            sheet.RowCount = 0;
            if (condition.Rows == null)
            {
                return;
            }
            // 行番号 (ROW_NO) の順。番号の無い行は後ろに元の順で
            foreach (DataRow data in condition.Rows.Rows.Cast<DataRow>().OrderBy(r => rowNo(r)))
            {
                // Saved rows without an item are not shown.
                string komokuId = cell(data, JOKEN.ZOKUSEI_KOMOKU_ID.ToString());
                if (string.IsNullOrEmpty(komokuId))
                {
                    continue;
                }
                int row = sheet.RowCount;
                sheet.AddRows(row, 1);
                // The item and the code are written before setRowType so that it can keep a valid
                // code; the value is written after it, because setValue depends on the cell type
                // that setRowType chooses.
                sheet.Cells[row, (int)SPR.KOMOKU].Value = komokuId;
                sheet.Cells[row, (int)SPR.JOKEN].Value = cell(data, JOKEN.JOKEN_KBN.ToString());
                setRowType(row);
                setValue(row, cell(data, JOKEN.JOKEN_VALUE.ToString()));
            }
        }

        /// <summary>
        /// 表示中の条件の写し
        /// </summary>
        private Condition currentCondition()
        {
            // The group list is copied and the rows come from a new table, so later edits do not
            // change this snapshot.
            Condition condition = new Condition();
            condition.GroupIds = new List<string>(selectedGroupIds);
            condition.JokenId = zokuseiGroupJokenId;
            condition.Rows = getJokenTable();
            return condition;
        }

        /// <summary>
        /// 条件の行の表 (属性項目を選んだ行のみ)
        /// </summary>
        private DataTable getJokenTable()
        {
            // The table is named after the response key and has one string column per JOKEN
            // member, in enum order.
            DataTable table = new DataTable(JSON.SearchJokenList.ToString());
            foreach (JOKEN column in Enum.GetValues(typeof(JOKEN)))
            {
                table.Columns.Add(column.ToString(), typeof(string));
            }
            SheetView sheet = Spr_Joken.ActiveSheet;
            for (int row = 0; row < sheet.RowCount; row++)
            {
                string komokuId = cellText(row, SPR.KOMOKU);
                if (string.IsNullOrEmpty(komokuId))
                {
                    continue;
                }
                ZokuseiKomoku komoku = findKomoku(komokuId);
                DataRow data = table.NewRow();
                // ROW_NO is renumbered from 1 over the kept rows only. Example: grid rows with
                // item, without item, with item get ROW_NO 1 and 2.
                data[JOKEN.ROW_NO.ToString()] = (table.Rows.Count + 1).ToString();
                // An item that cannot be found gives "" for both its group ID and its input type.
                data[JOKEN.ZOKUSEI_GROUP_ID.ToString()] = komoku != null ? komoku.ZOKUSEI_GROUP_ID ?? "" : "";
                data[JOKEN.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                data[JOKEN.INPUT_TYPE.ToString()] = komoku != null ? komoku.INPUT_TYPE ?? "" : "";
                // Because of ItemData, this reads the condition code, not its display name.
                data[JOKEN.JOKEN_KBN.ToString()] = cellText(row, SPR.JOKEN);
                data[JOKEN.JOKEN_VALUE.ToString()] = getValue(row);
                table.Rows.Add(data);
            }
            return table;
        }

        /// <summary>
        /// 行の値 (チェックボックスは "1"/"0")
        /// </summary>
        private string getValue(int row)
        {
            SheetView sheet = Spr_Joken.ActiveSheet;
            // An index outside the grid gives "".
            if (row < 0 || row >= sheet.RowCount)
            {
                return "";
            }
            object value = sheet.Cells[row, (int)SPR.VALUE].Value;
            if (isCheck(findKomoku(cellText(row, SPR.KOMOKU))))
            {
                // Checkbox values are stored as "1" or "0", never as "".
                return isChecked(value) ? "1" : "0";
            }
            // Text values are trimmed, so a value made only of spaces counts as empty in
            // CheckRegistJokenList.
            return value == null || value is DBNull ? "" : Convert.ToString(value).Trim();
        }

        /// <summary>
        /// 行の値を入れる (チェックボックスは "1" でチェック)
        /// </summary>
        private void setValue(int row, string value)
        {
            SheetView sheet = Spr_Joken.ActiveSheet;
            if (row < 0 || row >= sheet.RowCount)
            {
                return;
            }
            Cell cellValue = sheet.Cells[row, (int)SPR.VALUE];
            if (isCheck(findKomoku(cellText(row, SPR.KOMOKU))))
            {
                // isChecked turns "1" or "true" into a checked box; any other text leaves it
                // unchecked.
                cellValue.Value = isChecked(value);
            }
            else
            {
                // null is stored as "", so a cell given null reads back as empty.
                cellValue.Value = value ?? "";
            }
        }

        /// <summary>
        /// 選択中の属性グループ名を表示する
        /// </summary>
        private void showGroupNames()
        {
            // Group names are joined with ";" in selection order, the same form
            // SetGroupSelectValue splits.
            Txt_ZokuseiGroup.Text = string.Join(SELECT_VALUE_SEPARATED.ToString(), selectedGroupIds.Select(groupName));
        }

        /// <summary>
        /// 属性グループ名 (無ければ ID)
        /// </summary>
        private string groupName(string groupId)
        {
            // The group table is searched row by row, and the ID is shown itself when no row has
            // it.
            if (zokuseiGroupTable != null)
            {
                foreach (DataRow row in zokuseiGroupTable.Rows)
                {
                    if (cell(row, TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID) == groupId)
                    {
                        return cell(row, TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_NAME);
                    }
                }
            }
            return groupId;
        }

        /// <summary>
        /// 表示する検索フォルダの行 (prmFolderId の行、無ければ先頭)
        /// </summary>
        private DataRow findFolder(DataTable folders)
        {
            // A null or empty folder list gives null, and the prm defaults are kept.
            if (folders == null || folders.Rows.Count == 0)
            {
                return null;
            }
            foreach (DataRow row in folders.Rows)
            {
                // A null prmFolderId is compared as "", so a folder row with an empty ID matches
                // it.
                if (cell(row, TBW_SEARCH_FOLDER.FOLDER_ID.ToString()) == (prmFolderId ?? ""))
                {
                    return row;
                }
            }
            // When no row matches, the first row is used.
            return folders.Rows[0];
        }

        /// <summary>
        /// ボタンの使用可否 (属性項目が未読込なら条件の操作はできない。上書きは保存済み検索フォルダの時のみ)
        /// </summary>
        private void setButtonEnabled()
        {
            // Hide, Cancel and DispCustom are not changed here, so their enabled state stays as
            // the designer set it.
            bool loaded = zokuseiKomokuList != null;
            Btn_Search.Enabled = loaded;
            Btn_SaveAsNew.Enabled = loaded;
            // Overwrite also needs a saved folder ID; copy mode and ClearSearchCondition both
            // clear that ID.
            Btn_Overwrite.Enabled = loaded && !string.IsNullOrEmpty(folderId);
            Btn_Reset.Enabled = loaded;
            Btn_ZokuseiGroup.Enabled = loaded;
            Btn_AddRow.Enabled = loaded;
            Btn_DeleteRow.Enabled = loaded;
        }

        /// <summary>
        /// 入力誤りのセルを示してメッセージを出す
        /// </summary>
        private bool showError(int row, SPR column, string messageId, params object[] args)
        {
            SheetView sheet = Spr_Joken.ActiveSheet;
            // The error color stays until the next CheckRegistJokenList clears all colors.
            sheet.Cells[row, (int)column].BackColor = DmsConstColor.ERROR_BACK_COLOR;
            sheet.SetActiveCell(row, (int)column);
            DMSMessageBox.ShowMessage(messageId, args);
            // Always returns false, so a check can end with return showError(...).
            return false;
        }

        private string cellText(int row, SPR column)
        {
            object value = Spr_Joken.ActiveSheet.Cells[row, (int)column].Value;
            // Returns the raw value as text, which is the ID or code for dropdown cells, or ""
            // when the cell is empty.
            return value == null || value is DBNull ? "" : Convert.ToString(value);
        }

        private static DataTable readTable(DmsWebRequest req, JSON key)
        {
            // Returns the result of DeserializeObject for the key; SetInitDataTable treats null as
            // absent.
            return req.DeserializeObject<DataTable>(key);
        }

        private static string cell(DataRow row, string column)
        {
            // A missing column and DBNull both give "", so response tables without some columns do
            // not throw here.
            if (!row.Table.Columns.Contains(column) || row[column] is DBNull)
            {
                return "";
            }
            return Convert.ToString(row[column]);
        }

        private static int rowNo(DataRow row)
        {
            int no;
            // A missing or non-numeric ROW_NO gives int.MaxValue, so such rows sort last; OrderBy
            // is stable, so they keep their original order.
            return int.TryParse(cell(row, JOKEN.ROW_NO.ToString()), out no) ? no : int.MaxValue;
        }

        private static List<string> splitValue(string value)
        {
            // Example: " A; ;B " gives A and B; blank parts are dropped and null gives an empty
            // list.
            return (value ?? "").Split(SELECT_VALUE_SEPARATED).Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
        }

        private static bool isChecked(object value)
        {
            if (value is bool)
            {
                return (bool)value;
            }
            // Example: "True" and " 1 " count as checked; "yes" and "" do not.
            string text = Convert.ToString(value ?? "").Trim().ToLowerInvariant();
            return text == "1" || text == "true";
        }

        private static bool isCheck(ZokuseiKomoku komoku)
        {
            return komoku != null && komoku.getType() == DmsZokuseiType.CheckBox;
        }

        private static bool isDate(ZokuseiKomoku komoku)
        {
            // Besides Date, an item whose type number equals DmsInputType.DATEMONTH is also
            // treated as a date.
            return komoku != null && (komoku.getType() == DmsZokuseiType.Date || (int)komoku.getType() == (int)DmsInputType.DATEMONTH);
        }

        private static bool isNumber(ZokuseiKomoku komoku)
        {
            if (komoku == null)
            {
                return false;
            }
            DmsZokuseiType type = komoku.getType();
            // These three types are checked as numbers in CheckRegistJokenList.
            return type == DmsZokuseiType.Number || type == DmsZokuseiType.kaitei || type == DmsZokuseiType.renban;
        }

        private static bool hasChoice(ZokuseiKomoku komoku)
        {
            // An item with a null or empty choice list has no choices.
            return komoku != null && komoku.ZOKUSEI_SELECT_VALUE != null && komoku.ZOKUSEI_SELECT_VALUE.Count > 0;
        }

        /// <summary>
        /// 選択肢の値 (表示名。無ければ選択肢ID)
        /// </summary>
        private static List<string> choiceValues(ZokuseiKomoku komoku)
        {
            // The display value is used when it is not empty, and otherwise the key; this is the
            // same list that CheckRegistJokenList checks select-only values against.
            return komoku.ZOKUSEI_SELECT_VALUE.Select(p => string.IsNullOrEmpty(p.Value) ? p.Key : p.Value).ToList();
        }

        #endregion 内部処理
    }
}
