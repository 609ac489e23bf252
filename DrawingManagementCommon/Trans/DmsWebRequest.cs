using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Stec.Common.Log;

namespace DrawingManagementCommon.Trans
{
    /// <summary>
    /// Web API への JSON 要求 1 件とその応答 (形式は README の「Client ↔ server envelope」)
    /// </summary>
    public class DmsWebRequest : IDisposable
    {
        private readonly DmsBaseForm form;
        private readonly JObject param = new JObject();
        private readonly JObject header = new JObject();

        public DmsWebRequest(DmsBaseForm form) : this(form, false)
        {
        }

        /// <param name="form">呼び出し元画面</param>
        /// <param name="busy">通信中に画面を待機表示にするか</param>
        public DmsWebRequest(DmsBaseForm form, bool busy)
        {
            this.form = form;
            this.busy = busy;
            PgId = form?.Name;
            UserId = UserInfo.GetInstance().UserId;
        }

        /// <param name="user">ログインユーザー</param>
        /// <param name="controllerName">呼び出し元の名前</param>
        public DmsWebRequest(UserInfo user, string controllerName)
        {
            PgId = controllerName;
            UserId = user.UserId;
        }

        private readonly bool busy;

        public string WebAPI { get; set; }
        public string ProcId { get; set; }
        public string ProcName { get; set; }
        public string PgId { get; set; }
        public string UserId { get; set; }
        public string Language { get; set; } = SystemVariable.ApplicationLanguage;

        /// <summary>応答のデータ部</summary>
        public JObject ResJson { get; private set; } = new JObject();
        /// <summary>応答のメッセージID (空は正常)</summary>
        public string ResMessageId { get; set; } = "";
        /// <summary>応答のメッセージ引数</summary>
        public string[] ResMessageArgs { get; set; } = new string[0];

