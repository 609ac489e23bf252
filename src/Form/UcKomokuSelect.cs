using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Node;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace DrawingManagement.Form
{
    /// <summary>
    /// 属性項目選択
    /// </summary>
    /// <remarks>
    /// 左に属性項目ツリー、右に選択した項目の一覧（追加・削除・上下移動、表示幅の入力）を持つ。
    /// ツリーのノード（DmsNode）は FOLDER_ID / PFOLDER_ID で親子をつなぐ。
    /// 最上位のノードが属性グループ（ZOKUSEI_GROUP_ID、無ければ FOLDER_ID）、
    /// その子が属性項目（項目IDは Name、無ければ FOLDER_ID）で、表示名はどちらも FOLDER_NAME。
    /// </remarks>
    public partial class UcKomokuSelect : DmsUserControl
    {
        /// <summary>
        /// 一覧のセル値変更イベントのハンドラ
        /// </summary>
        public delegate void Spr_Komoku_TextChangedHandler(object sender, EventArgs e);

        /// <summary>
        /// 一覧のセル値が変更された（Enter またはカーソル移動で確定した）
        /// </summary>
        public event Spr_Komoku_TextChangedHandler OnSpreadTextChanged;

        /// <summary>
        /// 追加した項目の表示幅の初期値
        /// </summary>
        private const int INITIAL_WIDTH = 100;

        /// <summary>
        /// 一覧の列（名前はデータの列名、順番は一覧の列番号）
        /// </summary>
        private enum COLUMNS
        {
            ZOKUSEI_GROUP_NAME,
            ZOKUSEI_KOMOKU_NAME,
            ZOKUSEI_GROUP_ID,
            ZOKUSEI_KOMOKU_ID,
            WIDTH
        }

        /// <summary>
        /// 選択済み項目一覧
        /// </summary>
        private DataTable dispColumnList;

        /// <summary>
        /// ツリーの項目（グループID + タブ + 項目ID → グループ名、項目名）
        /// </summary>
        private Dictionary<string, string[]> komokuNames = new Dictionary<string, string[]>();

        /// <summary>
        /// ドラッグ開始位置と行
        /// </summary>
        private Point dragStart;
        private int dragRow = -1;

        /// <summary>
        /// 一覧の行をドラッグ＆ドロップで渡せるか
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("ElsaTro Drawing System"), Description("一覧の行を DataRow としてドラッグできるか")]
        public bool CanDragDrop { get; set; } = true;

        /// <summary>
        /// 選択済み項目一覧（一覧の行順）
        /// </summary>
        [Browsable(false)]
        public DataTable AllRows
        {
            get { return dispColumnList; }
        }

        /// <summary>
        /// 一覧のアクティブ行（無ければ null）
        /// </summary>
        [Browsable(false)]
        public DataRow SelectedRow
        {
            get
            {
                SheetView sheet = Spr_Komoku.ActiveSheet;
                if (sheet.RowCount == 0 || sheet.ActiveRowIndex < 0)
                {
                    return null;
                }
                return sheet.GetDataSourceRowItemArray(sheet.ActiveRowIndex);
            }
        }

        public UcKomokuSelect()
        {
            InitializeComponent();
            initSpread();
            setDispColumnList(null);
        }

        #region 公開メソッド

        /// <summary>
        /// 表示幅の列を表示するか
        /// </summary>
        public void DispWidth(bool isDisp)
        {
            Spr_Komoku.ActiveSheet.Columns[(int)COLUMNS.WIDTH].Visible = isDisp;
        }

        /// <summary>
        /// 属性項目ツリーを作成する
        /// </summary>
        public void setZokuseiKomokuTree(List<DmsNode> nodes)
        {
            Tree_Komoku.BeginUpdate();
            try
            {
                Tree_Komoku.Nodes.Clear();
                komokuNames.Clear();
                if (nodes == null)
                {
                    return;
                }

                HashSet<string> ids = new HashSet<string>(nodes.Select(n => n.FOLDER_ID ?? string.Empty));
                foreach (DmsNode group in nodes.Where(n => n.PFOLDER_ID == n.FOLDER_ID || !ids.Contains(n.PFOLDER_ID ?? string.Empty)))
                {
                    string groupId = string.IsNullOrEmpty(group.ZOKUSEI_GROUP_ID) ? group.FOLDER_ID : group.ZOKUSEI_GROUP_ID;
                    TreeNode groupNode = Tree_Komoku.Nodes.Add(group.FOLDER_NAME);
                    foreach (DmsNode item in nodes.Where(n => n != group && n.PFOLDER_ID == group.FOLDER_ID))
                    {
                        string[] komoku = new string[]
                        {
                            groupId,
                            string.IsNullOrEmpty(item.Name) ? item.FOLDER_ID : item.Name,
                            group.FOLDER_NAME,
                            item.FOLDER_NAME
                        };
                        TreeNode itemNode = groupNode.Nodes.Add(item.FOLDER_NAME);
                        itemNode.Tag = komoku;
                        komokuNames[komoku[0] + "\t" + komoku[1]] = komoku;
                    }
                }
            }
            finally
            {
                Tree_Komoku.EndUpdate();
            }
            fillKomokuNames();
        }

        /// <summary>
        /// 選択済み項目一覧を設定する（渡された表の写しを持つ）
        /// </summary>
        public void setDispColumnList(DataTable list)
        {
            dispColumnList = list == null ? new DataTable() : list.Copy();
            foreach (COLUMNS column in Enum.GetValues(typeof(COLUMNS)))
            {
                if (!dispColumnList.Columns.Contains(column.ToString()))
                {
                    dispColumnList.Columns.Add(column.ToString());
                }
            }
            fillKomokuNames();
            Spr_Komoku.ActiveSheet.DataSource = dispColumnList;
            setActiveRow(0);
        }

        /// <summary>
        /// 一覧のセルの背景色を設定する
        /// </summary>
        public void SprKomokuSetBackColor(int row, int column, Color color)
        {
            Spr_Komoku.ActiveSheet.Cells[row, column].BackColor = color;
        }

        /// <summary>
        /// 一覧の列の背景色を戻す
        /// </summary>
        public void SprKomokuResetBackColor(int column)
        {
            SheetView sheet = Spr_Komoku.ActiveSheet;
            for (int row = 0; row < sheet.RowCount; row++)
            {
                sheet.Cells[row, column].ResetBackColor();
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// ツリーのダブルクリックで項目を追加
        /// </summary>
        private void Tree_Komoku_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            addKomoku(e.Node);
        }

        /// <summary>
        /// 追加ボタン（グループを選んだときはその項目すべて）
        /// </summary>
        private void Btn_Add_Click(object sender, EventArgs e)
        {
            addKomoku(Tree_Komoku.SelectedNode);
        }

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private void Btn_Del_Click(object sender, EventArgs e)
        {
            DataRow row = SelectedRow;
            if (row == null)
            {
                return;
            }
            int index = dispColumnList.Rows.IndexOf(row);
            dispColumnList.Rows.Remove(row);
            setActiveRow(index);
        }

        /// <summary>
        /// 上へボタン
        /// </summary>
        private void Btn_Up_Click(object sender, EventArgs e)
        {
            moveRow(-1);
        }

        /// <summary>
        /// 下へボタン
        /// </summary>
        private void Btn_Down_Click(object sender, EventArgs e)
        {
            moveRow(1);
        }

        /// <summary>
        /// セル値の確定を通知
        /// </summary>
        private void Spr_Komoku_Change(object sender, ChangeEventArgs e)
        {
            if (OnSpreadTextChanged != null)
            {
                OnSpreadTextChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ドラッグ開始位置を覚える
        /// </summary>
        private void Spr_Komoku_MouseDown(object sender, MouseEventArgs e)
        {
            dragRow = -1;
            if (CanDragDrop && e.Button == MouseButtons.Left)
            {
                CellRange cell = Spr_Komoku.GetCellFromPixel(0, 0, e.X, e.Y);
                if (cell.Row >= 0)
                {
                    dragRow = cell.Row;
                    dragStart = e.Location;
                }
            }
        }

        /// <summary>
        /// ドラッグ距離を超えたら行を DataRow としてドラッグする
        /// </summary>
        private void Spr_Komoku_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragRow < 0 || (e.Button & MouseButtons.Left) == 0)
            {
                return;
            }
            Size dragSize = SystemInformation.DragSize;
            Rectangle dragBox = new Rectangle(dragStart.X - dragSize.Width / 2, dragStart.Y - dragSize.Height / 2, dragSize.Width, dragSize.Height);
            if (dragBox.Contains(e.Location))
            {
                return;
            }
            DataRow row = Spr_Komoku.ActiveSheet.GetDataSourceRowItemArray(dragRow);
            dragRow = -1;
            if (row != null)
            {
                Spr_Komoku.DoDragDrop(row, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// ドラッグ開始の取り消し
        /// </summary>
        private void Spr_Komoku_MouseUp(object sender, MouseEventArgs e)
        {
            dragRow = -1;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 一覧の列を設定する
        /// </summary>
        private void initSpread()
        {
            SheetView sheet = Spr_Komoku.ActiveSheet;
            sheet.AutoGenerateColumns = false;
            sheet.DataAllowAddNew = false;
            sheet.RowHeaderVisible = false;
            sheet.ColumnCount = Enum.GetValues(typeof(COLUMNS)).Length;
            foreach (COLUMNS column in Enum.GetValues(typeof(COLUMNS)))
            {
                sheet.BindDataColumn((int)column, column.ToString());
                // 表示幅だけ入力できる
                sheet.Columns[(int)column].Locked = column != COLUMNS.WIDTH;
            }
            sheet.ColumnHeader.Cells[0, (int)COLUMNS.ZOKUSEI_GROUP_NAME].Text = DmsLanguage.GetText(LabelId.GUID_UI_014d);
            sheet.ColumnHeader.Cells[0, (int)COLUMNS.ZOKUSEI_KOMOKU_NAME].Text = DmsLanguage.GetText(LabelId.GUID_UI_014f);
            sheet.ColumnHeader.Cells[0, (int)COLUMNS.WIDTH].Text = DmsLanguage.GetText(LabelId.GUID_UI_0253);
            sheet.SetColumnWidth((int)COLUMNS.ZOKUSEI_GROUP_NAME, 130);
            sheet.SetColumnWidth((int)COLUMNS.ZOKUSEI_KOMOKU_NAME, 150);
            sheet.SetColumnWidth((int)COLUMNS.WIDTH, 60);
            sheet.Columns[(int)COLUMNS.ZOKUSEI_GROUP_ID].Visible = false;
            sheet.Columns[(int)COLUMNS.ZOKUSEI_KOMOKU_ID].Visible = false;
            // 表示幅は DispWidth(true) で表示する
            sheet.Columns[(int)COLUMNS.WIDTH].Visible = false;
        }

        /// <summary>
        /// ツリーのノードの項目（グループならその項目すべて）を一覧の末尾に追加する
        /// </summary>
        private void addKomoku(TreeNode node)
        {
            if (node == null)
            {
                return;
            }
            List<string[]> komokuList = new List<string[]>();
            if (node.Tag is string[])
            {
                komokuList.Add((string[])node.Tag);
            }
            else
            {
                foreach (TreeNode child in node.Nodes)
                {
                    if (child.Tag is string[])
                    {
                        komokuList.Add((string[])child.Tag);
                    }
                }
            }

            int lastIndex = -1;
            foreach (string[] komoku in komokuList)
            {
                // 一覧にある項目は追加しない
                if (findRow(komoku[0], komoku[1]) != null)
                {
                    continue;
                }
                DataRow row = dispColumnList.NewRow();
                row[COLUMNS.ZOKUSEI_GROUP_ID.ToString()] = komoku[0];
                row[COLUMNS.ZOKUSEI_KOMOKU_ID.ToString()] = komoku[1];
                row[COLUMNS.ZOKUSEI_GROUP_NAME.ToString()] = komoku[2];
                row[COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString()] = komoku[3];
                row[COLUMNS.WIDTH.ToString()] = INITIAL_WIDTH;
                // 表示設定の列名でも同じIDを持つ
                if (dispColumnList.Columns.Contains(TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()))
                {
                    row[TBW_DISP_CUSTOM.ATTR_GRP_ID.ToString()] = komoku[0];
                }
                if (dispColumnList.Columns.Contains(TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()))
                {
                    row[TBW_DISP_CUSTOM.ATTR_ITEM_CODE.ToString()] = komoku[1];
                }
                dispColumnList.Rows.Add(row);
                lastIndex = dispColumnList.Rows.Count - 1;
            }
            if (lastIndex >= 0)
            {
                setActiveRow(lastIndex);
            }
        }

        /// <summary>
        /// グループIDと項目IDが一致する一覧の行
        /// </summary>
        private DataRow findRow(string groupId, string komokuId)
        {
            foreach (DataRow row in dispColumnList.Rows)
            {
                if (Convert.ToString(row[COLUMNS.ZOKUSEI_GROUP_ID.ToString()]) == groupId
                    && Convert.ToString(row[COLUMNS.ZOKUSEI_KOMOKU_ID.ToString()]) == komokuId)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// 名前の無い一覧の行にツリーのグループ名・項目名を入れる
        /// </summary>
        private void fillKomokuNames()
        {
            if (dispColumnList == null)
            {
                return;
            }
            string groupName = COLUMNS.ZOKUSEI_GROUP_NAME.ToString();
            string komokuName = COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString();
            foreach (DataRow row in dispColumnList.Rows)
            {
                string[] komoku;
                string key = Convert.ToString(row[COLUMNS.ZOKUSEI_GROUP_ID.ToString()]) + "\t" + Convert.ToString(row[COLUMNS.ZOKUSEI_KOMOKU_ID.ToString()]);
                if (!komokuNames.TryGetValue(key, out komoku))
                {
                    continue;
                }
                if (string.IsNullOrEmpty(Convert.ToString(row[groupName])))
                {
                    row[groupName] = komoku[2];
                }
                if (string.IsNullOrEmpty(Convert.ToString(row[komokuName])))
                {
                    row[komokuName] = komoku[3];
                }
            }
        }

        /// <summary>
        /// アクティブ行を上下に移動する
        /// </summary>
        private void moveRow(int offset)
        {
            DataRow row = SelectedRow;
            if (row == null)
            {
                return;
            }
            int from = dispColumnList.Rows.IndexOf(row);
            int to = from + offset;
            if (to < 0 || dispColumnList.Rows.Count <= to)
            {
                return;
            }
            DataRow moved = dispColumnList.NewRow();
            moved.ItemArray = row.ItemArray;
            dispColumnList.Rows.Remove(row);
            dispColumnList.Rows.InsertAt(moved, to);
            setActiveRow(to);
        }

        /// <summary>
        /// 指定行をアクティブにする（行数を超えるときは最終行）
        /// </summary>
        private void setActiveRow(int rowIndex)
        {
            SheetView sheet = Spr_Komoku.ActiveSheet;
            if (sheet.RowCount == 0)
            {
                return;
            }
            rowIndex = Math.Max(0, Math.Min(rowIndex, sheet.RowCount - 1));
            sheet.SetActiveCell(rowIndex, 0, true);
            sheet.AddSelection(rowIndex, -1, 1, -1);
        }

        #endregion
    }
}
