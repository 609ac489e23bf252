/*
 * Shows message-ID texts in dialogs and runs the form's wait indicator. Every message path goes
 * through ShowMessage(string, …), which raises Generic with the formatted text before it opens the
 * DMSMessageBox. Errors caught during load wait in procBeforeErrors until
 * ShowProcBeforeMessageAsync, or OnShown in the other half of the class, drains them. The loading
 * indicator is created lazily on the UI thread, and closeWait hides it from any thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Message;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 基底フォーム: メッセージ表示と待機表示
    /// </summary>
    public partial class DmsBaseForm
    {
        /// <summary>表示前 (ロード中) に起きた想定外のエラー</summary>
        private readonly List<Exception> procBeforeErrors = new List<Exception>();

        /// <summary>待機表示・進捗表示の画面</summary>
        private PerFormLoading loading;

        // ------------------------------------------------------------ メッセージ

        /// <summary>
        /// メッセージIDの文言を表示する (Q… は はい/いいえ)
        /// </summary>
        public DialogResult ShowMessage(string messageId, params string[] args)
        {
            // A null args array becomes an empty array, so formatting and the dialog always get an
            // array. The string[] is used as object[] through array covariance.
            object[] values = args ?? new string[0];
            // Generic receives the same formatted text the dialog will show, and it fires before
            // the dialog opens.
            Generic?.Invoke(this, new DmsGenericEventArgs(messageId, DmsMessage.GetMessageWithId(messageId, values)));
            // The form owns the dialog only while it is visible and not disposed. A hidden or
            // closed form would make a poor owner, so the dialog then has no owner.
            IWin32Window owner = Visible && !IsDisposed ? this : null;
            return DMSMessageBox.ShowMessage(owner, messageId, values);
        }

        /// <summary>
        /// 数字だけのメッセージID (308 など) の文言を表示する
        /// </summary>
        public DialogResult ShowMessage(int messageId)
        {
            // A numeric ID is turned into its decimal text, so 308 is looked up as "308".
            return ShowMessage(messageId.ToString());
        }

        /// <summary>
        /// 呼び出し元の処理を止めずにメッセージを表示する (表示は画面の処理が一巡した後)
        /// </summary>
        public async Task<DialogResult> ShowMessageBox(string messageId, params string[] args)
        {
            // Task.Yield hands the caller a pending Task at once. The dialog opens only when the
            // rest of the method runs later through the current synchronization context.
            await Task.Yield();
            return ShowMessage(messageId, args);
        }

        /// <summary>
        /// 案内のメッセージを表示する (確認の文言は OK/キャンセル)
        /// </summary>
        public DialogResult ShowMessageInfo(string messageId, params string[] args)
        {
            // This goes through the same path as ShowMessage, so the kind of buttons shown depends
            // only on the message ID.
            return ShowMessage(messageId, args);
        }

        /// <summary>
        /// 確認のメッセージを表示する
        /// </summary>
        /// <returns>はい / OK なら true</returns>
        public bool ShowConfirmMessage(string messageId, params string[] args)
        {
            DialogResult result = ShowMessage(messageId, args);
            // Both Yes and OK count as agreement, so the result does not depend on which button
            // pair the message ID brings.
            return result == DialogResult.Yes || result == DialogResult.OK;
        }

        /// <summary>
        /// メッセージIDの文言 (現在の言語) を返す
        /// </summary>
        public string GetTextLangMessage(string messageId, params object[] args)
        {
            // A null args array becomes an empty object array before formatting.
            return DmsMessage.GetMessageWithId(messageId, args ?? new object[0]);
        }

        /// <summary>
        /// 表示前の処理 (ロード) で起きた想定外のエラーを、画面の処理が一巡した後に表示する
        /// </summary>
        /// <param name="exception">あわせて表示するエラー (null 可)</param>
        public async Task ShowProcBeforeMessageAsync(Exception exception)
        {
            // A null exception only triggers a drain of errors already queued, for example ones
            // that OnLoad caught.
            if (exception != null)
            {
                procBeforeErrors.Add(exception);
            }
            // The yield lets the form finish what it is doing before any error dialog appears.
            await Task.Yield();
            showProcBeforeErrors();
        }

        /// <summary>
        /// Empties procBeforeErrors in order and shows each error. OnShown and
        /// ShowProcBeforeMessageAsync both call this on the same list.
        /// </summary>
        private void showProcBeforeErrors()
        {
            while (procBeforeErrors.Count > 0)
            {
                Exception ex = procBeforeErrors[0];
                // Each entry is removed before it is shown, so an error is shown at most once even
                // if the other drain path runs while a dialog is open.
                procBeforeErrors.RemoveAt(0);
                ShowException(ex);
            }
        }

        // ------------------------------------------------------------ 待機表示

        /// <summary>
        /// この画面の待機・進捗表示 (Get_ProgressBaring().ProgressValue: 1～99 で表示、100 で閉じる)
        /// </summary>
        public PerFormLoading Get_LoadingIndicator()
        {
            // The field is read once into a local, and an undisposed indicator is reused instead
            // of creating another.
            PerFormLoading current = loading;
            if (current != null && !current.IsDisposed)
            {
                return current;
            }
            // Invoke is synchronous, so a caller on a worker thread gets the indicator that the UI
            // thread creates or reuses.
            if (InvokeRequired)
            {
                // 表示部品は画面のスレッドで作る
                return (PerFormLoading)Invoke(new Func<PerFormLoading>(Get_LoadingIndicator));
            }
            // The new indicator is kept in loading so that closeWait and OnFormClosed can reach it
            // later.
            loading = new PerFormLoading(this);
            return loading;
        }

        /// <summary>
        /// 待機表示を出す (表示が描かれてから戻る)
        /// </summary>
        public async Task ShowWaitForm()
        {
            // The indicator comes from Get_LoadingIndicator, so it is created on the UI thread if
            // needed.
            Get_LoadingIndicator().ShowWait();
            UseWaitCursor = true;
            // Yielding gives the message loop a turn to paint the indicator before the awaiting
            // caller continues.
            await Task.Yield();
        }

        /// <summary>
        /// 待機表示を消す
        /// </summary>
        public Task CloseWaitForm()
        {
            // The work runs synchronously, and the method returns an already-completed Task so
            // callers can await it like the other wait methods.
            closeWait();
            return Task.FromResult(0);
        }

        /// <summary>
        /// Hides the indicator and resets the wait cursor. It is safe to call when nothing is
        /// shown.
        /// </summary>
        private void closeWait()
        {
            if (InvokeRequired)
            {
                // From another thread, the call is posted with BeginInvoke and does not block the
                // caller. The real work then happens on the UI thread.
                BeginInvoke(new Action(closeWait));
                return;
            }
            if (loading != null && !loading.IsDisposed)
            {
                loading.CloseWait();
            }
            // The cursor is reset only on a live form, because a disposed form could throw.
            if (!IsDisposed)
            {
                UseWaitCursor = false;
            }
        }
    }
}
