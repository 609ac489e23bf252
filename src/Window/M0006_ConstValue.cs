/*
 * Shows one value in a dialog and lets the user edit it only in one mode. The caller sets
 * contValue, noEditFlg and startStopId before showing the form and reads okFlg and contValue after
 * it closes. On load, the text box is filled from contValue and the edit state is chosen. OK
 * copies the text back and sets okFlg to "1", while Cancel leaves it "0".
 */
using System;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Error;

namespace DrawingManagement.Window {
    public partial class M0006_ConstValue : DmsBaseForm {
        /// <summary>無変更モードフラグ</summary>
        public bool noEditFlg { get; set; }

        /// <summary>開始・停止のどちらで起動されたか識別するためのID</summary>
        public DrawingManagementCommon.Lang.LabelId startStopId { get; set; }

        /// <summary>OKフラグ</summary>
        public string okFlg { get; set; }

        /// <summary>コンストバリュー</summary>
        public string contValue { get; set; }

        public M0006_ConstValue() {
            InitializeComponent();
        }

        /// <summary>
        /// 起動時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void M0006_ConstValue_Load(object sender, EventArgs e) {
            try {
                // Reset on load so that closing the window any way other than OK reads as a
                // cancel.
                okFlg = "0";
                Txt_ConstValue.Text = contValue;
                setEnabledControl();

            } catch (Exception ext) {
                // Failures are reported with the current user id and form name and are not
                // rethrown, so the dialog stays open.
                await DmsSendException.doAsync(ext, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// OK押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Ok_Click(object sender, EventArgs e) {
            try {
                // contValue is written only here, so a cancelled dialog leaves the caller's value
                // as it was.
                contValue = Txt_ConstValue.Text;
                okFlg = "1";
                Close();
            } catch (Exception ext) {
                await DmsSendException.doAsync(ext, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// Cancel押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Cancel_Click(object sender, EventArgs e) {
            try {
                okFlg = "0";
                Close();
            } catch (Exception ext) {
                await DmsSendException.doAsync(ext, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, Name);
            }
        }
        
        /// <summary>
        /// 画面ロード時のコントロール有効化
        /// </summary>
        private void setEnabledControl() {
            SetEnabled(true, false);

            // Editing is allowed only when noEditFlg is false and startStopId equals Lbl7936.
            // Every other case makes the text read-only and disables OK, leaving only Cancel.
            if (noEditFlg) {
                Txt_ConstValue.ReadOnly = true;
                Btn_Ok.Enabled = false;
                Btn_Cancel.Enabled = true;
            } else {
                if (startStopId == DrawingManagementCommon.Lang.LabelId.Lbl7936) {
                    Txt_ConstValue.Enabled = true;
                    Btn_Ok.Enabled = true;
                    Btn_Cancel.Enabled = true;
                } else {
                    Txt_ConstValue.ReadOnly = true;
                    Btn_Ok.Enabled = false;
                    Btn_Cancel.Enabled = true;
                }
            }
        }
    }
}
