/*
 * Sends one kind of request to the approval route master Web API and wraps the answer in small
 * status and data holders. webRequest sets the parameters for the given RequestType and posts
 * them. When the response code marks a failed exchange it returns null. Otherwise it sets
 * Status.Code to the normal message value or -1, and only when normal deserializes a DataTable
 * stored under the request type's name.
 */
using System.Data;
using System.Threading.Tasks;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 承認経路マスタ (ラジオボタンから送る要求)
    /// </summary>
    public partial class M0002_ShoninRouteMaster : DmsBaseForm
    {
        /// <summary>
        /// 要求の種類
        /// </summary>
        private enum RequestType
        {
            /// <summary>ログインユーザのユーザマスタ取得</summary>
            GetUserMaster
        }

        /// <summary>
        /// 要求の状態 (Code が MsgId.NORMAL なら正常)
        /// </summary>
        private class RequestStatus
        {
            public int Code { get; set; }
        }

        /// <summary>
        /// 要求で取得したデータ
        /// </summary>
        private class RequestData
        {
            private readonly DataTable table;

            public RequestData(DataTable table)
            {
                this.table = table;
            }

            /// <summary>
            /// 取得した表 (無い場合は空の表)
            /// </summary>
            public DataTable GetDataTable()
            {
                // Null becomes a fresh empty table, so callers can read Rows without a null check.
                return table ?? new DataTable();
            }
        }

        /// <summary>
        /// 要求の結果
        /// </summary>
        private class RequestResult
        {
            public RequestStatus Status { get; set; }

            public RequestData Result { get; set; }
        }

        /// <summary>
        /// 要求を送り結果を返す。通信できなかった場合は null を返す
        /// </summary>
        /// <param name="type">要求の種類</param>
        private async Task<RequestResult> webRequest(RequestType type)
        {
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                // The enum name, for example "GetUserMaster", is also the key the result table is
                // read back with, so renaming a member changes that key.
                string resultKey = type.ToString();
                req.WebAPI = WebAPIDefine.M0002_SHONIN_ROUTE_MASTER;
                req.Language = SystemVariable.ApplicationLanguage;
                switch (type)
                {
                    case RequestType.GetUserMaster:
                        // ログインユーザのユーザマスタ (VALID_FLG)
                        req.ProcId = ProcDefine.GET;
                        // The signed-in user's ID goes under the TBM_USER.USER_ID column name.
                        req.SetReqParam(TBM_USER.USER_ID.ToString(), UserInfo.GetInstance().UserId);
                        break;
                }

                bool retVal = await req.DoPostAsync(false, "");
                // This code ends the call with null before any status is built, so callers must
                // test the result for null before reading Status.
                if (req.ResponseCode == eResponseCode.R000)
                {
                    // 通信失敗 (ログに記録済み)
                    return null;
                }

                // サーバーが処理を続行できなかった場合は正常以外 (-1)
                RequestStatus status = new RequestStatus
                {
                    Code = retVal && DmsMessage.IsCanContinu(req.ResMessageId) ? MsgId.NORMAL.StringToInt() : -1
                };
                // Example: the post returns true but the message ID says processing cannot
                // continue; Code becomes -1, Result wraps null, and GetDataTable yields an empty
                // table.
                return new RequestResult
                {
                    Status = status,
                    Result = new RequestData(status.Code == MsgId.NORMAL.StringToInt()
                        ? req.DeserializeObject<DataTable>(resultKey) : null)
                };
            }
        }
    }
}
