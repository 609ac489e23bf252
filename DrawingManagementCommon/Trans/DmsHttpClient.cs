/*
 * Holds one process-wide HttpClient that every request shares, plus the file transfer size
 * setting.
 */
using System;
using System.Net.Http;

namespace DrawingManagementCommon.Trans
{
    /// <summary>
    /// サーバー通信で共有する HTTP クライアントと設定
    /// </summary>
    public class DmsHttpClient
    {
        private static readonly DmsHttpClient instance = new DmsHttpClient();

        private DmsHttpClient()
        {
            // Starts with the HttpClient default timeout until setTimeout is called.
            Client = new HttpClient();
        }

        public static DmsHttpClient GetInstance()
        {
            return instance;
        }

        /// <summary>共有の HTTP クライアント</summary>
        public HttpClient Client { get; private set; }

        /// <summary>ファイル転送サイズ (バイト)</summary>
        public int FileTransSize { get; set; }

        /// <summary>
        /// タイムアウト (秒) を設定する。通信中でなければ新しいクライアントに差し替える。
        /// </summary>
        public void setTimeout(int seconds)
        {
            // A new client is created because HttpClient rejects Timeout changes once it has sent
            // a request. Requests already under way keep using the previous instance.
            Client = new HttpClient { Timeout = TimeSpan.FromSeconds(seconds) };
        }
    }
}
