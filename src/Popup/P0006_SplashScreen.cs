/*
 * Shows a startup splash that adds a centred status line and a 0–100 progress bar to the bottom of
 * the version screen. Callers report progress either as a raw value with a message ID, or as a
 * ProgressInfo whose Maximum changes the bar's scale before its value and status go through the
 * same path.
 */
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon.Message;

namespace DrawingManagement.Popup
{
    /// <summary>
    /// 起動時のスプラッシュ: バージョン画面 (P0004_Splash) に進捗を加えたもの
    /// </summary>
    public class P0006_SplashScreen : P0004_Splash
    {
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 12, Maximum = 100 };
        private readonly Label lblStatus = new Label { Dock = DockStyle.Bottom, Height = 18, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public P0006_SplashScreen()
        {
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(lblStatus);
            Controls.Add(progressBar);
        }

        /// <summary>
        /// 進捗 (0-100) とメッセージIDの文言を表示する
        /// </summary>
        public void UpdateProgress(int value, string messageId)
        {
            // Clamps the value into the bar's range so an out-of-range figure cannot be assigned
            // to Value. With Minimum 0 and Maximum 100, 130 becomes 100 and -5 becomes 0.
            progressBar.Value = System.Math.Max(progressBar.Minimum, System.Math.Min(progressBar.Maximum, value));
            lblStatus.Text = DmsMessage.GetMessageWithId(messageId);
            // Repaints right away, so the new text and bar position show up without waiting for
            // the message loop.
            Refresh();
        }

        public void UpdateProgress(ProgressInfo info)
        {
            // The maximum is set before the value is clamped. With Maximum 200, a value of 150
            // stays 150 instead of being cut to 100.
            progressBar.Maximum = info.Maximum;
            UpdateProgress(info.Value, info.Status);
        }
    }
}