        public void SetParams(string key, object value)
        {
            param[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
        }

        public void SetReqParam(string key, object value)
        {
            SetParams(key, value);
        }

        public void addPostData(object key, object value)
        {
            SetParams(key.ToString(), value);
        }

        public void AddWebRequest(string key, string value)
        {
            SetParams(key, value);
        }

        public void SetHeader(string key, string value)
        {
            header[key] = value;
        }

        /// <summary>
        /// 要求本文 (JSON) を作る
        /// </summary>
        private string makeBody()
        {
            JObject body = new JObject
            {
                ["ProcId"] = ProcId,
                ["ProcName"] = ProcName,
                ["PgId"] = PgId,
                ["UserId"] = UserId ?? "",
                ["Language"] = Language,
                ["Params"] = param,
                ["Headers"] = header,
            };
            return body.ToString(Formatting.None);
        }

        private string url()
        {
            return SystemVariable.APIUrl + "/" + WebAPI;
        }

        /// <summary>
        /// 要求を送り、応答を読む
        /// </summary>
        /// <param name="Busy">通信中に画面を待機表示にするか</param>
        /// <param name="message">通信中にステータスに出す文言</param>
        /// <param name="exclusionError">排他エラーを呼び出し元で扱うか (応答はそのまま返す)</param>
        /// <returns>通信が成功し、サーバーが処理できた場合 true</returns>
        public Task<bool> DoPostAsync(bool Busy = false, string message = "", bool exclusionError = false)
        {
            return sendAsync(() => new StringContent(makeBody(), Encoding.UTF8, "application/json"), Busy || busy, message);
        }

        /// <summary>
        /// 定期実行用の送信 (待機表示をしない)
        /// </summary>
        public Task<bool> DoPostAsyncNotify()
        {
            return sendAsync(() => new StringContent(makeBody(), Encoding.UTF8, "application/json"), false, "");
        }

        /// <summary>
        /// ファイルを添えて送る (multipart: request + file0..n)
        /// </summary>
        public Task<bool> FileuploadAsync(List<string> paths, bool Busy = false)
        {
            return sendAsync(() => multipart(paths), Busy || busy, "");
        }

        public Task<bool> FileuploadAsync(List<DmsFileUploadItem> items, bool Busy)
        {
            SetParams("Files", items);
            List<string> paths = new List<string>();
            foreach (DmsFileUploadItem item in items)
            {
                paths.Add(item.LocalPath);
            }
            return FileuploadAsync(paths, Busy);
        }

        private HttpContent multipart(List<string> paths)
        {
            MultipartFormDataContent content = new MultipartFormDataContent();
            content.Add(new StringContent(makeBody(), Encoding.UTF8, "application/json"), "request");
            for (int i = 0; i < paths.Count; i++)
            {
                content.Add(new ByteArrayContent(File.ReadAllBytes(paths[i])), "file" + i, Path.GetFileName(paths[i]));
            }
            return content;
        }

        /// <summary>
        /// 応答のファイルを dir\file に保存する
        /// </summary>
        /// <returns>保存できた場合 true</returns>
        public async Task<bool> DoDownload(string dir, string file, bool Busy = false, bool overwrite = true)
        {
            Cursor before = beginBusy(Busy || busy);
            try
            {
                using (HttpResponseMessage res = await DmsHttpClient.GetInstance().Client
                    .PostAsync(url(), new StringContent(makeBody(), Encoding.UTF8, "application/json")).ConfigureAwait(false))
                {
                    if (!res.IsSuccessStatusCode)
                    {
                        return false;
                    }
                    if ("application/octet-stream".Equals(res.Content.Headers.ContentType?.MediaType))
                    {
                        Directory.CreateDirectory(dir);
                        string path = Path.Combine(dir, file);
                        if (File.Exists(path) && !overwrite)
                        {
                            return false;
                        }
                        File.WriteAllBytes(path, await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
                        return true;
                    }
                    // ファイルの代わりにエラーの応答が返った
                    readResponse(await res.Content.ReadAsStringAsync().ConfigureAwait(false));
                    return false;
                }
            }
            catch (Exception ex)
            {
                StecLogger.Fatal("DoDownload " + WebAPI, ex);
                return false;
            }
            finally
            {
                endBusy(before);
            }
        }

        private async Task<bool> sendAsync(Func<HttpContent> content, bool showBusy, string message)
        {
            Cursor before = beginBusy(showBusy);
            try
            {
                StecLogger.Debug("request " + url());
                using (HttpResponseMessage res = await DmsHttpClient.GetInstance().Client.PostAsync(url(), content()).ConfigureAwait(false))
                {
                    if (!res.IsSuccessStatusCode)
                    {
                        StecLogger.Info("response " + (int)res.StatusCode + " " + url());
                        return false;
                    }
                    return readResponse(await res.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
            catch (Exception ex)
            {
                StecLogger.Fatal("request " + url(), ex);
                return false;
            }
            finally
            {
                endBusy(before);
            }
        }

        /// <summary>
        /// 応答 (Result, MessageId, MessageArgs, Data) を読む
        /// </summary>
        private bool readResponse(string text)
        {
            JObject res = JObject.Parse(text);
            ResMessageId = res["MessageId"]?.ToString() ?? "";
            ResMessageArgs = res["MessageArgs"]?.ToObject<string[]>() ?? new string[0];
            ResJson = res["Data"] as JObject ?? new JObject();
            return res["Result"]?.Value<bool>() == true;
        }

        private Cursor beginBusy(bool showBusy)
        {
            if (!showBusy || form == null || form.IsDisposed || form.InvokeRequired)
            {
                return null;
            }
            Cursor before = form.Cursor;
            form.Cursor = Cursors.WaitCursor;
            return before;
        }

        private void endBusy(Cursor before)
        {
            if (before == null || form == null || form.IsDisposed)
            {
                return;
            }
            if (form.InvokeRequired)
            {
                form.BeginInvoke(new Action(() => form.Cursor = before));
            }
            else
            {
                form.Cursor = before;
            }
        }

        /// <summary>
        /// 応答データの項目を型に変換して返す
        /// </summary>
        public T DeserializeObject<T>(object key)
        {
            JToken token = ResJson[key.ToString()];
            if (token == null || token.Type == JTokenType.Null)
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(token.ToString(Formatting.None));
        }

        /// <summary>
        /// 応答データの項目を文字列で返す
        /// </summary>
        public string GetResResultString(string key)
        {
            return ResJson[key]?.ToString();
        }

        public void Dispose()
        {
        }
    }
}
