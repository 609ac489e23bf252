/*
 * Lets a user review and edit per-user and per-group security entries for a batch of records, then
 * send the changes back in one request. On load it posts the record IDs and receives user and
 * group masters, lock entries and each record's security list. It keeps two independent copies of
 * that list: a baseline and a working copy. Selecting a record builds a separate table for the
 * spread; each edit made there is pushed into the working copy by updateRowInfo, which compares
 * against the baseline to set NEW_FLG, UPD_FLG and DEL_FLG. The record list colours, the tooltips
 * and the save request all read those flags, and closing releases the received lock entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Drawing;
using DrawingManagementCommon.Lang;
using DataTable = System.Data.DataTable;
using Keys = System.Windows.Forms.Keys;

namespace DrawingManagement.Window
{
    public partial class G0016_RecordSecuritySetting : DmsBaseForm
    { 

        #region "列挙型"
        /// <summary>
        /// Keys used with SetParams and DeserializeObject; the member's ToString() text is the key
        /// itself, so renaming a member changes the key sent or read.
        /// </summary>
        private enum JSON
        {
            RecordIdList,
            IsReadOnly,
            RecordSecurityList,
            UserList,
            UserGroupList,
            HaitaList
        }

        /// <summary>
        /// Tells updateRowInfo what the passed row represents; for DELETE it also decides between
        /// flagging the stored row and removing it.
        /// </summary>
        private enum PROC
        {
            INSERT,
            UPDATE,
            DELETE
        }

        /// <summary>
        /// Picks which pick list, master table and kubun code ("U" for users, "G" for groups) a
        /// shared method works on.
        /// </summary>
        private enum LIST_TYPE
        {
            USER,
            USER_GROUP
        }

        /// <summary>
        /// Column names of the record and security tables; ConvertToDataTable names columns after
        /// the properties of RecordSecurityBasic and RecordSecurityDetail, so these names must stay
        /// equal to those properties.
        /// </summary>
        private enum COLUMNS
        {
            HAITA_USER_ID,
            HAITA_USER_NAME,
            IS_EDITABLE,
            RECORD_SECURITY,
            SECURITY_NAME,
            SECURITY_KBN,
            SECURITY_ID,
            SECURITY,
            NEW_FLG,
            UPD_FLG,
            DEL_FLG
        }

        /// <summary>
        /// Indexes into the second dimension of listConfAry; member order must match the order of
        /// the six values in each of its rows.
        /// </summary>
        private enum listConfIdx
        {
            /// <summary>
            /// リスト項目名
            /// </summary>
            LIST_KOMOKU_NAME             // [0]

            /// <summary>
            /// リスト項目ID
            /// </summary>
            , LIST_KOMOKU_ID               // [1]

            /// <summary>
            /// リスト項目幅
            /// </summary>
            , LIST_WIDTH                   // [2]

            /// <summary>
            /// リスト項目表示有無
            /// 1：表示、0：非表示
            /// </summary>
            , LIST_VISIBLE                 // [3]

            /// <summary>
            /// CellType
            /// </summary>
            , LIST_CELL_TYPE               // [4]

            /// <summary>
            /// ボタン名
            /// </summary>
            , LIST_BUTTON_NAME             // [5]
        }

        #endregion

        #region "private変数"
        /// <summary>
        /// Record IDs handed to the constructor and posted unchanged in the load request.
        /// </summary>
        private string[] _recordIdList;
        /// <summary>
        /// User master from the load response; its row order sets the order of user rows in the
        /// sheet and in List_User.
        /// </summary>
        private DataTable userList;
        /// <summary>
        /// Group master from the load response; its row order sets the order of group rows in the
        /// sheet and in List_Group.
        /// </summary>
        private DataTable userGroupList;
        /// <summary>
        /// Lock entries from the load response; FormClosing releases them only when the list exists
        /// and is non-empty.
        /// </summary>
        private List<DmsHaitaItem> haitaList;
        /// <summary>
        /// Working copy with one row per record; its RECORD_SECURITY cell holds a nested DataTable
        /// of entries that updateRowInfo edits and getUpdateList reads.
        /// </summary>
        private DataTable recordSecurityInfoList;
        /// <summary>
        /// Baseline built by a second conversion of the same response, so its nested tables are
        /// separate objects; updateRowInfo compares against it to decide whether an entry is new or
        /// changed.
        /// </summary>
        private DataTable recordSecurityInfoOrigin;
        /// <summary>
        /// One-row table holding the displayed record, rebuilt in setData and read by addSecurity.
        /// </summary>
        private DataTable recordSecurityDisp;
        /// <summary>
        /// Filter text of the user pick list; setControl resets it to empty whenever the displayed
        /// record changes.
        /// </summary>
        private string filterUser = "";
        /// <summary>
        /// Filter text of the group pick list, reset together with filterUser.
        /// </summary>
        private string filterGroup = "";
        /// <summary>
        /// Whether the displayed record may be edited; it drives control enabling, the sheet's
        /// OperationMode, button cell locks and whether the pick lists are filled.
        /// </summary>
        private bool isEditable = false;
        /// <summary>
        /// ID of the record shown in the spread; an empty value means nothing is shown, and
        /// Spd_Security_ButtonClicked then ignores clicks.
        /// </summary>
        private string dispRecordId = "";
        /// <summary>
        /// Read right after load to decide whether Btn_RegistAll is enabled.
        /// </summary>
        private int countEditable = 0; // セキュリティ編集可能レコード数

        /// <summary>
        /// 「セキュリティ一括登録」ボタンを押下したか
        /// </summary>
        private bool isCommited = false;

        /// <summary>
        /// Record list tooltip; a new one is made on each hover and List_Record_MouseMove switches
        /// it on or off.
        /// </summary>
        private ToolTip tool = null;
        /// <summary>
        /// Name of the int column getDataTableWithSortKey adds so the pick lists can be sorted back
        /// into master order.
        /// </summary>
        private const string COL_SORT_KEY = "SORT_KEY";
        /// <summary>
        /// Spread column configuration built in the constructor; each row describes the column at
        /// the same index.
        /// </summary>
        private string[,] listConfAry;
        /// <summary>
        /// Item under the cursor at the previous mouse move, so the tooltip state is re-evaluated
        /// only when the cursor moves onto a different item.
        /// </summary>
        private ListViewItem lastItem = null;
        #endregion



        #region "初期化イベント"
        /// <summary>
        /// The record IDs must be supplied before Load, because initControl posts them.
        /// </summary>
        public G0016_RecordSecuritySetting(string[] recordIdList)
        {
            InitializeComponent();
            _recordIdList = recordIdList;
            // Row values are: label ID, bound column name, width, visible flag, cell kind for
            // ZokuseiKomoku, button label ID. Spd_Security_ButtonClicked and setRowDisp address
            // columns by number (1 to 3 the security level cells, 4 reflectAll, 5 single-row
            // delete, 6 delete across records), so reordering these rows requires changing those
            // numbers too.
            listConfAry = new string[,]
            {{LabelId.LABEL_354.ToString(), 
                COLUMNS.SECURITY_NAME.ToString(),
                "200", "1", "1", ""},
             
            {LabelId.LABEL_192.ToString(),
                "",                     //空白
                "80", "1", "4", ""},
           

            {LabelId.LABEL_330.ToString(),
                "",                     //空白 
                "80", "1", "4", ""},

            {LabelId.LABEL_331.ToString(),
                "",                     //空白
                "80", "1", "4", ""},

            {"",
                "",                     //空白
                "85", "1", "8", LabelId.LABEL_196.ToString() },

            {"",
                "",                     //空白
                "85", "1", "8", LabelId.LABEL_94.ToString() },

            {"",
                "",                     //空白
                "85", "1", "8", LabelId.LABEL_95.ToString() }
            };
        }

        /// <summary>
        /// フォーム「Load」時の処理
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントデータを格納している EventArgs</param>
        private void G0016_RecordSecuritySetting_Load(object sender, EventArgs e)
        {
            // Any exception raised during setup is shown through ShowException rather than leaving
            // the Load handler.
            try
            {
                initControl();
            }
            catch (Exception ex)
            {
                ShowException(ex);

            }
        }

        /// <summary>
        /// アクセス情報取得WebAPI呼出
        /// </summary>
        private void initControl()
        {
            // The sheet columns and group captions are prepared before the request; the security
            // data itself is bound only later, when a record is selected.
            initSpread();
            initLabel();

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.API_0051;
                req.ProcId = ProcDefine.PROC_ID_DP004;
                req.Language = SystemVariable.ApplicationLanguage;
                req.SetParams(JSON.RecordIdList.ToString(), _recordIdList);
                // The access check's result is sent as "1" or "0".
                req.SetParams(JSON.IsReadOnly.ToString(), isAccessReadOnly() ? "1" : "0");
                req.ProcName = DmsLanguage.GetText(LabelId.LABEL_104);

                // Reading Result blocks the calling UI thread until the post finishes; the boolean
                // it yields decides between filling the screen and closing the form.
                var task = req.DoPostAsync(true);

                if (task.Result)
                {

                    // An empty message ID is the success case; any message ID ends the screen
                    // instead.
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        userList = req.DeserializeObject<DataTable>(JSON.UserList.ToString());
                        userGroupList = req.DeserializeObject<DataTable>(JSON.UserGroupList.ToString());
                        // Kept so the same entries can be passed to DmsHaita.UnLock when the form
                        // closes.
                        haitaList = req.DeserializeObject<List<DmsHaitaItem>>(JSON.HaitaList.ToString());
                        var resList = req.DeserializeObject<List<RecordSecurityBasic>>(JSON.RecordSecurityList.ToString());

                        // Calling the conversion twice yields two separate sets of nested tables,
                        // so edits applied to the working copy leave the baseline untouched for
                        // comparison.
                        recordSecurityInfoList = ConvertToDataTable(resList);
                        recordSecurityInfoOrigin = ConvertToDataTable(resList);
                        // Example: three records whose IS_EDITABLE values are "1", "0", "1" give
                        // 2, so Btn_RegistAll is enabled; all "0" gives 0 and leaves it disabled.
                        countEditable = recordSecurityInfoList.Select(COLUMNS.IS_EDITABLE.ToString() + " = '1'").Length;
                        Btn_RegistAll.Enabled = countEditable > 0;
                        // Only the record list is filled here; the spread stays empty until a
                        // record is selected.
                        setRecordList();
                    }
                    else
                    {
                        // This path closes before haitaList is assigned, so FormClosing finds it
                        // null and skips the unlock.
                        Close();
                        return;
                    }
                }
                else
                {
                    Close();
                }
            }
        }

        private void initLabel()
        {
            Grp_Record.Text = DmsLanguage.GetText(LabelId.LABEL_194);
            Grp_Security.Text = DmsLanguage.GetText(LabelId.LABEL_244);
            Grp_SecurityEdit.Text = DmsLanguage.GetText(LabelId.LABEL_104);
        }

        /// <summary>
        /// Resets the sheet to an empty, read-only, unbound state with one column per listConfAry
        /// row; refreshDisplay reuses it to clear the display.
        /// </summary>
        private void initSpread()
        {
            SheetView spread = Spd_Security.ActiveSheet;
            // Unbinding and clearing come first so no rows or cell values from a previously shown
            // record survive.
            spread.DataSource = null;
            spread.ClearRange(0, 0, spread.Rows.Count, spread.Columns.Count, false);
            spread.RowCount = 0;
            spread.RowHeader.Visible = false;
            // Seven configuration rows give seven columns, indexes 0 to 6.
            spread.ColumnCount = listConfAry.GetLength(0);
            // With automatic generation off, only columns given an explicit bind name take data
            // from the source; in listConfAry that is column 0 alone, and the other cells are
            // written by setRowDisp.
            spread.AutoGenerateColumns = false;
            spread.OperationMode = OperationMode.ReadOnly;

            Spd_Security.PaintSelectionHeader = false;

            // ヘッダーのカスタムレンダラー作成
            EnhancedColumnHeaderRenderer headerRenderer = new EnhancedColumnHeaderRenderer(
    SystemColors.Control, SystemColors.Control, SystemColors.ControlDark,
    SystemColors.Control, SystemColors.Control, SystemColors.Control, false)
            { VisualStyles = FarPoint.Win.VisualStyles.Off };

            // ヘッダーにカスタムレンダラー設定
            spread.ColumnHeader.DefaultStyle.Renderer = headerRenderer;

            // Columns whose visible flag is not "1" keep the default header, width and cell type;
            // every current row has "1".
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1")) // listConfAry[0:項目名, 1:項目key, 2:表示幅, 3:表示可否, 4:celltype種別(固定), 5:buttonの表記]
                {
                    string hedItem = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_NAME];
                    string hedBind = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_ID];
                    string kind = listConfAry[i, (int)listConfIdx.LIST_CELL_TYPE];
                    // An empty label ID becomes a single space instead of being looked up in the
                    // language resource.
                    spread.ColumnHeader.Cells[0, i].Text = "".Equals(hedItem) ? " " : DmsLanguage.GetText(hedItem);
                    spread.SetColumnWidth(i, int.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));
                    spread.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    if (!"".Equals(hedBind))
                    {
                        spread.BindDataColumn(i, hedBind);
                    }

                    // ボタン列の場合はボタンの表記を設定する。
                    ZokuseiKomoku zokusei = new ZokuseiKomoku();
                    // The cell type is chosen from the kind string by ZokuseiKomoku; a button
                    // caption is applied only when the returned type turns out to be a
                    // ButtonCellType.
                    zokusei.INPUT_TYPE = kind;
                    var cellType = zokusei.createZokuseiCellType();

                    if (cellType is ButtonCellType)
                    {
                        ((ButtonCellType)cellType).Text = DmsLanguage.GetText(listConfAry[i, (int)listConfIdx.LIST_BUTTON_NAME].ToString());
                    }

                    spread.Columns[i].CellType = cellType;

                    // Columns of any kind other than "1" are centred and drawn grey when locked,
                    // which shows the per-row locks setRowDisp applies; the kind "1" column is
                    // locked outright so names cannot be typed over.
                    if (!"1".Equals(kind))
                    {
                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                        spread.Columns[i].LockForeColor = Color.Gray;
                    }
                    else
                    {
                        spread.Columns[i].Locked = true;
                    }
                }
            }

            // ボタン列のヘッダー結合処理
            spread.ColumnHeader.Cells[0, 4].ColumnSpan = 3;
        }
        #endregion


        #region "画面イベント"

        private void List_Record_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (List_Record.SelectedItems.Count > 0)
                {
                    // SubItems[1] carries the record ID that setRecordList stored in the
                    // zero-width second column.
                    string recordId = List_Record.SelectedItems[0].SubItems[1].Text;
                    // 前回と同じ図面情報を設定する場合はなにもしない
                    setData(recordId);
                }

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Dispatches on the control's Name, so renaming a button in the designer makes its
                // case stop matching.
                switch (((DmsButton)sender).Name)
                {
                    case "Btn_AddGroup":
                        addSecurity(LIST_TYPE.USER_GROUP);
                        break;
                    case "Btn_AddUser":
                        addSecurity(LIST_TYPE.USER);
                        break;
                    case "Btn_FilterUser":
                        // The filter text is captured at the click and kept in the field that
                        // setDispList reads.
                        filterUser = Txt_FilterUser.Text;
                        setDispList(LIST_TYPE.USER);
                        break;
                    case "Btn_FilterGroup":
                        filterGroup = Txt_FilterGroup.Text;
                        setDispList(LIST_TYPE.USER_GROUP);
                        break;
                    case "Btn_FilterRecord":
                        // setRecordList reads Txt_FilterRecord directly, so no field is updated
                        // first.
                        setRecordList();
                        break;
                    case "Btn_Regist":
                        saveRecordSecurity(false);
                        break;
                    case "Btn_RegistAll":
                        // Saves pending entries of every editable record rather than only the
                        // displayed one.
                        saveRecordSecurity(true);
                        break;
                    case "Btn_Close":
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Spd_Security_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                int rowIndex = e.Row;
                int colIndex = e.Column;

                // Clicks are handled only when a record is displayed and editable; the column
                // index selects the action and matches the order of listConfAry.
                if (isEditable && !string.IsNullOrWhiteSpace(dispRecordId))
                {
                    switch (colIndex)
                    {
                        case 1: //ダウンロード
                        case 2: //編集
                        case 3: //管理
                            updateSecurity(rowIndex, colIndex);
                            break;
                        // 一括反映
                        case 4:
                            reflectAll(rowIndex);
                            break;
                        // 行削除
                        case 5:
                            deleteRow(rowIndex, false);
                            break;
                        // 一括削除
                        case 6:
                            deleteRow(rowIndex, true);
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }

        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter is handled; each filter box behaves like its search button.
                if (e.KeyCode.Equals(Keys.Return))
                {
                    if (sender.Equals(Txt_FilterRecord))
                    {
                        // Focus moves to the search button before the list is rebuilt.
                        Btn_FilterRecord.Focus();
                        setRecordList();
                    }
                    else if (sender.Equals(Txt_FilterGroup))
                    {
                        // フィルターテキストボックスでEnter＆一覧再表示
                        filterGroup = Txt_FilterGroup.Text;
                        setDispList(LIST_TYPE.USER_GROUP);
                    }
                    else if (sender.Equals(Txt_FilterUser))
                    {
                        filterUser = Txt_FilterUser.Text;
                        setDispList(LIST_TYPE.USER);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }

        }
        #endregion

        #region "共通サブルーチン"


        /// <summary>
        /// Shows one record: copies its row into recordSecurityDisp, sets isEditable from
        /// IS_EDITABLE, shows who holds the lock, binds a display table built by getSecurityDisp,
        /// resets the filters and pick lists, and recolours every list item.
        /// </summary>
        private void setData(string recordId)
        {
            //前回と同じアイテムを選択した際は処理なし
            if (recordId.Equals(dispRecordId))
            {
                // Any repeated selection of the item already shown, including reselection caused
                // by setItemColor, ends here without rebuilding the sheet.
                return;
            }

            // Set before the recolouring below, because setItemColor compares each item against
            // dispRecordId to decide which one is highlighted.
            dispRecordId = recordId;

            // 設定するアイテムのデータ行を取得する
            DataRow row = recordSecurityInfoList.Select($"{TBW_RECORD.RECORD_ID.ToString()} = '{recordId}'")[0];

            // Clone copies only the schema; ImportRow then adds the one record row.
            recordSecurityDisp = recordSecurityInfoList.Clone();
            recordSecurityDisp.ImportRow(row);

            // 図面の編集権限が無い場合は編集不可
            isEditable = "1".Equals(row[COLUMNS.IS_EDITABLE.ToString()]);

            // A non-empty HAITA_USER_NAME, for example "Sato", shows the label text followed by
            // "(Sato)"; an empty one hides the label.
            string btnTxt = row[COLUMNS.HAITA_USER_NAME.ToString()].ToString();
            Lbl_EditingUser.Text = string.IsNullOrWhiteSpace(btnTxt) ? string.Empty : DmsLanguage.GetText(LabelId.LABEL_122) + "(" + btnTxt + ")";
            Lbl_EditingUser.Visible = !string.IsNullOrWhiteSpace(btnTxt);
            // The record's nested security table, which holds every entry including those flagged
            // deleted.
            DataTable source = (DataTable)recordSecurityDisp.Rows[0][COLUMNS.RECORD_SECURITY.ToString()];
            // getSecurityDisp returns a new table, so sheet edits change its rows and
            // updateRowInfo copies each change into the stored nested table.
            DataTable target = getSecurityDisp(source);
            setSpread(target);
            setControl();

            foreach (ListViewItem item in List_Record.Items)
            {
                setItemColor(item.Name, item);
            }

        }

        /// <summary>
        /// 表示レコードの表示を再表示
        /// </summary>
        private void refreshDisplay(bool isRefresh)
        {
            // With isRefresh the display is cleared: no record shown, an empty read-only sheet,
            // isEditable false and the editing controls disabled.
            if (isRefresh)
            {
                //表示クリア
                dispRecordId = "";
                initSpread();
                isEditable = false;
                setControl();
            }

            foreach (ListViewItem item in List_Record.Items)
            {
                string recordId = item.Name;
                // Deselection happens only when clearing; otherwise items are just recoloured.
                if (isRefresh)
                    item.Selected = false;

                setItemColor(recordId, item);
            }
        }

        private DataTable getSecurityDisp(DataTable source)
        {
            // Schema-only copy that receives the rows chosen below.
            var resTbl = source.Clone();
            string sKbn = COLUMNS.SECURITY_KBN.ToString();
            string sId = COLUMNS.SECURITY_ID.ToString();
            string userGroupId = TBM_USER_GROUP.USER_GROUP_ID.ToString();
            string userId = TBM_USER.USER_ID.ToString();

            // 有効なライン権限だけ、区分順に取り出し
            DataRow[] sourceRows = source.Select(COLUMNS.DEL_FLG.ToString() + " = '0'", sKbn);

            // Groups come first in group master order, then users in user master order; each
            // master entry takes its first active matching row, and entries whose ID is in neither
            // master are left out. Example: groups [G2, G1], users [U1], active rows U1, G1, G9
            // give [G1, U1].
            foreach (DataRow brGroup in userGroupList.Rows)
            {
                foreach (DataRow lineGroup in sourceRows)
                {
                    if (lineGroup[sKbn].ToString() == "G" && brGroup[userGroupId].ToString() == lineGroup[sId].ToString())
                    {
                        resTbl.ImportRow(lineGroup);
                        break;
                    }
                }
            }

            foreach (DataRow brUser in userList.Rows)
            {
                foreach (DataRow lineuser in sourceRows)
                {
                    if (lineuser[sKbn].ToString() == "U" && brUser[userId].ToString() == lineuser[sId].ToString())
                    {
                        resTbl.ImportRow(lineuser);
                        break;
                    }
                }
            }

            return resTbl;
        }

        /// <summary>
        /// Called whenever the displayed record changes: clears both filters, enables the editing
        /// controls to match isEditable and rebuilds both pick lists.
        /// </summary>
        private void setControl()
        {
            Txt_FilterUser.Text = filterUser = string.Empty;
            Txt_FilterGroup.Text = filterGroup = string.Empty;
            Txt_FilterUser.Enabled = isEditable;
            Txt_FilterGroup.Enabled = isEditable;
            Btn_AddGroup.Enabled = Btn_AddUser.Enabled = List_Group.Enabled = List_User.Enabled = isEditable;
            Btn_AddUser.Enabled = isEditable;
            Btn_AddGroup.Enabled = isEditable;
            Btn_FilterGroup.Enabled = isEditable;
            Btn_FilterUser.Enabled = isEditable;
            // The pick lists read the sheet's DataSource, so setSpread must already have bound the
            // record's table.
            setDispList(LIST_TYPE.USER);
            setDispList(LIST_TYPE.USER_GROUP);
        }

        private void setRecordList()
        {
            ListView view = List_Record;
            DataTable source = recordSecurityInfoList;
            string item = Txt_FilterRecord.Text;
            string recordId = TBW_RECORD.RECORD_ID.ToString();
            string recordName = TBW_RECORD.RECORD_NAME.ToString();
            string haitaId = COLUMNS.HAITA_USER_ID.ToString();
            view.Items.Clear();

            // Rows whose RECORD_ID is empty are left out of the list.
            string filter = "";
            //recordIdは空文字でないもの
            filter += recordId + " <> ''";

            // フィルター入力あり
            if (!string.IsNullOrWhiteSpace(item))
                filter += $" and {recordName } LIKE '%{item.Trim().Replace("'", "''")}%'";

            // Result is sorted by record name. Example: filter text "ab'c" adds RECORD_NAME LIKE
            // '%ab''c%', the quote doubled so the text stays inside the literal.
            var resultList = source.Select(filter, recordName);

            foreach (DataRow row in resultList)
            {
                var listItem = new ListViewItem();
                // Name holds the record ID so Items.Find and setItemColor can locate the item
                // later.
                listItem.Name = row[recordId].ToString();
                listItem.Text = row[recordName].ToString();
                listItem.SubItems.Add(row[recordId].ToString()); //図面ID
                // Coloured before being added, so an item already selected for display shows as
                // highlighted immediately.
                setItemColor(row[recordId].ToString(), listItem);
                view.Items.Add(listItem);
            }
        }

        /// <summary>
        /// Colours one record list item from the record's state; with a null item it looks the item
        /// up by record ID.
        /// </summary>
        private void setItemColor(string recordId, ListViewItem item)
        {
            string recordKey = TBW_RECORD.RECORD_ID.ToString();
            string recordName = TBW_RECORD.RECORD_NAME.ToString();
            string haitaId = COLUMNS.HAITA_USER_ID.ToString();

            //リストview要素の色変更
            string filter = recordKey + " = '" + recordId + "'";
            // Assumes the record ID exists in the working copy.
            DataRow row = recordSecurityInfoList.Select(filter)[0];
            string record = row[recordName].ToString();

            if (item == null)
            {
                var find = List_Record.Items.Find(recordId, false);

                // A record hidden by the current name filter has no item, so nothing is
                // recoloured.
                if (find.Length != 0)
                {
                    item = find[0];
                }
                else
                {
                    //画面検索絞り込み等で当該レコードが画面表示されていない場合は何もしない
                    return;
                }
            }

            // The displayed record's item becomes selected and every other item is deselected.
            item.Selected = item.Name == dispRecordId ? true : false;

            // Unselected items: red when another user holds the lock, orange when there are
            // unsaved changes, default otherwise; the lock test comes first, matching
            // getRecordStatus.
            if (!item.Selected)
            {
                if (!string.IsNullOrWhiteSpace(row[haitaId].ToString()))
                {
                    item.ForeColor = Color.White;
                    item.BackColor = Color.Red;
                    return;
                }

                if (hasUpdateItem(row))
                {
                    item.ForeColor = Color.White;
                    item.BackColor = Color.Orange;
                    return;
                }

                item.ForeColor = SystemColors.WindowText;
                item.BackColor = SystemColors.Window;
                return;
            }

            item.ForeColor = SystemColors.HighlightText;
            item.BackColor = SystemColors.Highlight;
        }

        /// <summary>
        /// Rebuilds a pick list with the master entries of that type not already on the sheet,
        /// narrowed by the stored filter text and kept in master order.
        /// </summary>
        private void setDispList(LIST_TYPE type)
        {
            ListView view = type == LIST_TYPE.USER ? List_User : List_Group;
            DataTable source = type == LIST_TYPE.USER ? userList : userGroupList;
            string item = type == LIST_TYPE.USER ? filterUser : filterGroup;
            string kubun = type == LIST_TYPE.USER ? "U" : "G";

            string key = type == LIST_TYPE.USER ? TBM_USER.USER_ID.ToString() : TBM_USER_GROUP.USER_GROUP_ID.ToString();
            string name = type == LIST_TYPE.USER ? TBM_USER.USER_NAME.ToString() : TBM_USER_GROUP.USER_GROUP_NAME.ToString();

            DataTable securityList = (DataTable)Spd_Security.ActiveSheet.DataSource;
            view.Items.Clear();

            // When the record is not editable the list stays cleared.
            if (isEditable)

            {
                // IDs of this type that are active on the sheet; they are excluded because they
                // are already assigned.
                var securityIdList = securityList.AsEnumerable().Where(r => r.Field<string>(COLUMNS.SECURITY_KBN.ToString()) == kubun
                        && r.Field<string>(COLUMNS.DEL_FLG.ToString()) == "0"
                        ).Select(r => r.Field<string>(COLUMNS.SECURITY_ID.ToString())).ToList();

                // Example: sheet IDs A and B with filter "x" give "USER_ID NOT IN ('A','B') and
                // USER_NAME LIKE '%x%'"; with neither the filter is empty and every master row is
                // listed.
                string filter = "";
                // ラインに追加済みのデータは除外
                if (securityIdList.Count > 0)
                    filter += $"{key} NOT IN ('{string.Join("','", securityIdList)}')";

                // フィルター入力あり
                if (securityIdList.Count > 0 && !string.IsNullOrWhiteSpace(item))
                    filter += " and ";

                if (!string.IsNullOrWhiteSpace(item))
                    filter += $"{name } LIKE '%{item.Trim().Replace("'", "''")}%'";

                // ソートキー列を追加
                source = getDataTableWithSortKey(source);
                // Sorting on the added numbering keeps the master's own row order.
                var resultList = source.Select(filter, COL_SORT_KEY);

                foreach (DataRow row in resultList)
                {
                    var listItem = new ListViewItem();
                    listItem.Text = row[name].ToString(); //ユーザ名
                    // SubItems[1] holds the ID that addSecurity reads back.
                    listItem.SubItems.Add(row[key].ToString()); //ユーザID
                    view.Items.Add(listItem);
                }
            }
        }

        /// <summary>
        /// データテーブルにソートキー列を追加
        /// </summary>
        /// <param name="source">元のデータテーブル</param>
        /// <returns>ソートキー列を追加したデータテーブル</returns>
        private DataTable getDataTableWithSortKey(DataTable source)
        {
            // A null table is passed through as null.
            if (source == null)
                return null;

            // Works on a copy so the master gains no extra column; a table already holding
            // SORT_KEY is returned with its values unchanged. Example: three rows get 1, 2, 3.
            DataTable result = source.Copy();

            // ソートキー列の追加
            int sortKey = 1;
            if (!result.Columns.Contains(COL_SORT_KEY))
            {
                result.Columns.Add(COL_SORT_KEY, typeof(int));
                foreach (DataRow row in result.Rows)
                {
                    row[COL_SORT_KEY] = sortKey++;
                }
            }

            return result;
        }

        /// <summary>
        /// Applies a security level click: a checked cell sets SECURITY and stores the change, then
        /// the row is redrawn either way.
        /// </summary>
        private void updateSecurity(int rowIndex, int colIndex)
        {
            DataRow targetRow = ((DataTable)Spd_Security.ActiveSheet.DataSource).Rows[rowIndex];
            Cell cell = Spd_Security.ActiveSheet.Cells[rowIndex, colIndex];
            string security = targetRow[COLUMNS.SECURITY.ToString()].ToString();
            // チェック時のみ処理実施
            if (true.Equals(cell.Value))
            {
                // Column 1 gives "1", column 2 "3", column 3 "7"; setRowDisp uses the same mapping
                // in reverse.
                switch (colIndex)
                {
                    case 1: //ダウンロード
                        security = "1";
                        break;
                    case 2: //編集
                        security = "3";
                        break;
                    case 3: //管理
                        security = "7";
                        break;
                }

                // Marks the sheet row; the stored row's flags are recomputed separately by
                // updateRowInfo against the baseline.
                targetRow[COLUMNS.UPD_FLG.ToString()] = "1";
                targetRow[COLUMNS.SECURITY.ToString()] = security.ToString();

                updateRowInfo(dispRecordId, targetRow, PROC.UPDATE);
            }

            // After a check the other two cells clear because only the cell matching SECURITY is
            // true; after an uncheck SECURITY is unchanged, so the cell is checked again. Example:
            // SECURITY "1", click column 2 gives "3" and cells false, true, false.
            setRowDisp(rowIndex);
        }

        /// <summary>
        /// Removes an entry from the sheet and records the deletion for the displayed record or,
        /// when isReflectAll is set, for every editable record.
        /// </summary>
        private void deleteRow(int rowIndex, bool isReflectAll)
        {
            DataTable sheetSource = (DataTable)Spd_Security.ActiveSheet.DataSource;
            DataRow delRow = sheetSource.Rows[rowIndex];
            // The type is taken before removal so the matching pick list can be rebuilt at the
            // end.
            LIST_TYPE type = "G" == delRow[COLUMNS.SECURITY_KBN.ToString()].ToString() ? LIST_TYPE.USER_GROUP : LIST_TYPE.USER;

            // 削除ライン行の各項目を更新
            delRow[COLUMNS.UPD_FLG.ToString()] = "1";
            // Flags are set on the sheet row first, because updateRowInfo reads its DEL_FLG.
            delRow[COLUMNS.DEL_FLG.ToString()] = "1";

            // 一括削除時
            if (isReflectAll == true)
            {
                // Records that lack the entry are unaffected, since a DELETE with no matching
                // working row adds nothing.
                foreach (DataRow record in recordSecurityInfoList.Rows)
                {
                    // セキュリティ編集不可のレコードは一括登録対象外
                    if ("1".Equals(record[COLUMNS.IS_EDITABLE.ToString()]))
                    {
                        DataTable target = (DataTable)record[COLUMNS.RECORD_SECURITY.ToString()];

                        string recordId = record[TBW_RECORD.RECORD_ID.ToString()].ToString();
                        updateRowInfo(recordId, delRow, PROC.DELETE);
                    }
                }

            }
            else
            {
                updateRowInfo(dispRecordId, delRow, PROC.DELETE);
            }

            // The row leaves the sheet table only after updateRowInfo has read its values; the
            // remaining rows are then redrawn.
            sheetSource.Rows.Remove(delRow);
            for (int i = 0; i < sheetSource.Rows.Count; i++)
            {
                setRowDisp(i);
            }

            // Rebuilding the pick list lets the removed user or group be chosen again.
            setDispList(type);
        }

        /// <summary>
        /// Pushes the clicked row's type, ID and SECURITY to every editable record as an UPDATE,
        /// including the displayed one. Example: a group row at "3" turns record A's baseline "1"
        /// into "3" with UPD_FLG "1", and gives record B, which lacked it, a new row with NEW_FLG
        /// "1".
        /// </summary>
        private void reflectAll(int rowIndex)
        {
            DataRow targetRow = ((DataTable)Spd_Security.ActiveSheet.DataSource).Rows[rowIndex];
            foreach (DataRow record in recordSecurityInfoList.Rows)
            {
                // 編集不可のレコードは一括登録対象外
                if ("1".Equals(record[COLUMNS.IS_EDITABLE.ToString()]))
                {
                    DataTable target = (DataTable)record[COLUMNS.RECORD_SECURITY.ToString()];
                    string recordId = record[TBW_RECORD.RECORD_ID.ToString()].ToString();
                    updateRowInfo(recordId, targetRow, PROC.UPDATE);
                }
            }
        }

        private void addSecurity(LIST_TYPE type)
        {
            // Adds every selected pick list entry to the displayed record and to the sheet.
            ListView view = type == LIST_TYPE.USER ? List_User : List_Group;
            DataTable viewSource = type == LIST_TYPE.USER ? userList : userGroupList;
            DataTable sheetSource = (DataTable)Spd_Security.ActiveSheet.DataSource;
            DataTable existingSource = (DataTable)recordSecurityDisp.Rows[0][COLUMNS.RECORD_SECURITY.ToString()];
            // With nothing selected the method returns without rebuilding the list.
            if (view.SelectedItems.Count > 0)
            {
                Spd_Security.SuspendLayout();
                foreach (ListViewItem item in view.SelectedItems)
                {
                    string name = item.Text;
                    string id = item.SubItems[1].Text;
                    string kubun = type == LIST_TYPE.USER ? "U" : "G";
                    // New entries start at SECURITY "1" and are flagged as new and updated.
                    string security = "1";

                    var newRow = sheetSource.NewRow();
                    // RECORD_ID stays empty on the sheet row; updateRowInfo writes the record ID
                    // on the stored copy.
                    newRow[TBW_RECORD.RECORD_ID.ToString()] = "";
                    newRow[COLUMNS.SECURITY_ID.ToString()] = id;
                    newRow[COLUMNS.SECURITY_NAME.ToString()] = name;
                    newRow[COLUMNS.SECURITY.ToString()] = security;
                    newRow[COLUMNS.SECURITY_KBN.ToString()] = kubun;
                    newRow[COLUMNS.NEW_FLG.ToString()] = "1";
                    newRow[COLUMNS.UPD_FLG.ToString()] = "1";
                    newRow[COLUMNS.DEL_FLG.ToString()] = "0";

                    // Stored for the displayed record before the row is added to the sheet table.
                    updateRowInfo(dispRecordId, newRow, PROC.INSERT);

                    // 図面セキュリティの行追加及び表示
                    string filter = string.Format("{0} = '{1}' and {2} = '{3}'", COLUMNS.SECURITY_KBN.ToString(), kubun, COLUMNS.SECURITY_ID.ToString(), id);
                    // The sheet gets the row only when no row with the same type and ID is already
                    // there.
                    if (sheetSource.Select(filter).Length == 0)
                    {
                        sheetSource.Rows.Add(newRow);
                    }
                }

                // Redraws every row so the new ones show their level and button locks.
                for (int i = 0; i < sheetSource.Rows.Count; i++)
                {
                    setRowDisp(i);
                }


                Spd_Security.ResumeLayout();
            }
            else
            {
                return;
            }


            //　リストから行削除する
            setDispList(type);
        }


        /// <summary>
        /// Returns the record's baseline nested table; the record ID is expected to exist.
        /// </summary>
        private DataTable getOrigin(string recordId)
        {
            DataTable result = null;
            // 設定するアイテムのデータ行を取得する
            string filter = $"{TBW_RECORD.RECORD_ID.ToString()} = '{recordId}'";
            DataRow[] rows = recordSecurityInfoOrigin.Select(filter);

            result = (DataTable)rows[0][COLUMNS.RECORD_SECURITY.ToString()];

            return result;
        }


        /// <summary>
        /// Returns the record's working nested table, the one edits are written to.
        /// </summary>
        private DataTable getUpdate(string recordId)
        {

            DataTable result = null;
            // 設定するアイテムのデータ行を取得する
            string filter = $"{TBW_RECORD.RECORD_ID.ToString()} = '{recordId}'";
            DataRow[] rows = recordSecurityInfoList.Select(filter);

            result = (DataTable)rows[0][COLUMNS.RECORD_SECURITY.ToString()];

            return result;
        }

        /// <summary>
        /// Merges one changed entry into a record's working table, deriving NEW_FLG, UPD_FLG and
        /// DEL_FLG from whether the entry exists in the baseline and whether its values differ.
        /// </summary>
        private void updateRowInfo(string recordId, DataRow updRow, PROC proc)
        {
            DataTable origin = getOrigin(recordId);
            DataTable target = getUpdate(recordId);

            string recordKey = TBW_RECORD.RECORD_ID.ToString();
            string secKbn = COLUMNS.SECURITY_KBN.ToString();
            string secId = COLUMNS.SECURITY_ID.ToString();
            string sec = COLUMNS.SECURITY.ToString();
            string newFlag = COLUMNS.NEW_FLG.ToString();
            string updFlag = COLUMNS.UPD_FLG.ToString();
            string delFlag = COLUMNS.DEL_FLG.ToString();

            //キー情報
            var updKbn = updRow[secKbn].ToString();
            var updSecId = updRow[secId].ToString();
            //取得値
            var updSec = updRow[sec].ToString();
            var updDel = updRow[delFlag].ToString();

            // Entries are matched on type plus ID.
            var filter = $"{secKbn} = '{updKbn}' and {secId} = '{updSecId}'";
            var originRowList = origin.Select(filter);
            var targetRowList = target.Select(filter);

            var isOriginExist = false;
            var isUpdated = false;
            var isCreated = false;
            var isDeleted = proc == PROC.DELETE;
            // True when the user may write but lacks delete access; a DELETE of a baseline entry
            // then leaves the stored row unchanged.
            var isDeletable = isAccessWritable() && !isAccessDeletable();
            // For a baseline entry the row counts as updated only when SECURITY or DEL_FLG
            // differs. Example: baseline "1" set to "3" gives UPD_FLG "1"; set back to "1" it
            // gives "0" and the record loses its orange mark.
            if (originRowList.Length > 0)
            {
                isOriginExist = true;
                var originRow = originRowList[0];
                var originSec = originRow[sec].ToString();
                var originDel = originRow[delFlag].ToString();
                //既存設定と相違してたら、更新対象とする
                if (originSec != updSec || originDel != updDel)
                    isUpdated = true;
            }
            else
            {
                // An entry missing from the baseline is always both created and updated.
                isCreated = true;
                isUpdated = true;
            }

            if (targetRowList.Length > 0)
            {
                var targetRow = targetRowList[0];

                //既存情報は編集対象に事前格納されている
                if (isOriginExist)
                {
                    // Baseline entries are rewritten with the computed flags, so NEW_FLG stays "0"
                    // for them.
                    if (!(isDeleted && isDeletable))
                    {
                        //内容を更新する
                        targetRow[recordKey] = recordId;
                        targetRow[sec] = updSec;
                        targetRow[newFlag] = isCreated ? "1" : "0";
                        targetRow[updFlag] = isUpdated ? "1" : "0";
                        targetRow[delFlag] = isDeleted ? "1" : "0";
                    }
                }
                else
                {
                    // Entries added in this session, not in the baseline.
                    switch (proc)
                    {
                        case PROC.INSERT:
                            // A repeated INSERT changes an existing added row only when it is
                            // flagged deleted; otherwise the row keeps its current values.
                            if ("1" == targetRow[delFlag].ToString()) //削除後の追加
                            {
                                targetRow[recordKey] = recordId;
                                targetRow[sec] = updSec;
                                targetRow[newFlag] = "1";
                                targetRow[updFlag] = "1";
                                targetRow[delFlag] = "0";
                            }
                            break;
                        // An UPDATE rewrites the added row and keeps it flagged as new.
                        case PROC.UPDATE:
                            targetRow[recordKey] = recordId;
                            targetRow[sec] = updSec;
                            targetRow[newFlag] = "1";
                            targetRow[updFlag] = "1";
                            targetRow[delFlag] = "0";
                            break;
                        case PROC.DELETE:
                            //元々ない削除はDELETE
                            target.Rows.Remove(targetRow);
                            break;
                    }
                }
            }
            else
            {
                // No working row yet: values are copied from updRow by position, which relies on
                // the same column layout; both tables derive from RecordSecurityDetail, the sheet
                // table by Clone.
                if (!isDeleted) // 既存なし＆非削除なら追加
                {
                    DataRow newRow = target.NewRow();
                    newRow.ItemArray = updRow.ItemArray;
                    newRow[recordKey] = recordId;
                    newRow[newFlag] = isCreated ? "1" : "0";
                    newRow[updFlag] = "1";
                    newRow[delFlag] = "0";
                    target.Rows.Add(newRow);
                }
            }

            // Recolours the record's list item to reflect the new pending state.
            setItemColor(recordId, null);
        }
        #endregion




        #region "Spreadの処理"
        /// <summary>
        /// Replaces the sheet's rows with the given table and draws each row's cells.
        /// </summary>
        private void setSpread(DataTable table)
        {
            SheetView spread = Spd_Security.ActiveSheet;
            spread.DataSource = null;
            spread.ClearRange(0, 0, spread.Rows.Count, spread.Columns.Count, false);
            spread.RowCount = 0;
            // An editable record gets Normal mode so its cells can be clicked; others stay
            // read-only.
            spread.OperationMode = isEditable ? OperationMode.Normal : OperationMode.ReadOnly;
            spread.DataSource = table;
            // Cell values and locks are set after binding, because the unbound columns hold no
            // data of their own.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                setRowDisp(i);
            }
        }

        private void setRowDisp(int index)
        {
            // SpreadをSheetViewに変更
            SheetView spread = Spd_Security.ActiveSheet;

            // 権限の状態を取得
            DataTable source = (DataTable)spread.DataSource;
            // Reads the same column as COLUMNS.SECURITY.
            string security = source.Rows[index]["SECURITY"].ToString();

            // 削除ボタンの操作可否
            bool canDelete = isEditable && (isAccessDeletable() || "1" == source.Rows[index][COLUMNS.NEW_FLG.ToString()].ToString());

            // Exactly one of the three cells is true for "1", "3" or "7"; any other value leaves
            // all three false.
            spread.Cells[index, 1].Value = security == "1";
            spread.Cells[index, 2].Value = security == "3";
            spread.Cells[index, 3].Value = security == "7";
            spread.Cells[index, 4].Locked = !isEditable;
            // Delete cells unlock when the record is editable and either delete access exists or
            // the row is newly added. Example: without delete access only rows with NEW_FLG "1"
            // can be removed.
            spread.Cells[index, 5].Locked = !canDelete;
            spread.Cells[index, 6].Locked = !canDelete;
            // Rows whose DEL_FLG is not "0" are hidden.
            spread.Rows[index].Visible = "0".Equals(source.Rows[index][COLUMNS.DEL_FLG.ToString()]); // 削除ラインを非表示
        }
        #endregion

        /// <summary>
        /// セキュリティ未反映が無いかチェック
        /// </summary>
        /// <returns>false 未反映なし true 未反映あり</returns>
        private bool checkNoneSaved()
        {
            // Looks across all editable records, so true means some record still has unsaved
            // changes.
            DataTable saveList = getUpdateList(true);

            return saveList.Rows.Count > 0;
        }

        /// <summary>
        /// Returns false for records that are not editable; otherwise true when any nested entry
        /// has UPD_FLG "1".
        /// </summary>
        private bool hasUpdateItem(DataRow record)
        {
            // 編集対象外レコードの場合、更新対象無し
            if ("0" == record[COLUMNS.IS_EDITABLE.ToString()].ToString())
                return false;

            // セキュリティ情報に変更ありの場合、更新対象
            DataTable security = (DataTable)record[COLUMNS.RECORD_SECURITY.ToString()];
            DataRow[] resultSave = security.Select(COLUMNS.UPD_FLG.ToString() + " = '1'");
            return resultSave.Length != 0;
        }

        #region "WEBAPI処理"

        /// <summary>
        /// Sends pending entries for all editable records or only the displayed one; on success it
        /// confirms and closes the form.
        /// </summary>
        private void saveRecordSecurity(bool isSaveAll)
        {
            DataTable saveList = getUpdateList(isSaveAll);
            string msg = isSaveAll
                ? DmsLanguage.GetText(LabelId.LABEL_200)
                : DmsLanguage.GetText(LabelId.LABEL_199);

            // With nothing pending a message is shown and no request is sent.
            if (saveList.Rows.Count == 0)
            {
                DMSMessageBox.ShowMessage("E0054", new string[] { });
                return;
            }

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.API_0051;
                req.ProcId = ProcDefine.PROC_ID_DP006;
                req.Language = SystemVariable.ApplicationLanguage;
                // Entries are sent as one flat table; each carries the RECORD_ID that
                // updateRowInfo wrote.
                req.SetParams(JSON.RecordSecurityList.ToString(), saveList);
                req.ProcName = msg;

                var task = req.DoPostAsync(true);

                if (task.Result)
                {
                    // Failure or a returned message ID falls through and leaves the form open with
                    // every edit still pending.
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage("I0001", new string[] { msg });
                        isCommited = true;
                        Close();
                        return;
                    }
                        
                }
                return;
            }
        }

        /// <summary>
        /// Moves saved state into the baseline: working tables drop deleted rows, clear NEW_FLG and
        /// UPD_FLG, and are copied over the baseline so later comparisons start from the saved
        /// values.
        /// </summary>
        private void renewDataTable(bool isSaveAll)
        {
            string recordKey = TBW_RECORD.RECORD_ID.ToString();
            string editable = COLUMNS.IS_EDITABLE.ToString();
            string newFlag = COLUMNS.NEW_FLG.ToString();
            string updFlag = COLUMNS.UPD_FLG.ToString();
            string delFlag = COLUMNS.DEL_FLG.ToString();
            var openedRecordSaved = false;
            if (isSaveAll)
            {
                foreach (DataRow record in recordSecurityInfoList.Rows)
                {
                    // 更新対象なしの場合
                    if (!hasUpdateItem(record))
                        continue;

                    string recordId = record[recordKey].ToString();
                    // Remembers whether the displayed record was among those saved, which decides
                    // whether the display is cleared.
                    if (recordId == dispRecordId)
                        openedRecordSaved = true;

                    DataTable security = (DataTable)record[COLUMNS.RECORD_SECURITY.ToString()];

                    //削除リストから除外
                    DataRow[] delList = security.Select($"{delFlag} = '1'");

                    // Deleted rows are removed before the flags are cleared, so they cannot
                    // survive as plain entries.
                    foreach (DataRow del in delList)
                    {
                        security.Rows.Remove(del);
                    }

                    DataRow[] secList = security.Select($"{updFlag} = '1'");

                    foreach (DataRow sec in secList)
                    {
                        sec[newFlag] = "0";
                        sec[updFlag] = "0";
                    }

                    DataRow targetRow = recordSecurityInfoOrigin.Select($"{recordKey} = '{recordId}'")[0];
                    // A copy is stored so the baseline does not share the working table.
                    targetRow[COLUMNS.RECORD_SECURITY.ToString()] = security.Copy();

                    setItemColor(recordId, null);
                }
            }
            else
            {
                // Saving one record always concerns the displayed one.
                openedRecordSaved = true;
                DataRow[] record = recordSecurityInfoList.Select($"{recordKey} = '{dispRecordId}'");
                DataRow editedRecord = record[0];

                // 更新対象なしの場合
                if (!hasUpdateItem(editedRecord))
                    return;

                DataTable security = (DataTable)editedRecord[COLUMNS.RECORD_SECURITY.ToString()];
                //削除リストから除外
                DataRow[] delList = security.Select($"{delFlag} = '1'");

                foreach (DataRow del in delList)
                {
                    security.Rows.Remove(del);
                }

                DataRow[] secList = security.Select($"{updFlag} = '1'");

                foreach (DataRow sec in secList)
                {
                    sec[newFlag] = "0";
                    sec[updFlag] = "0";
                }

                DataRow targetRow = recordSecurityInfoOrigin.Select($"{recordKey} = '{dispRecordId}'")[0];
                targetRow[COLUMNS.RECORD_SECURITY.ToString()] = security.Copy();
            }

            // true clears the sheet and deselects all items; false only recolours the list.
            refreshDisplay(openedRecordSaved);
        }


        /// <summary>
        /// Collects entries whose UPD_FLG is "1" from editable records, for all records or only the
        /// displayed one.
        /// </summary>
        private DataTable getUpdateList(bool isSaveAll)
        {
            //削除情報等入ったデータテーブル作成
            DataTable updateList = ConvertToDataTable(new List<RecordSecurityDetail>());
            string recordKey = TBW_RECORD.RECORD_ID.ToString();
            string editable = COLUMNS.IS_EDITABLE.ToString();
            string updFlag = COLUMNS.UPD_FLG.ToString();
            if (isSaveAll)
            {
                if (recordSecurityInfoList != null && recordSecurityInfoList.Rows.Count > 0)
                {
                    foreach (DataRow security in recordSecurityInfoList.Rows)
                    {
                        // Records without edit permission contribute nothing.
                        if ("1" != security[editable].ToString())
                            continue;

                        DataTable record = (DataTable)security[COLUMNS.RECORD_SECURITY.ToString()];

                        foreach (DataRow row in record.Rows)
                        {
                            if ("1" == row[updFlag].ToString())
                                updateList.ImportRow(row);
                        }
                    }
                }
            }
            else
            {
                // Assumes a record is currently displayed.
                DataRow[] resultList = recordSecurityInfoList.Select(recordKey + " = '" + dispRecordId + "'");

                DataRow security = resultList[0];

                // 編集不可ならskip
                if ("1" != security[editable].ToString())
                    return updateList;

                DataTable record = (DataTable)security[COLUMNS.RECORD_SECURITY.ToString()];

                foreach (DataRow row in record.Rows)
                {
                    if ("1" == row[updFlag].ToString())
                        updateList.ImportRow(row);
                }
            }

            return updateList;
        }

        #endregion


        /// <summary>
        /// Builds a DataTable with one column per property of T; List&lt;&gt; properties become
        /// DataTable columns and nested lists of the two private classes are converted recursively.
        /// Example: RecordSecurityBasic gives six columns, RECORD_SECURITY holding a table with the
        /// eight detail columns.
        /// </summary>
        private DataTable ConvertToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();

            // PropertyDescriptorの情報を追加する
            foreach (PropertyDescriptor prop in properties)
            {
                Type type = prop.PropertyType;
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    type = typeof(DataTable);
                }
                table.Columns.Add(prop.Name, type);
            }

            // データを格納する
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                {
                    
                    object value = prop.GetValue(item);
                    if (value is List<RecordSecurityBasic>)
                    {
                        List<RecordSecurityBasic> nestedList = (List<RecordSecurityBasic>)value;
                        // Each call creates new nested tables, which is what keeps the baseline
                        // and working copies apart.
                        row[prop.Name] = ConvertToDataTable(nestedList);
                    }
                    else if (value is List<RecordSecurityDetail>)
                    {
                        List<RecordSecurityDetail> nestedList = (List<RecordSecurityDetail>)value;
                        row[prop.Name] = ConvertToDataTable(nestedList);
                    }
                    else
                    {
                        row[prop.Name] = prop.GetValue(item);
                    }
                }
                table.Rows.Add(row);
            }

            return table;
        }

        /// <summary>
        /// Shape of one record in the load response; the defaults fill any field the response
        /// leaves out.
        /// </summary>
        private class RecordSecurityBasic
        {
            public RecordSecurityBasic()
            {
                RECORD_ID = "";
                RECORD_NAME = "";
                HAITA_USER_ID = "";
                HAITA_USER_NAME = "";
                // A record counts as not editable unless the response sets "1".
                IS_EDITABLE = "0";
                RECORD_SECURITY = new List<RecordSecurityDetail>();
            }
            public string RECORD_ID { get; set; }
            public string RECORD_NAME { get; set; }
            public string HAITA_USER_ID { get; set; }
            public string HAITA_USER_NAME { get; set; }
            public string IS_EDITABLE { get; set; }
            public List<RecordSecurityDetail> RECORD_SECURITY { get; set; }
            
        }

        /// <summary>
        /// Shape of one security entry, both as loaded and as sent when saving.
        /// </summary>
        private class RecordSecurityDetail
        {
            public RecordSecurityDetail()
            {
                RECORD_ID = "";
                NEW_FLG = "0";
                UPD_FLG = "0";
                DEL_FLG = "0";
                SECURITY_KBN = "";
                SECURITY_ID = "";
                SECURITY_NAME = "";
                // Matches the level addSecurity gives new entries.
                SECURITY = "1";
            }
            public string RECORD_ID { get; set; }

            public string NEW_FLG { get; set; }

            public string UPD_FLG { get; set; }

            public string DEL_FLG { get; set; }

            public string SECURITY_KBN { get; set; }

            public string SECURITY_ID { get; set; }

            public string SECURITY_NAME { get; set; }

            public string SECURITY { get; set; }
        }

        /// <summary>
        /// Releases the lock entries received at load; an error is reported through
        /// DmsSendException and does not stop the form from closing.
        /// </summary>
        private void G0016_RecordSecuritySetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // haitaList is null when loading ended before the response was read.
                if (haitaList != null && haitaList.Count > 0)
                {
                    DmsHaita.UnLock(EnumUtility.GetDescription(this.GamenId), haitaList);
                }

            }
            catch (Exception ex)
            {
                DmsSendException.doAsyncOnly(ex, EnumUtility.GetDescription(this.GamenId));
            }
        }


        private void List_Record_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            tool = new ToolTip();
            tool.IsBalloon = true;
            tool.AutoPopDelay = 2000;
            tool.ToolTipTitle = DmsLanguage.GetText(LabelId.LABEL_289);

            var item = e.Item;

            var msg = " ";
            // Status comes from getRecordStatus: 1 for unsaved changes, 2 for a lock held by
            // another user, 0 otherwise.
            var status = getRecordStatus(item.Name);

            switch (status)
            {
                case 1:
                    msg = DmsLanguage.GetText(LabelId.LABEL_612);
                    break;
                case 2:
                    msg = DmsLanguage.GetText(LabelId.LABEL_122);
                    break;
            }

            tool.SetToolTip((Control)sender, msg);
            // With status 0 the tooltip is set but inactive, so nothing pops up.
            tool.Active = status > 0 ? true : false;
        }

        private void List_Record_MouseMove(object sender, MouseEventArgs e)
        {
            var view = (ListView)sender;
            var item = view.GetItemAt(e.X, e.Y);

            // State changes only when the cursor moves to a different item or off the items.
            if (!Equals(lastItem, item))
            {
                // Off the items, for example over the header, the tooltip is switched off.
                if (item == null)
                {
                    if (tool != null)
                    {
                        //ヘッダなどにカーソルがあるときにツールチップを表示したくないので
                        tool.Active = false;
                    }
                    
                }
                else
                {
                    if (tool != null)
                    {
                        tool.Active = getRecordStatus(item.Name) > 0 ? true : false;
                    }
                }
                lastItem = item;
            }
        }

        /// <summary>
        /// Returns 2 when another user holds the lock, 1 when an editable record has unsaved
        /// entries, 0 otherwise; the lock is checked first so a locked record with changes still
        /// reports 2.
        /// </summary>
        private int getRecordStatus(string recordId)
        {
            string recordKey = TBW_RECORD.RECORD_ID.ToString();
            string recordName = TBW_RECORD.RECORD_NAME.ToString();
            string haitaId = COLUMNS.HAITA_USER_ID.ToString();

            string filter = recordKey + " = '" + recordId + "'";
            DataRow row = recordSecurityInfoList.Select(filter)[0];
            string record = row[recordName].ToString();


            if (!string.IsNullOrWhiteSpace(row[haitaId].ToString()))
            {
                return 2;
            }

            // Records without edit permission report 0 whatever their entry flags.
            if ("0" == row[COLUMNS.IS_EDITABLE.ToString()].ToString())
                return 0;

            // セキュリティ情報に変更ありの場合、更新対象
            DataTable securityList = (DataTable)row[COLUMNS.RECORD_SECURITY.ToString()];
            DataRow[] resultList = securityList.Select(COLUMNS.UPD_FLG.ToString() + " = '1'");

            return resultList.Length == 0 ? 0 : 1;
        }
    }
}
