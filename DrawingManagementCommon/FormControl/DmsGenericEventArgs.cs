/*
 * Event data carrying a message ID and message text, both fixed at construction and read-only
 * afterwards.
 */
using System;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// メッセージ表示前のイベント引数
    /// </summary>
    public class DmsGenericEventArgs : EventArgs
    {
        public DmsGenericEventArgs(string messageId, string message)
        {
            MessageId = messageId;
            Message = message;
        }

        public string MessageId { get; private set; }
        public string Message { get; private set; }
    }
}
