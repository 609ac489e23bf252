/*
 * Builds and maintains the state of the user-management form. initForm turns received group rows
 * into a TreeView whose node tags hold string dictionaries. It then copies the received user
 * table, adds every column the screen and the save path read, and binds the user list and an empty
 * member list. Membership edits are kept per user row as separator-wrapped ID strings for pending
 * additions and deletions, and refreshNowGroup folds these into the current membership and group
 * names. The tree must exist before refreshNowGroup runs, because names come from node text.
 * Button states follow isReadOnly, isChange and the current selections, and resetSortKey rebuilds
 * sort keys from tree order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// ユーザー情報管理画面 (画面の状態と表示)
    /// </summary>
    public partial class M0004_User : DmsBaseForm
    {
        #region 定数

        /// <summary>処理種別(ユーザー情報管理の読込: WebAPIDefine.USER / LoadT02Reference)</summary>
        protected const string PROC_TYPE_LOAD = "LOAD_USER_MASTER";

        /// <summary>処理種別(ユーザー情報管理の一括登録: WebAPIDefine.M0004DoProc)</summary>
        protected const string PROC_TYPE_SAVE = "SAVE_USER_MASTER";

        /// <summary>画面で追加したグループの仮IDの接頭辞 (登録時にサーバーが本IDを採番する)</summary>
        protected const string NEW_STRING = "NEW_";

        /// <summary>グループIDの区切り (各IDの前後に付けて連結する)</summary>
        protected const string SEPARATE_CHARS = "-@$!-";

        /// <summary>グループ階層の最下層 (0:ルート ～ 4)</summary>
        private const int MAX_GROUP_LEVEL = 4;

        /// <summary>ルートグループの並び順キー</summary>
        private const long ROOT_SORT_KEY = 100000000;

        /// <summary>ユーザー一覧の列: 現在の所属グループ名</summary>
        private const string NOW_GROUP_NAME = "NOW_GROUP_NAME";

        /// <summary>所属ユーザー一覧の列: 表示する氏名</summary>
        private const string MEMBER_NAME = "MEMBER_NAME";

        /// <summary>機能一覧の列: 機能名</summary>
        private const string PG_NAME = "PG_NAME";

        /// <summary>
        /// ロール機能一覧の固定列 (ラベルID、BindID、幅、表示)。この後ろに機能ごとの権限列が続く
        /// </summary>
        public static readonly string[,] listConfAry_RollPg = new string[,] {
            { string.Empty, TBM_ROLL.ROLL_ID.ToString(), "0", "0" },
            { LabelId.RollNameHeader.ToString(), TBM_ROLL.ROLL_NAME.ToString(), "150", "1" },
            { string.Empty, COLUMNS_ROLLPG.ADD_ROLL_ID.ToString(), "0", "0" },
            { string.Empty, COLUMNS_ROLLPG.MOD_ROLL_ID.ToString(), "0", "0" },
            { string.Empty, COLUMNS_ROLLPG.DEL_ROLL_ID.ToString(), "0", "0" }
        };

        /// <summary>
        /// ユーザー一覧の列 (ラベルID、BindID、幅、表示)
        /// </summary>
        private static readonly string[,] listConfAry_User = new string[,] {
            { LabelId.L0131.ToString(), TBM_USER.USER_ID.ToString(), "100", "1" },
            { LabelId.ShimeiKanji.ToString(), TBM_USER.USER_NM.ToString(), "150", "1" },
            { LabelId.HN_USER_NM_KANA.ToString(), TBM_USER.USER_NM_KANA.ToString(), "150", "1" },
            { LabelId.mail.ToString(), TBM_USER.EMAIL.ToString(), "180", "1" },
            { LabelId.roll.ToString(), TBM_ROLL.ROLL_NAME.ToString(), "120", "1" },
            { LabelId.GroupName.ToString(), NOW_GROUP_NAME, "200", "1" }
        };

        /// <summary>
        /// 所属ユーザー一覧の列 (ラベルID、BindID、幅、表示)
        /// </summary>
        private static readonly string[,] listConfAry_Member = new string[,] {
            { LabelId.L0131.ToString(), TBM_USER.USER_ID.ToString(), "90", "1" },
            { LabelId.ShimeiKanji.ToString(), MEMBER_NAME, "170", "1" }
        };

        #endregion

        #region 変数

        /// <summary>参照のみ (編集権限なし、または他のユーザーが編集中)</summary>
        protected bool isReadOnly = false;

        /// <summary>未登録の変更があるか</summary>
        protected bool isChange = false;

        /// <summary>受信したグループ情報</summary>
        protected DataTable receiveGroupList = new DataTable();

        /// <summary>受信したユーザー情報</summary>
        protected DataTable receiveUserList = new DataTable();

        /// <summary>受信したアクセスレベル情報</summary>
        protected DataTable receiveAccessList = new DataTable();

        /// <summary>受信したロール機能情報</summary>
        protected DataTable receiveRollPgList = new DataTable();

        /// <summary>編集中のロール情報</summary>
        protected DataTable editingRollList = new DataTable();

        /// <summary>編集中のロール機能情報</summary>
        protected DataTable editingRollPgList = new DataTable();

        /// <summary>全ユーザーのユーザーID</summary>
        protected List<string> userIdList = new List<string>();

        /// <summary>削除したグループのID</summary>
        protected List<string> delGroupIdList = new List<string>();

        /// <summary>画面で追加したグループの連番</summary>
        protected int newGroupId = 0;

        /// <summary>選択中のグループID</summary>
        protected string selectedNodeGroupID = string.Empty;

        /// <summary>グループ名入力のメッセージを表示済みか</summary>
        private bool treeMsgFlg = false;

        /// <summary>画面を閉じる処理中か</summary>
        private bool formClosingFlg = false;

        /// <summary>ユーザー一覧の絞り込み文字列</summary>
        private string filterText = string.Empty;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public M0004_User()
        {
            InitializeComponent();
        }

        #endregion

        #region 画面初期表示

        /// <summary>
        /// 画面初期表示 (グループツリー、ユーザー一覧、所属ユーザー一覧)
        /// </summary>
        /// <param name="groupList">グループ情報</param>
        protected void initForm(DataTable groupList)
        {
            // グループツリー
            this.Tree_Group.BeginUpdate();
            // Clearing the nodes and the selected ID first lets initForm run again on new data.
            // The cleared ID is also what the root-selection check at the end compares against.
            this.Tree_Group.Nodes.Clear();
            this.selectedNodeGroupID = string.Empty;

            // Rows are ordered by numeric sort key, and non-numeric keys go last. Ties are broken
            // by ordinal text comparison of the key. For example, "100010000" comes before
            // "100020000", and both come before "abc".
            List<DataRow> rows = groupList.Rows.Cast<DataRow>()
                .OrderBy(row => sortKeyValue(row))
                .ThenBy(row => columnText(row, TBM_USER_GROUP.SORT_KEY.ToString()), StringComparer.Ordinal)
                .ToList();
            // This holds the IDs actually received, so a parent ID that points outside this set
            // does not stop a group from becoming a root.
            HashSet<string> groupIds = new HashSet<string>(rows.Select(row => columnText(row, TBM_USER_GROUP.GROUP_ID.ToString())));
            // The lookup is keyed by parent ID. Each group keeps the sorted order of rows, so
            // children are added in sort-key order. A parent with no children gives an empty
            // sequence rather than an error.
            ILookup<string, DataRow> children = rows.ToLookup(row => columnText(row, TBM_USER_GROUP.PARENT_GROUP_ID.ToString()));
            // This is shared with addChildGroupNodes so that no group ID is added to the tree
            // twice.
            HashSet<string> added = new HashSet<string>();

            foreach (DataRow row in rows)
            {
                // 親が無い(または受信していない)グループをルートにする
                string parentId = columnText(row, TBM_USER_GROUP.PARENT_GROUP_ID.ToString());
                // A group with a blank parent, or with a parent that was not received (e.g. parent
                // "G9" missing from groupList), becomes a root. Any other group appears only when
                // it is reached from a root through the lookup.
                if (!string.IsNullOrWhiteSpace(parentId) && groupIds.Contains(parentId))
                {
                    continue;
                }
                // Roots are created at level 0. This fills TREE_NO with 0 when the row has no
                // usable value.
                TreeNode root = createGroupNode(row, 0);
                added.Add(columnText(row, TBM_USER_GROUP.GROUP_ID.ToString()));
                this.Tree_Group.Nodes.Add(root);
                // This recursively attaches all descendants before the next root is processed.
                addChildGroupNodes(root, children, added);
            }
            this.Tree_Group.ExpandAll();
            // This closes the BeginUpdate above, so the tree redraws once after all nodes are
            // added and expanded.
            this.Tree_Group.EndUpdate();

            // ユーザー一覧 (画面と登録で使う列を揃える)
            DataTable users = this.receiveUserList.Copy();
            // If the received table already carries DEL_USER, its values are kept. Otherwise the
            // column is added below and derived from EIGYOBI_DEL.
            bool hasDelUser = users.Columns.Contains(COLUMNS_USER.DEL_USER.ToString());
            // Every TBM_USER and COLUMNS_USER name is added if missing, along with the listed
            // extras. This is needed because the loop below and refreshNowGroup index DEL_USER,
            // ADD_GROUP_ID, DEL_GROUP_ID and NOW_GROUP_ID directly, and the DataRow indexer throws
            // for a column that does not exist.
            List<string> columns = new List<string>(Enum.GetNames(typeof(TBM_USER)));
            columns.AddRange(Enum.GetNames(typeof(COLUMNS_USER)));
            columns.Add(TBM_ROLL.ROLL_NAME.ToString());
            columns.Add(COMMON.UPDATE_INDEX.ToString());
            columns.Add(COMMON.DEL_FLG.ToString());
            columns.Add(COMMON.EIGYOBI_DEL.ToString());
            columns.Add(NOW_GROUP_NAME);
            foreach (string column in columns)
            {
                if (!users.Columns.Contains(column))
                {
                    users.Columns.Add(column);
                }
            }
            foreach (DataRow row in users.Rows)
            {
                // 削除済み(EIGYOBI_DEL = "1")のユーザーは在籍一覧と選択可能ユーザーから外す
                if (!hasDelUser)
                {
                    // An EIGYOBI_DEL of exactly "1" gives DEL_USER "1". Anything else, including
                    // an empty value, gives an empty string. JugdeVisible hides rows whose
                    // DEL_USER is not blank.
                    row[COLUMNS_USER.DEL_USER.ToString()] = row[COMMON.EIGYOBI_DEL.ToString()].ToString().Equals("1") ? "1" : string.Empty;
                }
                // This runs after the tree is built, so NOW_GROUP_NAME can be filled from node
                // text.
                this.refreshNowGroup(row);
            }
            // This marks the filled-in DEL_USER, NOW_GROUP_ID and NOW_GROUP_NAME values as the
            // rows' unchanged baseline.
            users.AcceptChanges();
            this.initSpread(this.Spr_User, listConfAry_User);
            // SortKana returns a new table, so the bound DataSource is that sorted copy and not
            // `users`. Row i of the DataSource then matches row i of the sheet, which is what
            // JugdeVisible relies on.
            this.Spr_User.DataSource = this.SortKana(users);

            // 所属ユーザー一覧
            DataTable member = new DataTable();
            member.Columns.Add(TBM_USER.USER_ID.ToString());
            member.Columns.Add(TBM_USER.USER_NAME.ToString());
            member.Columns.Add(TBM_USER.USER_NAME_KANA.ToString());
            member.Columns.Add(TBM_USER.USER_KANJI_NM.ToString());
            member.Columns.Add(TBM_USER.USER_ROOMA_NM.ToString());
            // This is an expression column. It shows the kanji name when that is non-empty and
            // otherwise falls back to USER_NAME. For example, kanji "" with name "Sato" shows
            // "Sato".
            member.Columns.Add(MEMBER_NAME, typeof(string), string.Format("IIF(ISNULL({0}, '') = '', ISNULL({1}, ''), {0})",
                TBM_USER.USER_KANJI_NM, TBM_USER.USER_NAME));
            this.initSpread(this.Spr_Member, listConfAry_Member);
            // The member list starts with no rows and only fixes the columns bound by
            // listConfAry_Member.
            this.Spr_Member.DataSource = member;

            // ルートグループを選択して所属ユーザーを表示
            if (this.Tree_Group.Nodes.Count > 0)
            {
                // The first root in sort order is the one selected on open.
                TreeNode root = this.Tree_Group.Nodes[0];
                this.Tree_Group.SelectedNode = root;
                // Every node's Tag is the dictionary built by createGroupNode, so GROUP_ID is
                // always present here.
                string rootId = ((IDictionary<string, string>)root.Tag)[TBM_USER_GROUP.GROUP_ID.ToString()];
                // Setting SelectedNode can raise AfterSelect. Comparing against the ID cleared at
                // the top decides whether the handler still has to be called for the root.
                if (this.selectedNodeGroupID != rootId)
                {
                    // ハンドル作成前は AfterSelect が発生しないため直接呼ぶ
                    this.Tree_Group_AfterSelect(this.Tree_Group, new TreeViewEventArgs(root));
                }
            }
        }

        /// <summary>
        /// グループのノードを作成する (タグにはグループ情報の連想配列を格納する)
        /// </summary>
        /// <param name="row">グループ情報の行</param>
        /// <param name="level">階層</param>
        private TreeNode createGroupNode(DataRow row, int level)
        {
            // Every column of the row is copied as text, so DBNull becomes an empty string. The
            // resulting dictionary is the node's only data, and all other methods cast Tag back to
            // it.
            IDictionary<string, string> info = new Dictionary<string, string>();
            foreach (DataColumn column in row.Table.Columns)
            {
                info[column.ColumnName] = row[column].ToString();
            }
            // These five keys are forced to exist so that later lookups such as info[SORT_KEY] in
            // resetSortKey never throw, even if groupList lacked the column.
            foreach (TBM_USER_GROUP key in new TBM_USER_GROUP[] { TBM_USER_GROUP.GROUP_ID, TBM_USER_GROUP.PARENT_GROUP_ID,
                TBM_USER_GROUP.SORT_KEY, TBM_USER_GROUP.GROUP_NAME, TBM_USER_GROUP.WORKFLOW_ID })
            {
                if (!info.ContainsKey(key.ToString()))
                {
                    info[key.ToString()] = string.Empty;
                }
            }
            // 階層番号が無い場合はツリー上の階層を使う (子グループの追加で +1 する)
            int treeNo;
            // A TREE_NO that is missing or not an integer is replaced by the tree depth. A value
            // that parses is kept as received, even if it differs from the depth.
            if (!info.ContainsKey(TBM_USER_GROUP.TREE_NO.ToString()) || !int.TryParse(info[TBM_USER_GROUP.TREE_NO.ToString()], out treeNo))
            {
                info[TBM_USER_GROUP.TREE_NO.ToString()] = level.ToString();
            }

            // The node text is the group name. refreshNowGroup reads that text back as the display
            // name.
            TreeNode node = new TreeNode(info[TBM_USER_GROUP.GROUP_NAME.ToString()]);
            node.Tag = info;
            return node;
        }

        /// <summary>
        /// 子グループのノードを並び順に追加する
        /// </summary>
        /// <param name="parent">親ノード</param>
        /// <param name="children">親グループIDごとのグループ情報</param>
        /// <param name="added">追加済みのグループID</param>
        private void addChildGroupNodes(TreeNode parent, ILookup<string, DataRow> children, HashSet<string> added)
        {
            // The parent's own GROUP_ID from its tag is the key into the lookup of children.
            string parentId = ((IDictionary<string, string>)parent.Tag)[TBM_USER_GROUP.GROUP_ID.ToString()];
            // Children arrive already sorted, because the lookup was built from the sorted list.
            foreach (DataRow row in children[parentId])
            {
                // 親子が循環するデータは一度だけ追加する
                if (!added.Add(columnText(row, TBM_USER_GROUP.GROUP_ID.ToString())))
                {
                    continue;
                }
                // The child's level is one more than the parent's. The root's children get 1, used
                // as the TREE_NO fallback.
                TreeNode node = createGroupNode(row, parent.Level + 1);
                parent.Nodes.Add(node);
                addChildGroupNodes(node, children, added);
            }
        }

        /// <summary>
        /// 並び順キーの数値 (数値でない場合は最大値)
        /// </summary>
        private static long sortKeyValue(DataRow row)
        {
            long value;
            // A key that does not parse, including an empty or missing one, sorts after every
            // numeric key because it becomes long.MaxValue.
            return long.TryParse(columnText(row, TBM_USER_GROUP.SORT_KEY.ToString()), out value) ? value : long.MaxValue;
        }

        /// <summary>
        /// 列の文字列 (列が無い場合は空文字)
        /// </summary>
        private static string columnText(DataRow row, string column)
        {
            // A missing column gives an empty string instead of throwing. A present DBNull value
            // also gives an empty string through ToString.
            return row.Table.Columns.Contains(column) ? row[column].ToString() : string.Empty;
        }

        /// <summary>
        /// 一覧の初期化 (列の定義を設定する)
        /// </summary>
        /// <param name="spread">一覧</param>
        /// <param name="listConf">列の定義 (ラベルID、BindID、幅、表示)</param>
        private void initSpread(DmsSpread spread, string[,] listConf)
        {
            // This configures the first sheet for manual binding. Column count equals the number
            // of definition rows, and AutoGenerateColumns is off, so only the configured columns
            // appear.
            SheetView sv = spread.ActiveSheet;
            sv.RowHeader.Visible = false;
            spread.PaintSelectionHeader = false;
            sv.AutoGenerateColumns = false;
            sv.OperationMode = OperationMode.SingleSelect;
            sv.ColumnCount = listConf.GetLength(0);
            for (int i = 0; i < listConf.GetLength(0); i++)
            {
                // Columns are bound by name, so a definition whose BindID is not in the DataSource
                // shows an empty column.
                sv.BindDataColumn(i, listConf[i, (int)listConfIdx.LIST_BIND_ID]);
                // Only columns flagged "1" get a caption, text cell type and width. Width is
                // parsed only for these, so a hidden column's "0" width is never read.
                if (listConf[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    // The header text comes from the label ID through DmsLanguage. Hidden columns
                    // with an empty label ID skip this call.
                    sv.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConf[i, (int)listConfIdx.LIST_LABEL_ID]);
                    sv.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    sv.Columns[i].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                    sv.SetColumnWidth(i, int.Parse(listConf[i, (int)listConfIdx.LIST_WIDTH]));
                }
                else
                {
                    sv.Columns[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// ロール管理に使うデータを生成する (ロール一覧と、ロールごとの機能の権限一覧)
        /// </summary>
        /// <param name="functionList">機能情報 (PG_ID、PG_NAME)</param>
        /// <param name="rollList">ロール情報 (ROLL_ID、ROLL_NAME)</param>
        /// <param name="rollPgList">ロール機能情報 (ROLL_ID、PG_ID、ACCESS_FLAG)</param>
        /// <param name="accessList">アクセスレベル情報 (KUBUN_ID、KOMOKU_NAME)</param>
        protected void MakeEditRollData(DataTable functionList, DataTable rollList, DataTable rollPgList, DataTable accessList)
        {
            // A null input is treated as an empty table, so the loops below simply add no rows.
            functionList = functionList ?? new DataTable();
            rollList = rollList ?? new DataTable();
            rollPgList = rollPgList ?? new DataTable();

            // 権限が未設定の機能はアクセスレベルの先頭 (無ければ "0") にする
            string initialAccess = "0";
            // The first row of accessList supplies the default flag only when the list has rows
            // and a KUBUN_ID column. The order of accessList therefore decides the default.
            if (accessList != null && accessList.Rows.Count > 0 && accessList.Columns.Contains(TBM_KUBUN.KUBUN_ID.ToString()))
            {
                initialAccess = accessList.Rows[0][TBM_KUBUN.KUBUN_ID.ToString()].ToString();
            }

            // ロール一覧の列
            foreach (string column in new string[] { TBM_ROLL.ROLL_ID.ToString(), TBM_ROLL.ROLL_NAME.ToString(),
                COLUMNS_ROLLPG.ADD_ROLL_ID.ToString(), COLUMNS_ROLLPG.MOD_ROLL_ID.ToString(), COLUMNS_ROLLPG.DEL_ROLL_ID.ToString() })
            {
                // Columns are added only when missing, so repeated calls do not add duplicate
                // columns. The tables are not cleared here, so rows from each call are appended.
                if (!this.editingRollList.Columns.Contains(column))
                {
                    this.editingRollList.Columns.Add(column);
                }
            }

            // 権限一覧の列: 固定列の後ろに機能ごとの列 (列名 = PG_ID、見出し = 機能名)
            for (int i = 0; i < listConfAry_RollPg.GetLength(0); i++)
            {
                // The five fixed columns are added first. The fill loop below counts on this,
                // treating every column after the first listConfAry_RollPg.GetLength(0) as a
                // per-function column, which holds when the table starts with no columns.
                if (!this.editingRollPgList.Columns.Contains(listConfAry_RollPg[i, (int)listConfIdx.LIST_BIND_ID]))
                {
                    this.editingRollPgList.Columns.Add(listConfAry_RollPg[i, (int)listConfIdx.LIST_BIND_ID]);
                }
            }
            List<string> pgIds = new List<string>();
            foreach (DataRow function in functionList.Rows)
            {
                string pgId = columnText(function, TBM_ROLL_PG.PG_ID.ToString());
                // Blank PG_IDs are skipped. So are IDs that already name a column, including a
                // fixed column name or a PG_ID repeated in functionList.
                if (string.IsNullOrWhiteSpace(pgId) || this.editingRollPgList.Columns.Contains(pgId))
                {
                    continue;
                }
                DataColumn column = this.editingRollPgList.Columns.Add(pgId);
                string pgName = columnText(function, PG_NAME);
                // The caption falls back to the PG_ID when PG_NAME is blank or missing, so the
                // permission grid always has a header.
                column.Caption = string.IsNullOrWhiteSpace(pgName) ? pgId : pgName;
                pgIds.Add(pgId);
            }

            // ロールと機能ごとの権限
            Dictionary<string, string> accessFlags = new Dictionary<string, string>();
            foreach (DataRow rollPg in rollPgList.Rows)
            {
                // The key is ROLL_ID and PG_ID joined by a tab, e.g. "R1\tP01". If rollPgList has
                // the same pair twice, the later row's ACCESS_FLAG wins.
                accessFlags[columnText(rollPg, TBM_ROLL_PG.ROLL_ID.ToString()) + "\t" + columnText(rollPg, TBM_ROLL_PG.PG_ID.ToString())] =
                    columnText(rollPg, TBM_ROLL_PG.ACCESS_FLAG.ToString());
            }

            foreach (DataRow roll in rollList.Rows)
            {
                string rollId = columnText(roll, TBM_ROLL.ROLL_ID.ToString());
                string rollName = columnText(roll, TBM_ROLL.ROLL_NAME.ToString());

                DataRow rollRow = this.editingRollList.NewRow();
                rollRow[TBM_ROLL.ROLL_ID.ToString()] = rollId;
                rollRow[TBM_ROLL.ROLL_NAME.ToString()] = rollName;
                // New roll rows start with all three add/modify/delete markers at "0".
                rollRow[COLUMNS_ROLLPG.ADD_ROLL_ID.ToString()] = "0";
                rollRow[COLUMNS_ROLLPG.MOD_ROLL_ID.ToString()] = "0";
                rollRow[COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()] = "0";
                this.editingRollList.Rows.Add(rollRow);

                DataRow pgRow = this.editingRollPgList.NewRow();
                pgRow[TBM_ROLL.ROLL_ID.ToString()] = rollId;
                pgRow[TBM_ROLL.ROLL_NAME.ToString()] = rollName;
                pgRow[COLUMNS_ROLLPG.ADD_ROLL_ID.ToString()] = "0";
                pgRow[COLUMNS_ROLLPG.MOD_ROLL_ID.ToString()] = "0";
                pgRow[COLUMNS_ROLLPG.DEL_ROLL_ID.ToString()] = "0";
                // Each function column gets the stored flag for this roll, or initialAccess when
                // there is none. For example, with flags {"R1\tP01": "2"}, roll R1 gets "2" under
                // P01 and the default under every other PG column.
                for (int i = listConfAry_RollPg.GetLength(0); i < this.editingRollPgList.Columns.Count; i++)
                {
                    string flag;
                    pgRow[i] = accessFlags.TryGetValue(rollId + "\t" + this.editingRollPgList.Columns[i].ColumnName, out flag) ? flag : initialAccess;
                }
                this.editingRollPgList.Rows.Add(pgRow);
            }
        }

        #endregion

        #region コントロール制御

        /// <summary>
        /// 編集可能な状態にする
        /// </summary>
        protected void setEnabledControl()
        {
            // SetEnabled comes from the base form. CSV buttons are then re-evaluated, so they stay
            // disabled while isChange is true.
            base.SetEnabled(true, false);
            this.SetCSVControlEnable();
        }

        /// <summary>
        /// 参照のみの状態にする (絞り込み・ロールとユーザーの参照・CSV出力は使える)
        /// </summary>
        protected void setAllDisableControl()
        {
            base.SetEnabled(false, false);
            // Turning off LabelEdit stops group names from being renamed in place while read-only.
            this.Tree_Group.LabelEdit = false;

            // These are re-enabled after the blanket disable, so filtering and opening the roll
            // settings still work in read-only mode.
            this.Txt_Filter.Enabled = true;
            this.Btn_Filter.Enabled = true;
            this.Btn_RollConfig.Enabled = true;
            // CSV output still depends on isChange here, not on read-only.
            this.SetCSVControlEnable();
        }

        /// <summary>
        /// 選択状態に応じてボタンの使用可否を設定する
        /// </summary>
        protected void setButtonControl()
        {
            bool editable = !this.isReadOnly;
            TreeNode node = this.Tree_Group.SelectedNode;
            // Roots have no Parent, so they can never be moved, deleted or renamed through these
            // buttons.
            bool isChildGroup = node != null && node.Parent != null;

            // グループ
            this.Btn_UpGroup.Enabled = editable && isChildGroup && node.PrevNode != null;
            this.Btn_DownGroup.Enabled = editable && isChildGroup && node.NextNode != null;
            // Node levels run from 0 to 3 to allow adding. A node at level 3 can add a child at
            // level 4 (MAX_GROUP_LEVEL), while a node at level 4 cannot.
            this.Btn_AddGroup.Enabled = editable && node != null && node.Level < MAX_GROUP_LEVEL;
            this.Btn_DelGroup.Enabled = editable && isChildGroup;
            this.Btn_ChangeGroupName.Enabled = editable && isChildGroup;

            // 所属ユーザー
            bool userSelected = this.Spr_User.DataSource is DataTable && this.Spr_User.ActiveSheet.GetSelections().Length > 0;
            bool memberSelected = this.Spr_Member.DataSource is DataTable && this.Spr_Member.ActiveSheet.GetSelections().Length > 0;
            // Adding a member needs both a selected group ID and a selected user.
            this.Btn_AddMember.Enabled = editable && !string.IsNullOrWhiteSpace(this.selectedNodeGroupID) && userSelected;
            this.Btn_DelMember.Enabled = editable && memberSelected;

            // ユーザー (参照のみの場合も変更ボタンで参照できる)
            this.Btn_AddUser.Enabled = editable;
            // Edit is enabled without checking isReadOnly, so a read-only user can still open a
            // user to view it.
            this.Btn_EditUser.Enabled = userSelected;
            this.Btn_DelUser.Enabled = editable && userSelected;
            this.Btn_Regist.Enabled = editable;
        }

        /// <summary>
        /// CSV出力の使用可否 (未登録の変更がある間は出力しない)
        /// </summary>
        protected void SetCSVControlEnable()
        {
            // Export stays off while there are unsaved edits, so a CSV cannot be taken from
            // unregistered state.
            bool enabled = !this.isChange;
            this.Btn_outputCsv.Enabled = enabled;
            this.Btn_outputAllMember.Enabled = enabled;
            this.Chk_outputAllMember.Enabled = enabled;
            this.Btn_outputWithDelUser.Enabled = enabled;
            this.Chk_outputWithDelUser.Enabled = enabled;
        }

        /// <summary>
        /// ユーザー一覧の表示制御 (削除済みと絞り込みに合わないユーザーを隠し、表示中の行だけを選択する)
        /// </summary>
        protected void JugdeVisible()
        {
            DataTable users = this.Spr_User.DataSource as DataTable;
            if (users == null)
            {
                // Before initForm binds the user table there is nothing to filter, and the button
                // states are left as they are.
                return;
            }

            SheetView sv = this.Spr_User.ActiveSheet;
            // Table row i is matched to sheet row i, which holds because the sheet is bound to the
            // sorted table in its row order. The loop stops at the shorter of the two.
            for (int i = 0; i < users.Rows.Count && i < sv.RowCount; i++)
            {
                DataRow row = users.Rows[i];
                // A row is shown only when DEL_USER is blank and the filter matches, so deleted
                // users stay hidden whatever the filter.
                sv.Rows[i].Visible = string.IsNullOrWhiteSpace(row[COLUMNS_USER.DEL_USER.ToString()].ToString()) && this.isFilterMatch(row);
            }

            // The active row is read before ClearSelection. It is re-selected only if it is still
            // visible, so a hidden row is never left selected and the buttons see no selection.
            int activeRow = sv.ActiveRowIndex;
            sv.ClearSelection();
            if (activeRow >= 0 && activeRow < sv.RowCount && sv.Rows[activeRow].Visible)
            {
                sv.AddSelection(activeRow, -1, 1, -1);
            }

            // Button states are recomputed because the selection may have just been cleared.
            this.setButtonControl();
        }

        /// <summary>
        /// 絞り込み文字列が表示列のどれかに含まれるか
        /// </summary>
        /// <param name="row">ユーザー行</param>
        private bool isFilterMatch(DataRow row)
        {
            // A blank or whitespace-only filter shows every row.
            if (string.IsNullOrWhiteSpace(this.filterText))
            {
                return true;
            }
            // The filter checks every bound user-list column, including role and group names. The
            // match is a case-insensitive substring, e.g. "yam" matches "Yamada".
            for (int i = 0; i < listConfAry_User.GetLength(0); i++)
            {
                string column = listConfAry_User[i, (int)listConfIdx.LIST_BIND_ID];
                if (row.Table.Columns.Contains(column)
                    && row[column].ToString().IndexOf(this.filterText, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ユーザーの一覧をカナ順 (同じカナはユーザーID順) に並べ替えた表を返す
        /// </summary>
        /// <param name="table">ユーザーの一覧</param>
        /// <returns>並べ替えた表 (行の順 = 一覧の行の順)</returns>
        protected DataTable SortKana(DataTable table)
        {
            List<string> keys = new List<string>();
            // Sort keys are taken in priority order and only for columns that exist. If none
            // exist, Sort is an empty string and the view keeps the table's order.
            foreach (string column in new string[] { TBM_USER.USER_NM_KANA.ToString(), TBM_USER.USER_NAME_KANA.ToString(), TBM_USER.USER_ID.ToString() })
            {
                if (table.Columns.Contains(column))
                {
                    keys.Add(column + " ASC");
                }
            }

            DataView view = new DataView(table);
            view.Sort = string.Join(", ", keys);
            // Clone copies only the schema. The rows are then imported in view order, so the
            // returned table's physical order is the sorted order that the sheet shows.
            DataTable sorted = table.Clone();
            foreach (DataRowView rowView in view)
            {
                sorted.ImportRow(rowView.Row);
            }
            return sorted;
        }

        #endregion

        #region グループと所属

        /// <summary>
        /// 区切りで連結したグループIDを分ける
        /// </summary>
        private static List<string> splitGroupIds(string joined)
        {
            // IDs are stored wrapped on both sides, so "-@$!-A-@$!--@$!-B-@$!-" splits into ["A",
            // "B"]. The empty pieces between adjacent separators are dropped.
            return joined.Split(new string[] { SEPARATE_CHARS }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// 連結したグループIDに指定のIDが含まれるか
        /// </summary>
        private static bool containsGroupId(string joined, string groupId)
        {
            // Searching for the wrapped form means ID "1" does not match inside "12".
            return joined.Contains(SEPARATE_CHARS + groupId + SEPARATE_CHARS);
        }

        /// <summary>
        /// ユーザーをグループに所属させる (削除予定ならその取り消し、それ以外は追加予定にする)
        /// </summary>
        /// <param name="userRow">ユーザー行</param>
        /// <param name="groupId">グループID</param>
        protected void addGroupMember(DataRow userRow, string groupId)
        {
            string wrapped = SEPARATE_CHARS + groupId + SEPARATE_CHARS;
            string delGroup = userRow[COLUMNS_USER.DEL_GROUP_ID.ToString()].ToString();
            // If the group was pending deletion, only that pending deletion is removed, which
            // restores the loaded membership. Nothing is added to ADD_GROUP_ID.
            if (containsGroupId(delGroup, groupId))
            {
                userRow[COLUMNS_USER.DEL_GROUP_ID.ToString()] = delGroup.Replace(wrapped, string.Empty);
                return;
            }

            string addGroup = userRow[COLUMNS_USER.ADD_GROUP_ID.ToString()].ToString();
            // The check is against NOW_GROUP_ID, which includes earlier pending additions after
            // refreshNowGroup. A user already in the group, or already pending addition, gets no
            // duplicate entry. NOW_GROUP_ID itself is rebuilt only by refreshNowGroup.
            if (!containsGroupId(userRow[COLUMNS_USER.NOW_GROUP_ID.ToString()].ToString(), groupId) && !containsGroupId(addGroup, groupId))
            {
                userRow[COLUMNS_USER.ADD_GROUP_ID.ToString()] = addGroup + wrapped;
            }
        }

        /// <summary>
        /// ユーザーをグループから外す (追加予定ならその取り消し、所属中なら削除予定にする)
        /// </summary>
        /// <param name="userRow">ユーザー行</param>
        /// <param name="groupId">グループID</param>
        protected void delGroupMember(DataRow userRow, string groupId)
        {
            string wrapped = SEPARATE_CHARS + groupId + SEPARATE_CHARS;
            string addGroup = userRow[COLUMNS_USER.ADD_GROUP_ID.ToString()].ToString();
            // This mirrors addGroupMember. Removing a pending addition undoes it without recording
            // a deletion.
            if (containsGroupId(addGroup, groupId))
            {
                userRow[COLUMNS_USER.ADD_GROUP_ID.ToString()] = addGroup.Replace(wrapped, string.Empty);
                return;
            }

            string delGroup = userRow[COLUMNS_USER.DEL_GROUP_ID.ToString()].ToString();
            // A deletion is recorded only for a group the user is currently in, and only once.
            if (containsGroupId(userRow[COLUMNS_USER.NOW_GROUP_ID.ToString()].ToString(), groupId) && !containsGroupId(delGroup, groupId))
            {
                userRow[COLUMNS_USER.DEL_GROUP_ID.ToString()] = delGroup + wrapped;
            }
        }

        /// <summary>
        /// 現在の所属を計算し直す (読込時の所属 - 削除予定 + 追加予定) と、所属グループ名
        /// </summary>
        /// <param name="userRow">ユーザー行</param>
        protected void refreshNowGroup(DataRow userRow)
        {
            string userId = userRow[TBM_USER.USER_ID.ToString()].ToString();

            // 読込時の所属
            List<string> groups = new List<string>();
            // The starting point is the membership as loaded, not the row's current NOW_GROUP_ID,
            // so repeated refreshes do not compound. If the received table lacks either column,
            // the user starts with no groups.
            if (this.receiveUserList != null
                && this.receiveUserList.Columns.Contains(TBM_USER.USER_ID.ToString())
                && this.receiveUserList.Columns.Contains(COLUMNS_USER.NOW_GROUP_ID.ToString()))
            {
                foreach (DataRow loaded in this.receiveUserList.Rows)
                {
                    if (loaded[TBM_USER.USER_ID.ToString()].ToString().Equals(userId))
                    {
                        groups.AddRange(splitGroupIds(loaded[COLUMNS_USER.NOW_GROUP_ID.ToString()].ToString()));
                        // Only the first received row with this user ID is used.
                        break;
                    }
                }
            }

            // Example: loaded A,B with DEL "B" and ADD "C" gives A,C. Deletions are applied before
            // additions, so an ID present in both lists ends up included.
            foreach (string groupId in splitGroupIds(userRow[COLUMNS_USER.DEL_GROUP_ID.ToString()].ToString()))
            {
                groups.Remove(groupId);
            }
            foreach (string groupId in splitGroupIds(userRow[COLUMNS_USER.ADD_GROUP_ID.ToString()].ToString()))
            {
                if (!groups.Contains(groupId))
                {
                    groups.Add(groupId);
                }
            }
            // The result is written back in the same wrapped form that containsGroupId expects,
            // e.g. "-@$!-A-@$!--@$!-C-@$!-".
            userRow[COLUMNS_USER.NOW_GROUP_ID.ToString()] = string.Concat(groups.Select(groupId => SEPARATE_CHARS + groupId + SEPARATE_CHARS));

            // 所属グループ名 (ツリー上の名称)
            Dictionary<string, string> names = new Dictionary<string, string>();
            // Names are read from the current tree on each call, so renamed nodes and screen-added
            // groups show their present text.
            foreach (TreeNode node in this.getAllNodes(this.Tree_Group.Nodes))
            {
                names[((IDictionary<string, string>)node.Tag)[TBM_USER_GROUP.GROUP_ID.ToString()]] = node.Text;
            }
            if (userRow.Table.Columns.Contains(NOW_GROUP_NAME))
            {
                // IDs without a node in the tree are left out of the displayed names but remain in
                // NOW_GROUP_ID.
                userRow[NOW_GROUP_NAME] = string.Join(", ", groups.Where(groupId => names.ContainsKey(groupId)).Select(groupId => names[groupId]));
            }
        }

        /// <summary>
        /// 選択中のグループを同じ階層の中で上または下に移動する
        /// </summary>
        /// <param name="isUp">true:上へ、false:下へ</param>
        protected void GroupIndexExchange(bool isUp)
        {
            TreeNode node = this.Tree_Group.SelectedNode;
            // ルートグループは移動しない
            if (node == null || node.Parent == null)
            {
                return;
            }

            TreeNode parent = node.Parent;
            int index = node.Index;
            // The move is limited to the node's siblings. A move past either end returns without
            // changing anything.
            int newIndex = isUp ? index - 1 : index + 1;
            if (newIndex < 0 || newIndex >= parent.Nodes.Count)
            {
                return;
            }

            // The node is removed and reinserted at the neighbour's index, which swaps it with
            // that sibling while keeping its subtree.
            parent.Nodes.RemoveAt(index);
            parent.Nodes.Insert(newIndex, node);
            // The moved subtree is expanded again, and the node is re-selected so the selection
            // follows it after the remove and insert.
            node.ExpandAll();
            this.Tree_Group.SelectedNode = node;

            // 並び順キーは登録時に計算し直す
            this.isChange = true;
            this.SetCSVControlEnable();
            this.setButtonControl();
        }

        /// <summary>
        /// 配下のグループの親グループIDと並び順キーを、ツリーの並びから計算し直す
        /// (階層ごとに2桁: 1階層目は親 + 順番 × 1000000、4階層目は親 + 順番)
        /// </summary>
        /// <param name="parentNode">親ノード (並び順キーを設定済み)</param>
        protected void resetSortKey(TreeNode parentNode)
        {
            IDictionary<string, string> parentInfo = (IDictionary<string, string>)parentNode.Tag;
            long parentKey;
            // A parent key that does not parse, e.g. an empty key on a group created on screen, is
            // treated as ROOT_SORT_KEY.
            if (!long.TryParse(parentInfo[TBM_USER_GROUP.SORT_KEY.ToString()], out parentKey))
            {
                parentKey = ROOT_SORT_KEY;
            }
            // The step is 100 raised to (3 - parent level). A root parent gives 1,000,000, a
            // level-1 parent gives 10,000, a level-2 parent gives 100, and a level-3 parent gives
            // 1.
            long step = 1;
            for (int level = parentNode.Level + 1; level < MAX_GROUP_LEVEL; level++)
            {
                step *= 100;
            }

            foreach (TreeNode child in parentNode.Nodes)
            {
                IDictionary<string, string> info = (IDictionary<string, string>)child.Tag;
                // PARENT_GROUP_ID is rewritten from the tree, so a node now under a different
                // parent saves with that parent.
                info[TBM_USER_GROUP.PARENT_GROUP_ID.ToString()] = parentInfo[TBM_USER_GROUP.GROUP_ID.ToString()];
                // The key is the parent key plus the 1-based position times the step. For example,
                // the second child of root 100000000 gets 102000000, and that child's third child
                // gets 102030000. Keys stay distinct while each parent has at most 99 children.
                info[TBM_USER_GROUP.SORT_KEY.ToString()] = (parentKey + (child.Index + 1) * step).ToString();
                // The child's key is set before recursing, because the recursion reads it as the
                // parent key for the next level.
                this.resetSortKey(child);
            }
        }

        /// <summary>
        /// ツリーの全ノード (上から順)
        /// </summary>
        /// <param name="nodes">ノード</param>
        protected List<TreeNode> getAllNodes(TreeNodeCollection nodes)
        {
            // The traversal is pre-order: each node comes before its descendants, following the
            // displayed top-to-bottom order.
            List<TreeNode> allNodes = new List<TreeNode>();
            foreach (TreeNode node in nodes)
            {
                allNodes.Add(node);
                allNodes.AddRange(this.getAllNodes(node.Nodes));
            }
            return allNodes;
        }

        /// <summary>
        /// 配下の全グループのIDを追加する
        /// </summary>
        /// <param name="groupId">グループIDの一覧 (追加先)</param>
        /// <param name="node">親ノード</param>
        protected void getChildNodesGroupId(List<string> groupId, TreeNode node)
        {
            // This collects every descendant in pre-order but not the node itself. IDs are
            // appended to the caller's list, so it can accumulate results across calls.
            foreach (TreeNode child in node.Nodes)
            {
                groupId.Add(((IDictionary<string, string>)child.Tag)[TBM_USER_GROUP.GROUP_ID.ToString()]);
                this.getChildNodesGroupId(groupId, child);
            }
        }

        #endregion
    }
}
