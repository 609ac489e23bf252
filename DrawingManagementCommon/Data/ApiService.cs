/*
 * Client for the approval workflow Web APIs. Each call copies the non-null ApiParam fields into a
 * DmsWebRequest, posts to a named API and checks the response message. On a message that cannot
 * continue it throws; otherwise it deserialises the value under a result key, or returns null if
 * the post did not succeed. The four application operations return Tasks. Route registration and
 * the record-name lookup block through wait.
 */
using System;
using System.Threading.Tasks;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using Newtonsoft.Json.Linq;
using Stec.Web.Json;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// 承認ワークフローの Web API (申請・承認・差戻し・取消し・承認ルート登録)。
    /// サーバーのエラーは StecException (データベースのエラーは StecDatabaseException) で投げ、
    /// 通信できなかった場合は null を返す。
    /// </summary>
    public class ApiService
    {
        /// <summary>要求の呼び出し元名 (PgId)</summary>
        private const string CALLER = "ApiService";

        /// <summary>応答のデータベースエラー (ERROR_CODE, TARGET_ROW_NO) の項目名</summary>
        private const string DATABASE_ERROR = "DatabaseError";

        /// <summary>
        /// 承認申請を作る (申請)
        /// </summary>
        public Task<ShoninShinsei> CreateShoninShinsei(ApiParam param)
        {
            // Application, approval, remand and cancel share the same parameter copying and all
            // read the result key "ShoninShinsei".
            return postAsync<ShoninShinsei>("ShoninShinseiCreate", param, "ShoninShinsei");
        }

        /// <summary>
        /// 承認申請を承認する (現在の階層)
        /// </summary>
        public Task<ShoninShinsei> ApproveShoninShinsei(ApiParam param)
        {
            return postAsync<ShoninShinsei>("ShoninShinseiApprove", param, "ShoninShinsei");
        }

        /// <summary>
        /// 承認申請を差し戻す
        /// </summary>
        public Task<ShoninShinsei> RemandShoninShinsei(ApiParam param)
        {
            return postAsync<ShoninShinsei>("ShoninShinseiRemand", param, "ShoninShinsei");
        }

        /// <summary>
        /// 承認申請を取り消す
        /// </summary>
        public Task<ShoninShinsei> CancelShoninShinsei(ApiParam param)
        {
            return postAsync<ShoninShinsei>("ShoninShinseiCancel", param, "ShoninShinsei");
        }

        /// <summary>
        /// 承認ルートを登録する (申請画面の「承認ルートを登録」)
        /// </summary>
        public ShoninRouteMst CreateShoninRouteMst(ApiParam param)
        {
            // Blocks the caller until the post completes. Exceptions reach the caller unwrapped.
            return wait(postAsync<ShoninRouteMst>("ShoninRouteMstCreate", param, "ShoninRouteMst"));
        }

        /// <summary>
        /// ユーザー番号とプロジェクトコードでレコード管理名 (文書番号) を引く。無ければ空文字。
        /// </summary>
        public string GetMzRecordKanriNameOnUserNo(string userNo, string projectCd)
        {
            // The request is disposed when the lookup returns, including the early "" return.
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), CALLER))
            {
                req.WebAPI = "RecordKanriNameGetByUserNo";
                req.SetParams("UserNo", userNo ?? "");
                req.SetParams("ProjectCd", projectCd ?? "");
                // Unlike postAsync, this method never throws on an error message. Both a failed
                // post and a non-continuable message return "".
                bool ok = wait(req.DoPostAsync());
                if (!ok || !DmsMessage.IsCanContinu(req.ResMessageId))
                {
                    return "";
                }
                return req.GetResResultString("RecordKanriName") ?? "";
            }
        }

        private static async Task<T> postAsync<T>(string webApi, ApiParam param, string resultKey) where T : class
        {
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), CALLER))
            {
                req.WebAPI = webApi;
                // A null param becomes an empty ApiParam, so the request is sent with no fields.
                setParams(req, param ?? new ApiParam());
                // ConfigureAwait(false) keeps the rest of this method off the UI thread, which
                // wait may be blocking.
                bool ok = await req.DoPostAsync().ConfigureAwait(false);
                // The error check runs before the ok test. A non-continuable message throws even
                // when the post returned false; only false with a continuable message yields null.
                throwIfError(req);
                if (!ok)
                {
                    return null;
                }
                return req.DeserializeObject<T>(resultKey);
            }
        }

        private static void setParams(DmsWebRequest req, ApiParam param)
        {
            // Each field is sent only when it is non-null. An empty string or an empty list is
            // still sent.
            if (param.RecordListData != null)
            {
                req.SetParams("RecordListData", param.RecordListData);
            }
            if (param.Users != null)
            {
                req.SetParams("Users", param.Users);
            }
            if (param.UserId != null)
            {
                req.SetParams("UserId", param.UserId);
            }
            if (param.ShoninRouteName != null)
            {
                req.SetParams("ShoninRouteName", param.ShoninRouteName);
            }
            if (param.Comment != null)
            {
                req.SetParams("Comment", param.Comment);
            }
        }

        /// <summary>
        /// 応答が続行できないメッセージなら例外にする
        /// </summary>
        private static void throwIfError(DmsWebRequest req)
        {
            if (DmsMessage.IsCanContinu(req.ResMessageId))
            {
                return;
            }
            // When the response carries a DatabaseError object, the raw message ID and error
            // details are thrown. Otherwise the ID is formatted into text and thrown as
            // StecException.
            JObject error = req.ResJson[DATABASE_ERROR] as JObject;
            if (error != null)
            {
                // メッセージIDのまま投げ、呼び出し元が行番号などを埋め込んで表示する
                throw new StecDatabaseException(req.ResMessageId, error.ToObject<StecDatabaseError>());
            }
            throw new StecException(DmsMessage.GetMessageWithId(req.ResMessageId, req.ResMessageArgs));
        }

        /// <summary>
        /// 画面のスレッドを塞がないよう別スレッドで待ち、例外はそのまま投げる
        /// </summary>
        private static T wait<T>(Task<T> task)
        {
            try
            {
                // Result blocks the calling thread until the task finishes. A failure arrives
                // wrapped in AggregateException.
                return Task.Run(() => task).Result;
            }
            catch (AggregateException ex)
            {
                Exception inner = ex.GetBaseException();
                // Rethrows the innermost exception with its original stack, so callers catch
                // StecException rather than AggregateException.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(inner).Throw();
                throw;
            }
        }
    }
}
