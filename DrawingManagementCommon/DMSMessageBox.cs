/*
 * Shows message boxes whose text is looked up by message ID through DmsMessage, or taken from an
 * exception. A parent window may be passed among the format arguments; splitOwner pulls it out so
 * it never lands in the text. Every public path ends in show. show moves the call onto the UI
 * thread of a form when needed, then showHere raises Generic, logs the message, and picks buttons
 * and icon from the ID's first letter and a trailing question mark. ShowProccessErrorBulk joins
 * many record errors into one E0003 message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Message;
using Stec.Common.Log;

namespace DrawingManagementCommon
{
    /// <summary>
    /// メッセージIDで文言を引いて表示するメッセージボックス
    /// </summary>
    public static class DMSMessageBox
    {
        /// <summary>一括エラー表示で 1 件ずつ並べる上限 (超えた分は件数だけ出す)</summary>
        private const int BULK_LINE_LIMIT = 50;

        /// <summary>一括エラー表示のメッセージID ({0}の処理でエラーが発生しました。{1})</summary>
        private const string BULK_ERROR_MESSAGE_ID = "E0003";

        /// <summary>文言管理内で定義されたメッセージが表示される前に発生する</summary>
        public static event EventHandler<DmsGenericEventArgs> Generic;

        /// <summary>
        /// メッセージを表示する。Q… は はい/いいえ、文言が「？」で終わるものは OK/キャンセル、
        /// E…/C… はエラー、W… は警告として表示する。
        /// 引数に画面 (IWin32Window) があれば、それを親にして表示する (文言の引数には使わない)。
        /// </summary>
        public static DialogResult ShowMessage(string messageId, params object[] args)
        {
            IWin32Window owner;
            // For example, ShowMessage("I0010", this, "A") gives owner = this and values = ["A"].
            object[] values = splitOwner(args, out owner);
            return show(owner, messageId, DmsMessage.GetMessageWithId(messageId, values), null);
        }

        /// <summary>
        /// 親画面を指定してメッセージを表示する
        /// </summary>
        public static DialogResult ShowMessage(IWin32Window owner, string messageId, params object[] args)
        {
            IWin32Window other;
            object[] values = splitOwner(args, out other);
            // An explicit owner wins. A window found in args is used only when owner is null.
            return show(owner ?? other, messageId, DmsMessage.GetMessageWithId(messageId, values), null);
        }

        /// <summary>
        /// 例外を表示する。業務例外 (Velmeren の業務例外を含む) はそのメッセージIDで表示する。
        /// 例外のメッセージがメッセージIDならその文言を、それ以外は例外のメッセージを表示する。
        /// 引数を渡した場合は文言の {0}… に埋め込む。
        /// </summary>
        public static DialogResult ShowMessage(Exception ex, params object[] args)
        {
            IWin32Window owner;
            object[] values = splitOwner(args, out owner);
            // Business exceptions carry their own message ID and arguments.
            Stec.Common.Exception.LogicException logic = ex as Stec.Common.Exception.LogicException;
            if (logic != null)
            {
                // Caller arguments replace the exception's Args entirely; the two are not merged.
                object[] logicArgs = values.Length > 0 ? values : logic.Args;
                return show(owner, logic.MessageId, DmsMessage.GetMessageWithId(logic.MessageId, logicArgs), null);
            }
            string text;
            // The exception message is treated as a message ID when DmsMessage knows it.
            if (DmsMessage.TryGetMessage(ex.Message, out text))
            {
                return show(owner, ex.Message, DmsMessage.GetMessageWithId(ex.Message, values), null);
            }
            text = ex.Message;
            if (values.Length > 0)
            {
                text = DmsMessage.FormatText(text, values);
            }
            // Plain text has no ID, so showHere shows an error icon. The title is the exception
            // type name, for example IOException.
            return show(owner, null, text, ex.GetType().Name);
        }

        /// <summary>
        /// メッセージをダイアログで表示する (結果は使わない)
        /// </summary>
        public static void ShowDialogMessage(string messageId, params object[] args)
        {
            // The dialog result is discarded, so Q-type Yes/No answers are lost on this path.
            ShowMessage(messageId, args);
        }

        /// <summary>
        /// 複数レコードの処理エラーを 1 つのメッセージにまとめて表示する。
        /// 1 行に 1 レコード: 表示名 (メッセージID) 文言。
        /// </summary>
        /// <param name="procName">処理名</param>
        /// <param name="records">エラーになったレコード (ResMessageId が無ければ MessageId を使う)</param>
        public static void ShowProccessErrorBulk(string procName, IEnumerable<DmsRecordFile> records)
        {
            // A null list shows nothing, and so does a list holding only null records.
            if (records == null)
            {
                return;
            }
            StringBuilder lines = new StringBuilder();
            int count = 0;
            foreach (DmsRecordFile record in records)
            {
                if (record == null)
                {
                    continue;
                }
                // Counting continues past the limit so the tail can report how many records were
                // left out. For example, 53 records gives 50 lines plus "… (+3)".
                count++;
                if (count > BULK_LINE_LIMIT)
                {
                    continue;
                }
                // Each line starts with a newline, so the list begins on its own line where it is
                // inserted as {1}.
                lines.Append("\n").Append(bulkLine(record));
            }
            if (count == 0)
            {
                return;
            }
            if (count > BULK_LINE_LIMIT)
            {
                lines.Append("\n… (+").Append(count - BULK_LINE_LIMIT).Append(")");
            }
            // A null procName becomes "" so formatting still has both arguments.
            string text = DmsMessage.GetMessageWithId(BULK_ERROR_MESSAGE_ID, procName ?? "", lines.ToString());
            // No owner is passed, so show falls back to the first open form for threading.
            show(null, BULK_ERROR_MESSAGE_ID, text, null);
        }

        /// <summary>
        /// 一括エラーの 1 行 (表示名 (メッセージID) 文言)
        /// </summary>
        private static string bulkLine(DmsRecordFile record)
        {
            // Display name falls back from RECORD_NAME to FILE_NAME to RECORD_ID, skipping blank
            // values.
            string name = !string.IsNullOrWhiteSpace(record.RECORD_NAME) ? record.RECORD_NAME
                : !string.IsNullOrWhiteSpace(record.FILE_NAME) ? record.FILE_NAME
                : record.RECORD_ID;
            // A server response ID takes precedence over the record's own MessageId.
            string messageId = !string.IsNullOrWhiteSpace(record.ResMessageId) ? record.ResMessageId : record.MessageId;
            if (string.IsNullOrWhiteSpace(messageId))
            {
                // A record without any ID contributes only its name.
                return name;
            }
            string message = DmsMessage.GetMessageWithId(messageId, record.ResMessageArgs);
            return name + " (" + messageId + ") " + message;
        }

        /// <summary>
        /// 引数から親画面を取り出し、残りを文言の引数として返す
        /// </summary>
        private static object[] splitOwner(object[] args, out IWin32Window owner)
        {
            owner = null;
            if (args == null)
            {
                return new object[0];
            }
            List<object> values = new List<object>();
            foreach (object arg in args)
            {
                IWin32Window window = arg as IWin32Window;
                if (window != null)
                {
                    // Only the first window found becomes the owner. Any later windows are dropped
                    // and are not used as text arguments either.
                    owner = owner ?? window;
                    continue;
                }
                values.Add(arg);
            }
            return values.ToArray();
        }

        /// <summary>
        /// 文言を表示する。画面のスレッド以外から呼ばれた場合は画面のスレッドで表示する。
        /// </summary>
        /// <param name="owner">親画面 (null 可)</param>
        /// <param name="messageId">メッセージID (ボタン・アイコンの判定に使う。null 可)</param>
        /// <param name="text">表示する文言</param>
        /// <param name="caption">タイトル (null はメッセージID)</param>
        internal static DialogResult show(IWin32Window owner, string messageId, string text, string caption)
        {
            // If the owner is not a live Control, the parent is dropped. Any open form is used
            // only to reach the UI thread, and the dialog then shows without a parent.
            Control ui = owner as Control;
            if (ui == null || ui.IsDisposed)
            {
                owner = null;
                ui = firstOpenForm();
            }
            // Invoke needs a created handle. It blocks the calling thread until the user closes
            // the dialog, then returns the result.
            if (ui != null && !ui.IsDisposed && ui.IsHandleCreated && ui.InvokeRequired)
            {
                IWin32Window target = owner;
                // target copies owner for the lambda, so the value captured is the one decided
                // above.
                return (DialogResult)ui.Invoke(new Func<DialogResult>(() => showHere(target, messageId, text, caption)));
            }
            return showHere(owner, messageId, text, caption);
        }

        /// <summary>
        /// Returns the first form that is not disposed and has a handle, or null when there is
        /// none.
        /// </summary>
        private static Form firstOpenForm()
        {
            try
            {
                // Enumeration throws InvalidOperationException if forms open or close meanwhile.
                // In that case the method returns null and the box shows on the current thread.
                foreach (Form form in Application.OpenForms)
                {
                    if (form != null && !form.IsDisposed && form.IsHandleCreated)
                    {
                        return form;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // 画面一覧が列挙中に変わった
            }
            return null;
        }

        private static DialogResult showHere(IWin32Window owner, string messageId, string text, string caption)
        {
            // Generic is raised with a null sender before logging and showing, on the thread that
            // will show the box.
            Generic?.Invoke(null, new DmsGenericEventArgs(messageId, text));
            StecLogger.Info("message " + messageId + " " + text);
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            // The question check accepts a full-width or ASCII question mark and ignores trailing
            // whitespace.
            bool question = text != null && (text.TrimEnd().EndsWith("？") || text.TrimEnd().EndsWith("?"));
            // Branch order matters. Q gives Yes/No. C with a question gives OK/Cancel with a
            // warning icon. Null, E or other C gives OK with an error icon. W gives a warning
            // icon, with OK/Cancel only for a question. Any other ID with a question gives
            // OK/Cancel. Everything else gives OK with an information icon.
            if (messageId != null && messageId.StartsWith("Q"))
            {
                buttons = MessageBoxButtons.YesNo;
                icon = MessageBoxIcon.Question;
            }
            else if (messageId != null && messageId.StartsWith("C") && question)
            {
                // 確認の文言 (C30007 変更内容が破棄されます。よろしいですか？) は OK/キャンセル
                buttons = MessageBoxButtons.OKCancel;
                icon = MessageBoxIcon.Warning;
            }
            else if (messageId == null || messageId.StartsWith("E") || messageId.StartsWith("C"))
            {
                // An E message stays OK-only even when its text ends with a question mark.
                icon = MessageBoxIcon.Error;
            }
            else if (messageId.StartsWith("W"))
            {
                buttons = question ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
                icon = MessageBoxIcon.Warning;
            }
            else if (question)
            {
                // 確認の文言 (I0010 申請します。よろしいですか？ など) は OK/キャンセル
                buttons = MessageBoxButtons.OKCancel;
                icon = MessageBoxIcon.Question;
            }
            // The title is the caption, else the message ID, else an empty string.
            string title = caption ?? messageId ?? "";
            if (owner != null)
            {
                return MessageBox.Show(owner, text, title, buttons, icon);
            }
            return MessageBox.Show(text, title, buttons, icon);
        }
    }
}
