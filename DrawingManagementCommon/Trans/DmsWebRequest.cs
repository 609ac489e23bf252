/*
 * Builds one JSON request envelope and posts it to SystemVariable.APIUrl plus "/" plus WebAPI
 * through the shared DmsHttpClient, then reads the reply into the Res* properties. Callers set
 * WebAPI and parameters, send once with DoPostAsync, FileuploadAsync or DoDownload, then read
 * ResMessageId, ResJson, ResponseData or DeserializeObject. The body is built only when the
 * request is sent, so every SetParams call must come first. A forms-based request may switch the
 * form to a wait cursor for the duration of the call, restoring it afterwards even when the reply
 * arrives on another thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// May be null; it is used only for the wait cursor.
        /// </summary>
        private readonly DmsBaseForm form;
        /// <summary>
        /// Becomes the "Params" object of the body. Setting a key again replaces its earlier value.
        /// </summary>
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
            // A null form gives a null PgId, which is sent as JSON null.
            PgId = form?.Name;
            UserId = UserInfo.GetInstance().UserId;
        }

        /// <param name="user">ログインユーザー</param>
        /// <param name="controllerName">呼び出し元の名前</param>
        public DmsWebRequest(UserInfo user, string controllerName)
        {
            // Leaves form null and busy false, so this constructor never changes a cursor. The
            // user must not be null.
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

        /// <summary>応答のデータ部 (文字列にすると JSON の文字列)</summary>
        public DmsResponseJson ResJson { get; private set; } = new DmsResponseJson();
        /// <summary>応答のメッセージID (空は正常)</summary>
        public string ResMessageId { get; set; } = "";
        /// <summary>応答のメッセージ引数</summary>
        public string[] ResMessageArgs { get; set; } = new string[0];

        /// <summary>応答の結果コード (R001 = サーバーが処理できた)</summary>
        public eResponseCode ResponseCode { get; private set; } = eResponseCode.R000;

        /// <summary>
        /// Cache for ResponseData; readResponse clears it so the next read reflects the new reply.
        /// </summary>
        private DataSet responseData;

        /// <summary>
        /// 応答のデータ部を DataSet にしたもの (配列の項目 1 つが表 1 つ、表名は項目名、並びは応答の順)
        /// </summary>
        public DataSet ResponseData
        {
            get
            {
                if (responseData == null)
                {
                    // Built on first read from the current ResJson, which is empty before any
                    // reply.
                    responseData = toDataSet(ResJson);
                }
                return responseData;
            }
        }

        public void SetParams(string key, object value)
        {
            // The value is converted by toToken, so rows, views and tables arrive as JSON objects
            // and arrays.
            param[key] = toToken(value);
        }

        /// <summary>
        /// 画面部品の値を送る (キー = 部品の Name、値 = Text)
        /// </summary>
        public void SetParams(Control control)
        {
            // A null Text is sent as an empty string.
            param[control.Name] = control.Text ?? "";
        }

        /// <summary>
        /// 条件の集まり (検索条件など) を送る。キーと値の組はそれぞれを 1 項目にし、
        /// 項目を持つオブジェクトはその項目を、一覧は "SearchJokenList" の項目にする。
        /// </summary>
        public void SetParams(object conditions)
        {
            if (conditions == null)
            {
                return;
            }
            // Each dictionary entry goes through the key/value overload, with its key made into a
            // string.
            IDictionary dictionary = conditions as IDictionary;
            if (dictionary != null)
            {
                foreach (DictionaryEntry entry in dictionary)
                {
                    SetParams(Convert.ToString(entry.Key), entry.Value);
                }
                return;
            }
            // Other objects are serialized first; an object with members has each member copied
            // into the top level of Params.
            JToken token = toToken(conditions);
            JObject members = token as JObject;
            if (members != null)
            {
                foreach (JProperty property in members.Properties())
                {
                    param[property.Name] = property.Value.DeepClone();
                }
                return;
            }
            // For example, a list of KeyValuePair<string,string> serializes as
            // [{"Key":"A","Value":"1"}] and becomes the single parameter A = "1".
            JArray list = token as JArray;
            if (list != null && list.Count > 0 && list.All(isKeyValue))
            {
                foreach (JToken item in list)
                {
                    param[item["Key"].ToString()] = item["Value"].DeepClone();
                }
                return;
            }
            // Anything else, including an empty list, a list of rows or a plain value, is sent
            // whole under SearchJokenList.
            param[SEARCH_CONDITIONS_KEY] = token;
        }

        /// <summary>条件の一覧を送る項目名</summary>
        private const string SEARCH_CONDITIONS_KEY = "SearchJokenList";

        private static bool isKeyValue(JToken item)
        {
            JObject pair = item as JObject;
            // A pair must have exactly two members and a non-null Key; Value only has to be
            // present and may be null.
            return pair != null && pair.Count == 2 && pair["Key"] != null && pair.ContainsKey("Value");
        }

        /// <summary>
        /// 送る値を JSON にする (DataRow は列名と値の組、DataTable は行の配列)
        /// </summary>
        private static JToken toToken(object value)
        {
            if (value == null || value is DBNull)
            {
                // Both null and DBNull become JSON null, so empty database cells are sent as null.
                return JValue.CreateNull();
            }
            JToken token = value as JToken;
            if (token != null)
            {
                // A clone is stored, so later changes to the caller's token do not alter the
                // request.
                return token.DeepClone();
            }
            DataRowView view = value as DataRowView;
            // A DataRowView is unwrapped to its DataRow, and each column value is converted in
            // turn, so DBNull cells become null.
            DataRow row = view != null ? view.Row : value as DataRow;
            if (row != null)
            {
                JObject item = new JObject();
                foreach (DataColumn column in row.Table.Columns)
                {
                    item[column.ColumnName] = toToken(row[column]);
                }
                return item;
            }
            DataView table = value as DataView;
            if (table != null)
            {
                // ToTable copies only the rows the view exposes, in its sort order.
                return JToken.FromObject(table.ToTable());
            }
            // A DataTable reaches this line and is serialized by Json.NET as an array of row
            // objects.
            return JToken.FromObject(value);
        }

        /// <summary>
        /// 応答のデータ部の配列を表にする
        /// </summary>
        private static DataSet toDataSet(JObject data)
        {
            DataSet set = new DataSet();
            // Only members whose value is an array of objects become tables. An empty array
            // qualifies and gives a table with no columns; scalars and nested objects are skipped.
            foreach (JProperty property in data.Properties())
            {
                JArray rows = property.Value as JArray;
                if (rows == null || !rows.All(r => r is JObject))
                {
                    continue;
                }
                try
                {
                    // Json.NET infers the column types from the first row, so a later row with a
                    // clashing type throws and the member is left out.
                    DataTable table = rows.ToObject<DataTable>() ?? new DataTable();
                    table.TableName = property.Name;
                    set.Tables.Add(table);
                }
                catch (Exception ex)
                {
                    // 表にできない配列 (行ごとに型が違う等) は載せない
                    StecLogger.Info("ResponseData " + property.Name + ": " + ex.Message);
                }
            }
            return set;
        }

        public void SetReqParam(string key, object value)
        {
            SetParams(key, value);
        }

        /// <summary>
        /// The key is turned into a string by ToString, so a null key throws.
        /// </summary>
        public void addPostData(object key, object value)
        {
            SetParams(key.ToString(), value);
        }

        public void AddWebRequest(string key, object value)
        {
            SetParams(key, value);
        }

        public void SetHeader(string key, string value)
        {
            // Header values are sent as the "Headers" object of the body, not as HTTP headers.
            header[key] = value;
        }

        /// <summary>
        /// 要求本文 (JSON) を作る
        /// </summary>
        private string makeBody()
        {
            // UserId defaults to an empty string; the other null fields are written as JSON null.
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
            // For example, WebAPI "DeleteZokuseiSetCheck" posts to the configured API URL followed
            // by "/DeleteZokuseiSetCheck".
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
            // The content is passed as a factory so the body is made only at send time. The cursor
            // changes when either this call or the constructor asked for busy.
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
            // The item list is added as the "Files" parameter before the body is made. The paths
            // keep the item order, so item i is sent as part file{i}.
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
            // The JSON envelope goes in a part named "request", followed by each file read fully
            // into memory as file0, file1 and so on, each part carrying its original file name.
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
            // Unlike sendAsync, this method never changes ResponseCode. An HTTP error or an
            // exception only returns false.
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
                    // Only an octet-stream body counts as the file; any other body is parsed as an
                    // error envelope.
                    if ("application/octet-stream".Equals(res.Content.Headers.ContentType?.MediaType))
                    {
                        // CreateDirectory does nothing when the directory already exists.
                        Directory.CreateDirectory(dir);
                        string path = Path.Combine(dir, file);
                        // With overwrite false, an existing file is left as it is and the call
                        // reports failure.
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

        /// <summary>
        /// Returns true only when the HTTP status is a success and the envelope's Result is true.
        /// An HTTP error or any exception, including unparsable JSON, sets R000 and returns false.
        /// </summary>
        private async Task<bool> sendAsync(Func<HttpContent> content, bool showBusy, string message)
        {
            Cursor before = beginBusy(showBusy);
            try
            {
                StecLogger.Debug("request " + url());
                // ConfigureAwait(false) lets the rest, including the finally block, run on a pool
                // thread.
                using (HttpResponseMessage res = await DmsHttpClient.GetInstance().Client.PostAsync(url(), content()).ConfigureAwait(false))
                {
                    if (!res.IsSuccessStatusCode)
                    {
                        StecLogger.Info("response " + (int)res.StatusCode + " " + url());
                        ResponseCode = eResponseCode.R000;
                        return false;
                    }
                    return readResponse(await res.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
            catch (Exception ex)
            {
                StecLogger.Fatal("request " + url(), ex);
                ResponseCode = eResponseCode.R000;
                return false;
            }
            finally
            {
                // Runs on every path, so a wait cursor set in beginBusy is always restored.
                endBusy(before);
            }
        }

        /// <summary>
        /// 応答 (Result, MessageId, MessageArgs, Data) を読む
        /// </summary>
        private bool readResponse(string text)
        {
            // Throws on text that is not a JSON object; both callers catch it and return false.
            JObject res = JObject.Parse(text);
            ResMessageId = res["MessageId"]?.ToString() ?? "";
            ResMessageArgs = res["MessageArgs"]?.ToObject<string[]>() ?? new string[0];
            JObject data = res["Data"] as JObject;
            // The reply's Data object is copied into ResJson; a missing or non-object Data gives
            // an empty one.
            ResJson = data == null ? new DmsResponseJson() : new DmsResponseJson(data);
            responseData = null;
            // A missing or false Result gives R002 and false. For example,
            // {"Result":true,"MessageId":"","Data":{...}} gives R001 and true.
            bool result = res["Result"]?.Value<bool>() == true;
            ResponseCode = result ? eResponseCode.R001 : eResponseCode.R002;
            return result;
        }

        private Cursor beginBusy(bool showBusy)
        {
            // Null means nothing was changed, and endBusy then does nothing. The cursor is set
            // only on the form's own thread.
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
                // After an await without context the call may arrive on a pool thread, so the
                // cursor is restored through the form's message loop.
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
            // The key is matched through ToString. A missing or null member gives default(T), for
            // example null for a DataTable.
            JToken token = ResJson[key.ToString()];
            if (token == null || token.Type == JTokenType.Null)
            {
                return default(T);
            }
            // The member is written back to JSON and read again as T, so a DataTable comes from an
            // array of row objects.
            return JsonConvert.DeserializeObject<T>(token.ToString(Formatting.None));
        }

        /// <summary>
        /// 応答データの項目を文字列で返す
        /// </summary>
        public string GetResResultString(string key)
        {
            // Returns null for a missing key; a string member comes back as its text without
            // quotes.
            return ResJson[key]?.ToString();
        }

        public void Dispose()
        {
        }
    }
}
