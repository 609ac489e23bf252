/*
 * Asks the server to send a notification mail built from a template and a category, posting their
 * names through a DmsWebRequest for the current user. Any failure is logged and never thrown to
 * the caller.
 */
using System;
using System.Threading.Tasks;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using Stec.Common.Log;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// 通知メールの送信 (サーバーがテンプレートで作り、宛先へ送る)
    /// </summary>
    public class MailDao
    {
        /// <summary>
        /// 通知メールを送る。送れなくても処理は止めない (ログに残す)。
        /// </summary>
        /// <param name="template">テンプレート (登録, 承認, 差戻, 取消 など)</param>
        /// <param name="category">テンプレートの分類 (申請)</param>
        public void SendMail(MailTemplate template, MailTemplate category)
        {
            try
            {
                using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), "MailDao"))
                {
                    req.WebAPI = "SendMail";
                    // A null template or category is sent as an empty name instead of failing.
                    req.SetParams("Template", template?.Name ?? "");
                    req.SetParams("Category", category?.Name ?? "");
                    // The post runs on a pool thread, and this thread blocks on Result until it
                    // finishes.
                    bool ok = Task.Run(() => req.DoPostAsync()).Result;
                    if (!ok || !DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        StecLogger.Info("SendMail failed " + template + "/" + category + " " + req.ResMessageId);
                    }
                }
            }
            catch (Exception ex)
            {
                StecLogger.Fatal("SendMail " + template + "/" + category, ex);
            }
        }
    }
}
