using System;
using System.Windows.Forms;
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
        /// <summary>文言管理内で定義されたメッセージが表示される前に発生する</summary>
        public static event EventHandler<DmsGenericEventArgs> Generic;

        /// <summary>
        /// メッセージを表示する。Q… は はい/いいえ、E…/C… はエラー、W… は警告として表示する。
        /// </summary>
        public static DialogResult ShowMessage(string messageId, params object[] args)
        {
            string text = DmsMessage.GetMessageWithId(messageId, args);
            Generic?.Invoke(null, new DmsGenericEventArgs(messageId, text));
            StecLogger.Info("message " + messageId + " " + text);
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            if (messageId != null && messageId.StartsWith("Q"))
            {
                buttons = MessageBoxButtons.YesNo;
                icon = MessageBoxIcon.Question;
            }
            else if (messageId != null && (messageId.StartsWith("E") || messageId.StartsWith("C")))
            {
                icon = MessageBoxIcon.Error;
            }
            else if (messageId != null && messageId.StartsWith("W"))
            {
                icon = MessageBoxIcon.Warning;
            }
            return MessageBox.Show(text, messageId, buttons, icon);
        }

        /// <summary>
        /// 例外を表示する。業務例外 (Velmeren の業務例外を含む) はそのメッセージIDで表示する。
        /// </summary>
        public static DialogResult ShowMessage(Exception ex)
        {
            Stec.Common.Exception.LogicException logic = ex as Stec.Common.Exception.LogicException;
            if (logic != null)
            {
                return ShowMessage(logic.MessageId, logic.Args);
            }
            Generic?.Invoke(null, new DmsGenericEventArgs(null, ex.Message));
            return MessageBox.Show(ex.Message, ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
