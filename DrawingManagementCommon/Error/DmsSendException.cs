/*
 * Reports exceptions to the server and shows them to the user. LogicException instances are shown
 * without being reported. The three public entry points differ in whether they wait for the report
 * and whether they show anything.
 */
using System;
using System.Threading.Tasks;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using Stec.Common.Log;

namespace DrawingManagementCommon.Error
{
    /// <summary>
    /// 例外をサーバーに報告し、利用者に表示する
    /// </summary>
    public static class DmsSendException
    {
        private static bool isLogic(Exception ex)
        {
            return ex is Stec.Common.Exception.LogicException;
        }

        /// <summary>
        /// 業務例外はそのメッセージを表示し、それ以外はサーバーに報告してから表示する
        /// </summary>
        public static async Task doAsync(Exception ex, string userId, string formName)
        {
            if (!isLogic(ex))
            {
                // ConfigureAwait(true) resumes on the caller's context, so the message box opens
                // on the calling thread.
                await sendAsync(ex, userId, formName).ConfigureAwait(true);
            }
            DMSMessageBox.ShowMessage(ex);
        }

        /// <summary>
        /// 表示せずにサーバーに報告する
        /// </summary>
        public static void doAsyncOnly(Exception ex, string formName)
        {
            // Fire-and-forget: the report runs on a pool thread and nothing is shown. Logic
            // exceptions are reported here too.
            Task.Run(() => sendAsync(ex, UserInfo.GetInstance().UserId, formName));
        }

        /// <summary>
        /// サーバーに報告し、表示する
        /// </summary>
        public static void doAsyncShow(Exception ex, string formName)
        {
            if (!isLogic(ex))
            {
                // Blocks until the report has been posted, then shows the message.
                Task.Run(() => sendAsync(ex, UserInfo.GetInstance().UserId, formName)).Wait();
            }
            DMSMessageBox.ShowMessage(ex);
        }

        private static async Task sendAsync(Exception ex, string userId, string formName)
        {
            // Logged locally first, so a failed post still leaves a record.
            StecLogger.Fatal(formName + " " + userId, ex);
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), formName))
            {
                req.WebAPI = "SendException";
                req.SetParams("Message", ex.Message);
                req.SetParams("StackTrace", ex.ToString());
                req.SetParams("UserId", userId);
                req.SetParams("FormName", formName);
                await req.DoPostAsync().ConfigureAwait(false);
            }
        }
    }
}
