/*
 * Turns message IDs into display text from SystemTables.Messages, classifies IDs by their first
 * letter, and drives two dialogs through DMSMessageBox. GetMessageWithId resolves LabelId
 * arguments with textArgs, finds the template with TryGetMessage and fills it with FormatText; the
 * numbering-rule check reads the first row of a rule table and returns an int result code;
 * ShowMessageAsyncStatic posts a dialog to the owner's UI thread and hands its result back as a
 * task.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.Message
{
    /// <summary>
    /// メッセージIDの判定と文言の取得
    /// </summary>
    public static partial class DmsMessage
    {
        /// <summary>採番ルール開始の確認メッセージ (採番を実行します。よろしいですか？)</summary>
        private const string SAIBAN_START_CONFIRM = "QS0008";

        /// <summary>採番ルールが削除済みのメッセージ ({0}は既に削除されています。)</summary>
        private const string SAIBAN_RULE_DELETED = "E0085";

        /// <summary>処理対象なしのメッセージ</summary>
        private const string NO_TARGET = "E0010";

        /// <summary>
        /// メッセージIDの文言に引数を埋め込んで返す。メッセージテーブルに無い場合はIDと引数を返す。
        /// 文言IDの引数 (LabelId) は現在の言語の文言にする。
        /// </summary>
        public static string GetMessageWithId(string messageId, params object[] args)
        {
            // Arguments are converted first so the same values serve both the formatted text and
            // the fallback.
            object[] values = textArgs(args);
            string text;
            if (TryGetMessage(messageId, out text))
            {
                return FormatText(text, values);
            }
            // Example: unknown ID "X1" with args 5 and null gives "X1 5 " because null became an
            // empty string; with no args it is just "X1".
            return values.Length == 0 ? messageId : messageId + " " + string.Join(" ", values);
        }

        /// <summary>
        /// メッセージテーブルにメッセージIDがあれば、その文言 (引数の埋め込み前) を返す
        /// </summary>
        internal static bool TryGetMessage(string messageId, out string text)
        {
            text = null;
            DataTable messages = SystemTables.Messages;
            if (string.IsNullOrEmpty(messageId) || messages == null || !messages.Columns.Contains("MESSAGE_ID"))
            {
                return false;
            }
            foreach (DataRow row in messages.Rows)
            {
                if (messageId.Equals(row["MESSAGE_ID"]?.ToString()))
                {
                    // A null MESSAGE cell still counts as found and yields an empty template.
                    text = row["MESSAGE"]?.ToString() ?? "";
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 文言の {0}… に引数を埋め込む。書式が合わない場合は文言をそのまま返す。
        /// </summary>
        internal static string FormatText(string text, object[] args)
        {
            try
            {
                // Example: template "{1} deleted" with one argument throws FormatException and the
                // raw template comes back; extra arguments are ignored.
                return string.Format(text ?? "", args ?? new object[0]);
            }
            catch (FormatException)
            {
                return text;
            }
        }

        /// <summary>
        /// 引数を表示用の値にする (null は空文字、文言IDはその文言)
        /// </summary>
        private static object[] textArgs(object[] args)
        {
            if (args == null)
            {
                return new object[0];
            }
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                object arg = args[i];
                if (arg is LabelId)
                {
                    values[i] = DmsLanguage.GetText((LabelId)arg);
                }
                else
                {
                    values[i] = arg ?? "";
                }
            }
            return values;
        }

        /// <summary>
        /// 応答のメッセージIDで処理を続けられるか (空・情報・ステータス・警告は続行)
        /// </summary>
        public static bool IsCanContinu(this string messageId)
        {
            // Only the first character matters and it is case-sensitive: "W0001" continues,
            // "E0010" and "C0001" stop, and null, empty or blank IDs continue.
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

        /// <summary>
        /// 採番ルール (TBM_SAIBAN_RULE の行。RULE_NAME = 新しい名称、REMARK_SETUMEI = 変更前の名称、
        /// DEL_FLG) で採番を開始してよいかを確認する。
        /// </summary>
        /// <returns>開始する場合 (int)MessageId.ID.I0003、それ以外は 0</returns>
        public static int ShowMessage(DataTable ruleList, IWin32Window owner)
        {
            if (ruleList == null || ruleList.Rows.Count == 0)
            {
                DMSMessageBox.ShowMessage(owner, NO_TARGET);
                return 0;
            }
            // Only the first row is checked; any further rows are ignored.
            DataRow rule = ruleList.Rows[0];
            string newName = cell(rule, TBM_SAIBAN_RULE.RULE_NAME);
            string oldName = cell(rule, TBM_SAIBAN_RULE.REMARK_SETUMEI);
            if ("1".Equals(cell(rule, TBM_SAIBAN_RULE.DEL_FLG)))
            {
                DMSMessageBox.ShowMessage(owner, SAIBAN_RULE_DELETED, string.IsNullOrEmpty(oldName) ? newName : oldName);
                return 0;
            }
            // Example: old "A", new "B" shows "A → B"; an empty old name, or one equal to the new
            // name, shows only "B".
            string name = string.IsNullOrEmpty(oldName) || oldName == newName ? newName : oldName + " → " + newName;
            string text = GetMessageWithId(SAIBAN_START_CONFIRM) + "\n" + name;
            DialogResult result = DMSMessageBox.show(owner, SAIBAN_START_CONFIRM, text, null);
            // Yes and OK both count as consent, so the check works whatever buttons the dialog
            // has; any other result gives 0.
            return result == DialogResult.Yes || result == DialogResult.OK ? (int)MessageId.ID.I0003 : 0;
        }

        private static string cell(DataRow row, string column)
        {
            // Missing columns and DBNull both read as empty, so a rule table without DEL_FLG is
            // treated as not deleted.
            if (!row.Table.Columns.Contains(column) || row[column] == null || row[column] is DBNull)
            {
                return "";
            }
            return row[column].ToString();
        }

        /// <summary>
        /// 画面の処理が終わってから (画面のスレッドで) メッセージを表示する
        /// </summary>
        /// <returns>表示したメッセージの結果</returns>
        public static Task<DialogResult> ShowMessageAsyncStatic(Control owner, string messageId, params object[] args)
        {
            TaskCompletionSource<DialogResult> done = new TaskCompletionSource<DialogResult>();
            Action showMessage = () =>
            {
                try
                {
                    // The task carries the dialog result or the exception, so failures surface
                    // when the caller awaits it instead of on the UI thread.
                    done.SetResult(DMSMessageBox.ShowMessage(owner, messageId, args));
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            };
            // BeginInvoke queues the dialog behind the message the UI thread is handling now, so
            // it opens after the current handler returns, even when called from that thread.
            if (owner != null && !owner.IsDisposed && owner.IsHandleCreated)
            {
                owner.BeginInvoke(showMessage);
            }
            else
            {
                // Without a usable handle the dialog runs at once on the calling thread, and the
                // returned task is already complete.
                showMessage();
            }
            return done.Task;
        }
    }
}
