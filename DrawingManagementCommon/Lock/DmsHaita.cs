/*
 * Builds one DmsWebRequest per call, attaches the lock list and form ID, and posts it by blocking
 * on DoPostAsync run on a pool thread; a null or empty list sends no request at all.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using Stec.Common.Log;

namespace DrawingManagementCommon.Lock
{
    /// <summary>
    /// 画面を介さない排他の解除 (サーバーが取得して HaitaList で返した排他を閉じる時に解除する)
    /// </summary>
    public static class DmsHaita
    {
        /// <summary>排他解除の Web API</summary>
        private const string API_RELEASE = "HaitaRelease";
        /// <summary>
        /// Parameter names under which the list and the form ID are sent.
        /// </summary>
        private const string PRM_HAITA_LIST = "HaitaList";
        private const string PRM_FORM_ID = "FORM_ID";

        /// <summary>
        /// 排他をまとめて解除する。失敗はログに残すだけで呼び出し元には返さない。
        /// </summary>
        /// <param name="formId">排他を取得した画面の画面ID (GamenId の説明)</param>
        /// <param name="haitaList">解除する排他</param>
        public static void UnLock(string formId, List<DmsHaitaItem> haitaList)
        {
            if (haitaList == null || haitaList.Count == 0)
            {
                return;
            }
            try
            {
                using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), formId))
                {
                    req.WebAPI = API_RELEASE;
                    req.SetParams(PRM_HAITA_LIST, haitaList);
                    req.SetParams(PRM_FORM_ID, formId);
                    // 画面のスレッドで待っても止まらないよう、送信は別スレッドで行う
                    bool ok = Task.Run(() => req.DoPostAsync()).Result;
                    // The call counts as refused when the post reports false or when the response
                    // carries any message ID, even an informational one.
                    if (!ok || !string.IsNullOrEmpty(req.ResMessageId))
                    {
                        StecLogger.Info("haita unlock refused " + formId + " " + req.ResMessageId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the request, including those wrapped by Result, are logged as
                // fatal and not rethrown.
                StecLogger.Fatal("haita unlock " + formId, ex);
            }
        }
    }
}
