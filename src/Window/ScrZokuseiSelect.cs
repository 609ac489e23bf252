/*
 * Opens the attribute item selection dialog pre-filled with items already chosen. The constructor
 * copies each input row's group id and item id into a new two-column table and hands it to the
 * base dialog through dispColumnList; folderId is not used.
 */
using System.Data;
using DrawingManagementCommon.Const;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 属性項目選択ダイアログ（G0015_Dialog に選択中の属性項目を渡して開く）
    /// </summary>
    public class ScrZokuseiSelect : G0015_Dialog
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="folderId">フォルダID（属性項目ツリーはフォルダによらない）</param>
        /// <param name="items">選択中の属性項目（ZOKUSEI_ID：属性グループID、ZOKUSEID_ITEM：属性項目ID）</param>
        public ScrZokuseiSelect(string folderId, DataTable items)
        {
            DataTable list = new DataTable();
            list.Columns.Add(TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString());
            list.Columns.Add(TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString());
            // A null items table gives an empty preselection.
            if (items != null)
            {
                foreach (DataRow row in items.Rows)
                {
                    list.Rows.Add(row[TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEI_ID.ToString()], row[TBW_MAIL_NOTICE_ZOKUSEI.ZOKUSEID_ITEM.ToString()]);
                }
            }
            dispColumnList = list;
        }
    }
}
