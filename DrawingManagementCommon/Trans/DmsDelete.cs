/*
 * Asks the server whether a candidate value of an attribute item may be deleted, blocking until
 * the reply arrives. A refusal or a communication failure shows a message and gives null.
 * Otherwise the rows the deletion would update are returned as a DataTable.
 */
using System.Data;
using System.Threading.Tasks;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Message;

namespace DrawingManagementCommon.Trans
{
    /// <summary>
    /// 削除前の確認 (サーバーに問い合わせる)
    /// </summary>
    public static class DmsDelete
    {
        /// <summary>要求の呼び出し元名 (PgId)</summary>
        private const string CALLER = "DmsDelete";

        /// <summary>通信できなかった時のメッセージID</summary>
        private const string MSG_REQUEST_ERROR = "E0210";

        /// <summary>
        /// 属性項目の選択値 (候補値) を削除してよいかを確認する。
        /// 図番・文書・品名・基準・連番の範囲で登録済みの図面にその値が使われていれば削除できない。
        /// 削除できない場合はサーバーのメッセージを表示して null を返す。
        /// </summary>
        /// <param name="drawingNo">図番</param>
        /// <param name="bunsho">文書</param>
        /// <param name="argBunsho">組図の文書</param>
        /// <param name="hinmei">品名</param>
        /// <param name="kijun">基準</param>
        /// <param name="renbanFrom">連番 (開始)</param>
        /// <param name="renbanTo">連番 (終了)</param>
        /// <param name="candidateValue">削除する選択値</param>
        /// <returns>削除で更新される属性設定 (TBM_ZOKUSEI_SET の行)。削除できない場合は null</returns>
        public static DataTable DeleteZokuseiSetCheck(string drawingNo, string bunsho, string argBunsho, string hinmei,
                                                      string kijun, string renbanFrom, string renbanTo, string candidateValue)
        {
            // Built from the user rather than a form, so no wait cursor is shown during the call.
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), CALLER))
            {
                req.WebAPI = "DeleteZokuseiSetCheck";
                // Nulls are sent as empty strings, so the server always receives all eight keys.
                req.SetParams("DRAWING_NO", drawingNo ?? "");
                req.SetParams("BUNSHO", bunsho ?? "");
                req.SetParams("ARG_BUNSHO", argBunsho ?? "");
                req.SetParams("HINMEI", hinmei ?? "");
                req.SetParams("KIJUN", kijun ?? "");
                req.SetParams("RENBAN_FROM", renbanFrom ?? "");
                req.SetParams("RENBAN_TO", renbanTo ?? "");
                req.SetParams("CANDIDATE_VALUE", candidateValue ?? "");
                // Blocks the calling thread until the post completes. Running it through Task.Run
                // keeps the awaits from needing the caller's synchronization context.
                bool ok = Task.Run(() => req.DoPostAsync()).Result;
                // Fails when the transport or the server result failed, or when the returned
                // message is one the caller may not continue past.
                if (!ok || !DmsMessage.IsCanContinu(req.ResMessageId))
                {
                    // A failure with no message from the server, for example a dropped connection,
                    // falls back to E0210.
                    string messageId = string.IsNullOrEmpty(req.ResMessageId) ? MSG_REQUEST_ERROR : req.ResMessageId;
                    DMSMessageBox.ShowMessage(messageId, req.ResMessageArgs);
                    return null;
                }
                // A reply without the list still gives an empty table, so a null result always
                // means deletion is refused.
                return req.DeserializeObject<DataTable>("ZokuseiSetList") ?? new DataTable("ZokuseiSetList");
            }
        }
    }
}
