using System;
using System.Data;
using System.Windows.Forms;
using DrawingManagementCommon.Data;

namespace DrawingManagementCommon.Message
{
    /// <summary>
    /// メッセージIDの判定と文言の取得
    /// </summary>
    public static partial class DmsMessage
    {
        /// <summary>
        /// メッセージIDの文言に引数を埋め込んで返す。メッセージテーブルに無い場合はIDと引数を返す。
        /// </summary>
        public static string GetMessageWithId(string messageId, params object[] args)
        {
            args = args ?? new object[0];
            DataTable messages = SystemTables.Messages;
            if (messages != null && messages.Columns.Contains("MESSAGE_ID"))
            {
                foreach (DataRow row in messages.Rows)
                {
                    if (messageId != null && messageId.Equals(row["MESSAGE_ID"]?.ToString()))
                    {
                        string text = row["MESSAGE"]?.ToString() ?? "";
                        try
                        {
                            return string.Format(text, args);
                        }
                        catch (FormatException)
                        {
                            return text;
                        }
                    }
                }
            }
            return args.Length == 0 ? messageId : messageId + " " + string.Join(" ", args);
        }

        /// <summary>
        /// 応答のメッセージIDで処理を続けられるか (空・情報・ステータス・警告は続行)
        /// </summary>
        public static bool IsCanContinu(string messageId)
        {
            return string.IsNullOrWhiteSpace(messageId)
                || messageId.StartsWith("I") || messageId.StartsWith("S") || messageId.StartsWith("W");
        }

        /// <summary>
        /// 致命的なメッセージ (C…) か
        /// </summary>
        public static bool IsCritical(string messageId)
        {
            return messageId != null && messageId.StartsWith("C");
        }

        /// <summary>
        /// ステータスメッセージ (S…) か
        /// </summary>
        public static bool IsStatusMessage(string messageId)
        {
            return messageId != null && messageId.StartsWith("S");
        }
    }
}
