/*
 * Filters the user management screen and exports its groups, group members and users as CSV. Each
 * export button builds rows with a make…Csv method, header first, and passes them to saveCsv,
 * which asks for a path and writes them through writeCsv. Group and member exports walk the group
 * tree and read IDs from each node's Tag dictionary; member and user exports read the DataTable
 * bound to Spr_User. Each event handler catches its exceptions and reports them with the user ID
 * and screen name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// ユーザー情報管理画面 (絞り込み・CSV出力)
    /// </summary>
    public partial class M0004_User : DmsBaseForm
    {
        #region イベント

        /// <summary>
        /// 所属ユーザー一覧の選択変更のイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの SelectionChangedEventArgs</param>
        private async void Spr_Member_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Exceptions leaving an async void handler would be raised on the UI context; here
            // they are caught and reported instead.
            try
            {
                // 所属ユーザーの削除ボタンの使用可否
                setButtonControl();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 絞り込み入力欄のキー押下イベントハンドラー (Enter で絞り込む)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの KeyEventArgs</param>
        private async void Txt_Filter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Suppressing the key press keeps Enter from reaching the text box, and
                    // PerformClick reuses the filter button's handler.
                    e.SuppressKeyPress = true;
                    this.Btn_Filter.PerformClick();
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 絞り込みボタンクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void Btn_Filter_Click(object sender, EventArgs e)
        {
            try
            {
                // Surrounding spaces are removed before the text is stored in filterText and
                // JugdeVisible is called.
                this.filterText = this.Txt_Filter.Text.Trim();
                JugdeVisible();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// グループのCSV出力ボタンクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void Btn_outputCsv_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows are built before the save dialog opens; cancelling the dialog discards them
                // and writes nothing.
                saveCsv(makeGroupCsv());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 所属ユーザーのCSV出力ボタンクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void Btn_outputAllMember_Click(object sender, EventArgs e)
        {
            try
            {
                // The check box chooses between all groups and only the selected group.
                saveCsv(makeMemberCsv(this.Chk_outputAllMember.Checked));
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// ユーザーのCSV出力ボタンクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの EventArgs</param>
        private async void Btn_outputWithDelUser_Click(object sender, EventArgs e)
        {
            try
            {
                // The check box decides whether deleted users and their DEL_USER column are
                // included.
                saveCsv(makeUserCsv(this.Chk_outputWithDelUser.Checked));
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        #endregion

        #region CSV出力

        /// <summary>
        /// グループのCSV (ツリーの順)
        /// </summary>
        /// <returns>見出し行とデータ行</returns>
        protected List<string[]> makeGroupCsv()
        {
            List<string[]> lines = new List<string[]>();
            // Headers are the table column names; the name field is taken from the node text, not
            // from the Tag.
            lines.Add(new string[] { TBM_USER_GROUP.GROUP_ID.ToString(), TBM_USER_GROUP.PARENT_GROUP_ID.ToString(),
                TBM_USER_GROUP.SORT_KEY.ToString(), TBM_USER_GROUP.GROUP_NAME.ToString() });
            // Rows follow the order getAllNodes returns; each node's Tag must be a string
            // dictionary holding the three ID keys.
            foreach (TreeNode node in getAllNodes(this.Tree_Group.Nodes))
            {
                IDictionary<string, string> info = (IDictionary<string, string>)node.Tag;
                lines.Add(new string[] { info[TBM_USER_GROUP.GROUP_ID.ToString()], info[TBM_USER_GROUP.PARENT_GROUP_ID.ToString()],
                    info[TBM_USER_GROUP.SORT_KEY.ToString()], node.Text });
            }
            return lines;
        }

        /// <summary>
        /// 所属ユーザーのCSV (削除済みのユーザーは除く)
        /// </summary>
        /// <param name="allGroup">true:全グループ、false:選択中のグループ</param>
        /// <returns>見出し行とデータ行</returns>
        protected List<string[]> makeMemberCsv(bool allGroup)
        {
            List<string[]> lines = new List<string[]>();
            lines.Add(new string[] { TBM_USER_MEMBER.GROUP_ID.ToString(), TBM_USER_GROUP.GROUP_NAME.ToString(),
                TBM_USER_MEMBER.USER_ID.ToString(), TBM_USER.USER_NM.ToString() });

            // With no DataTable bound, only the header row is returned.
            DataTable users = this.Spr_User.DataSource as DataTable;
            if (users == null)
            {
                return lines;
            }

            foreach (TreeNode node in getAllNodes(this.Tree_Group.Nodes))
            {
                string groupId = ((IDictionary<string, string>)node.Tag)[TBM_USER_GROUP.GROUP_ID.ToString()];
                // With allGroup false, only the node whose ID equals selectedNodeGroupID
                // contributes rows.
                if (!allGroup && !groupId.Equals(this.selectedNodeGroupID))
                {
                    continue;
                }
                // Every user row is scanned once per group, so a user belonging to two groups
                // appears once under each.
                foreach (DataRow user in users.Rows)
                {
                    // A non-blank DEL_USER marks a deleted user, who is skipped; membership is
                    // tested with containsGroupId against NOW_GROUP_ID.
                    if (string.IsNullOrWhiteSpace(user[COLUMNS_USER.DEL_USER.ToString()].ToString())
                        && containsGroupId(user[COLUMNS_USER.NOW_GROUP_ID.ToString()].ToString(), groupId))
                    {
                        lines.Add(new string[] { groupId, node.Text, user[TBM_USER.USER_ID.ToString()].ToString(), user[TBM_USER.USER_NM.ToString()].ToString() });
                    }
                }
            }
            return lines;
        }

        /// <summary>
        /// ユーザーのCSV (一覧の列)
        /// </summary>
        /// <param name="withDelUser">true:削除済みのユーザーも出力する (削除の列を付ける)</param>
        /// <returns>見出し行とデータ行</returns>
        protected List<string[]> makeUserCsv(bool withDelUser)
        {
            List<string> columns = new List<string>();
            // Columns come from the bind ID of each listConfAry_User row, in that order, so the
            // CSV follows the list configuration.
            for (int i = 0; i < listConfAry_User.GetLength(0); i++)
            {
                columns.Add(listConfAry_User[i, (int)listConfIdx.LIST_BIND_ID]);
            }
            if (withDelUser)
            {
                columns.Add(COLUMNS_USER.DEL_USER.ToString());
            }

            List<string[]> lines = new List<string[]>();
            lines.Add(columns.ToArray());

            DataTable users = this.Spr_User.DataSource as DataTable;
            if (users == null)
            {
                return lines;
            }
            foreach (DataRow user in users.Rows)
            {
                // Deleted users are dropped only when the DEL_USER column is not exported.
                if (!withDelUser && !string.IsNullOrWhiteSpace(user[COLUMNS_USER.DEL_USER.ToString()].ToString()))
                {
                    continue;
                }
                // Each bind ID must name a column of the bound table, since DataRow throws for an
                // unknown name; DBNull turns into an empty string through ToString.
                lines.Add(columns.Select(column => user[column].ToString()).ToArray());
            }
            return lines;
        }

        /// <summary>
        /// 保存先を選んでCSVを書き出す
        /// </summary>
        /// <param name="lines">見出し行とデータ行</param>
        /// <returns>書き出したか (キャンセル時 false)</returns>
        private bool saveCsv(List<string[]> lines)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = "";
                // With no suggested name, AddExtension appends .csv when the user types a name
                // without one.
                dialog.AddExtension = true;
                dialog.Filter = "csv file (*.csv)|*.csv";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    // Cancel returns false and writes nothing.
                    return false;
                }
                writeCsv(dialog.FileName, lines);
            }
            return true;
        }

        /// <summary>
        /// CSVを書き出す (UTF-8 BOM付き、全項目を""で囲む、改行CRLF)
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="lines">見出し行とデータ行</param>
        protected static void writeCsv(string path, List<string[]> lines)
        {
            StringBuilder csv = new StringBuilder();
            foreach (string[] line in lines)
            {
                // Each value is quoted with inner quotes doubled, and null becomes an empty quoted
                // field. Example: the value a,"b" is written as "a,""b""", so its comma stays
                // inside one field.
                csv.Append(string.Join(",", line.Select(value => "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"")));
                // CRLF follows every row, the last one included.
                csv.Append("\r\n");
            }
            // UTF8Encoding(true) writes the byte order mark; WriteAllText replaces any existing
            // file at the path.
            File.WriteAllText(path, csv.ToString(), new UTF8Encoding(true));
        }

        #endregion
    }
}
