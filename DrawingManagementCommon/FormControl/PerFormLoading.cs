/*
 * Shows a small window centred over an owner form while work runs: ShowWait switches the bar to
 * marquee, and setting LoadingProgressBar.ProgressValue goes through SetProgress to a continuous
 * bar that hides the window once the value reaches Maximum (100). Every show, hide and update
 * passes through onUi, which posts to the owner's UI thread when called from elsewhere. Hiding
 * never disposes the window, so the same instance can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 画面の上に出す小さな待機・進捗表示。待機表示 (ShowWaitForm) では流れるバー、
    /// 進捗 (Get_ProgressBaring().ProgressValue) では 1～99 で値を表示し、100 以上で閉じる。
    /// 画面のスレッド以外から進捗を設定してもよい。
    /// </summary>
    public class PerFormLoading : Form
    {
        private readonly Form ownerForm;
        private readonly Label messageLabel;
        private readonly LoadingProgressBar progressBar;

        internal PerFormLoading(Form ownerForm)
        {
            this.ownerForm = ownerForm;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(280, 64);
            Text = "";
            messageLabel = new Label
            {
                Dock = DockStyle.Top,
                Height = 28,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            progressBar = new LoadingProgressBar(this)
            {
                Location = new Point(12, 34),
                Size = new Size(256, 18),
                Minimum = 0,
                Maximum = 100,
            };
            Controls.Add(progressBar);
            Controls.Add(messageLabel);
        }

        /// <summary>
        /// 進捗バー (ProgressValue を設定して進捗を表示する)
        /// </summary>
        public LoadingProgressBar Get_ProgressBaring()
        {
            return progressBar;
        }

        /// <summary>
        /// 流れるバーで待機表示を出す
        /// </summary>
        internal void ShowWait()
        {
            onUi(() =>
            {
                progressBar.Style = ProgressBarStyle.Marquee;
                showOverOwner();
            });
        }

        /// <summary>
        /// 待機・進捗表示を消す
        /// </summary>
        internal void CloseWait()
        {
            onUi(() =>
            {
                if (!IsDisposed && Visible)
                {
                    Hide();
                }
            });
        }

        /// <summary>
        /// 進捗を表示する (Maximum 以上で閉じる)
        /// </summary>
        internal void SetProgress(int value)
        {
            onUi(() =>
            {
                if (IsDisposed)
                {
                    return;
                }
                // Example: value 100 or 250 sets the bar to 100 and hides the window; value 99
                // stays visible with the bar almost full.
                if (value >= progressBar.Maximum)
                {
                    progressBar.SetValue(progressBar.Maximum);
                    if (Visible)
                    {
                        Hide();
                    }
                    return;
                }
                progressBar.Style = ProgressBarStyle.Continuous;
                // Values below Minimum are raised to it, so -5 shows an empty continuous bar
                // instead of failing.
                progressBar.SetValue(Math.Max(progressBar.Minimum, value));
                showOverOwner();
            });
        }

        private void showOverOwner()
        {
            if (IsDisposed || ownerForm == null || ownerForm.IsDisposed)
            {
                return;
            }
            // The label is read from the language table on every show, so a language change takes
            // effect the next time the window appears.
            messageLabel.Text = DmsLanguage.GetText(LabelId.Lbl_Proc);
            if (!Visible)
            {
                Rectangle bounds = ownerForm.Bounds;
                Location = new Point(bounds.Left + Math.Max(0, (bounds.Width - Width) / 2),
                    bounds.Top + Math.Max(0, (bounds.Height - Height) / 2));
                if (ownerForm.Visible)
                {
                    Show(ownerForm);
                }
                else
                {
                    Show();
                }
            }
            // Refresh paints at once, so the text and bar update even if the UI thread goes
            // straight back to long work before it handles paint messages.
            Refresh();
        }

        /// <summary>
        /// 画面のスレッドで実行する
        /// </summary>
        private void onUi(Action action)
        {
            if (ownerForm == null || ownerForm.IsDisposed)
            {
                return;
            }
            // BeginInvoke does not wait, so from a worker thread the update runs later on the UI
            // thread, in call order, while the caller continues at once.
            if (ownerForm.InvokeRequired)
            {
                ownerForm.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }

    /// <summary>
    /// 待機・進捗表示の進捗バー
    /// </summary>
    public class LoadingProgressBar : ProgressBar
    {
        private readonly PerFormLoading loading;
        private int progressValue;

        internal LoadingProgressBar(PerFormLoading loading)
        {
            this.loading = loading;
        }

        /// <summary>
        /// 進捗 (1～99 で表示、100 以上で表示を閉じる)
        /// </summary>
        public int ProgressValue
        {
            get { return progressValue; }
            set
            {
                progressValue = value;
                // The stored value is kept as given, so after setting 150 the getter returns 150
                // while the bar shows 100.
                loading.SetProgress(value);
            }
        }

        internal void SetValue(int value)
        {
            // Clamps into Minimum..Maximum because assigning Value outside that range throws
            // ArgumentOutOfRangeException.
            Value = Math.Min(Maximum, Math.Max(Minimum, value));
        }
    }
}
