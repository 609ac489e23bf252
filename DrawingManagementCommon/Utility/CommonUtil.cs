/*
 * Fetches attribute-group and check-group settings from the server as DataTables, and flattens the
 * first row of such a table into a dictionary. Each public fetch builds a DmsWebRequest for the
 * current UserInfo and names a WebAPI. It sends its parameters with null strings sent as empty. It
 * then hands the request to tableOf, which posts it synchronously, turns a failed post or a
 * rejected message id into a LogicException, and deserializes the table stored under a fixed key.
 * The using blocks dispose each request once tableOf returns or throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;

namespace DrawingManagementCommon.Utility
{
    /// <summary>
    /// 属性グループ・承認確認グループの情報をサーバーから取得する
    /// </summary>
    public static class CommonUtil
    {
        /// <summary>要求の呼び出し元名 (PgId)</summary>
        private const string CALLER = "CommonUtil";

        /// <summary>
        /// 検認・確認 (承認フラグ) グループの情報を取得する。
        /// 1 行目に DISP_FLG (承認フラグを表示するか "1"/"0") と ZOKUSEI_KOMOKU_ID (承認フラグの属性項目) を持つ表。
        /// </summary>
        /// <param name="zokuseiGroupId">属性グループID (null は全グループ共通の設定)</param>
        /// <param name="fileType">ファイル種別の項目名</param>
        /// <param name="groupType">種別グループの種類</param>
        public static DataTable GetKenseinKakuninGroupInfo(string zokuseiGroupId, string fileType, string groupType)
        {
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), CALLER))
            {
                req.WebAPI = "KakuninGroupInfoGet";
                req.SetParams("ZokuseiGroupId", zokuseiGroupId ?? "");
                req.SetParams("FileType", fileType ?? "");
                req.SetParams("GroupType", groupType ?? "");
                return tableOf(req, "KakuninGroupInfo");
            }
        }

        /// <summary>
        /// 承認確認グループの表の 1 行目を 列名 → 値 にする。行が無ければ空。
        /// </summary>
        public static Dictionary<string, string> GetShoninFlgInfo(DataTable kakuninGroup)
        {
            Dictionary<string, string> info = new Dictionary<string, string>();
            // A null or empty table gives an empty dictionary, so callers must check for a missing
            // key rather than index it directly.
            if (kakuninGroup == null || kakuninGroup.Rows.Count == 0)
            {
                return info;
            }
            DataRow row = kakuninGroup.Rows[0];
            foreach (DataColumn column in kakuninGroup.Columns)
            {
                object value = row[column];
                // Only the first row is read, and null and DBNull both become "", so a found value
                // is never null; for example, a DISP_FLG cell holding DBNull yields "".
                info[column.ColumnName] = value == null || value is DBNull ? "" : value.ToString();
            }
            return info;
        }

        /// <summary>
        /// 属性グループ (TBM_ZOKUSEI_GROUP の行: GROUP_ID, GROUP_NAME, SYS_KANRI_FLG など) を取得する
        /// </summary>
        /// <param name="zokuseiGroupId">属性グループID</param>
        /// <param name="status">グループの状態 ("0": 登録済み, "-1": 一時属性)</param>
        /// <param name="withName">現在の言語のグループ名を付けるか</param>
        public static DataTable GetAttributeGroup(string zokuseiGroupId, string status, bool withName)
        {
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), CALLER))
            {
                req.WebAPI = "AttributeGroupGet";
                req.SetParams("ZokuseiGroupId", zokuseiGroupId ?? "");
                req.SetParams("Status", status ?? "");
                req.SetParams("WithName", withName);
                return tableOf(req, "AttributeGroup");
            }
        }

        /// <summary>
        /// 要求を送り、応答の表を返す。通信できない・続行できないメッセージの場合は例外。
        /// </summary>
        private static DataTable tableOf(DmsWebRequest req, string key)
        {
            // Task.Run keeps the asynchronous post off the calling thread while Result blocks
            // until it finishes; an exception thrown by the post surfaces wrapped in an
            // AggregateException, not as a false result.
            bool ok = Task.Run(() => req.DoPostAsync()).Result;
            if (!ok || !DmsMessage.IsCanContinu(req.ResMessageId))
            {
                // When the response carries no message id, E0210 is raised instead, and the
                // server's message arguments are passed through either way.
                string messageId = string.IsNullOrEmpty(req.ResMessageId) ? "E0210" : req.ResMessageId;
                throw new Stec.Common.Exception.LogicException(messageId, req.ResMessageArgs);
            }
            // A response without the keyed payload yields an empty table named after the key
            // instead of null, so callers can read Rows.Count directly.
            return req.DeserializeObject<DataTable>(key) ?? new DataTable(key);
        }
    }
}
