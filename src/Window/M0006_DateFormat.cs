/*
 * Shows a dialog for picking a date format from a caller-supplied list and hands the choice back
 * through properties. The caller must set formatList, format, noEditFlg and startStopId before the
 * form loads, because Load reads them to fill and preselect the combo box and to decide whether it
 * can be edited. After the form closes, the caller reads okFlg, which is "1" only after OK and
 * otherwise "0", and format, which holds the selected format name. Any exception in a handler is
 * reported with the current user id and the form name.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using System;
using System.Data;
using DrawingManagementCommon.Error;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 保存形式画面
    /// </summary>
    public partial class M0006_DateFormat : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        /// <summary>
        /// 閲覧フラグ
        /// </summary>
        public bool noEditFlg { get; set; }

        /// <summary>
        /// 開始停止ボタンのフラグ
        /// </summary>
        public LabelId startStopId { get; set; }

        /// <summary>
        /// OKフラグ
        /// </summary>
        public string okFlg { get; set; }

        /// <summary>
        /// 日付フォーマットリスト
        /// </summary>
        public DataTable formatList { get; set; }

        /// <summary>
        /// フォーマット
        /// </summary>
        public string format { get; set; }
    

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public M0006_DateFormat()
        {
            InitializeComponent();
        }

        #region Private function

        /// <summary>
        /// フォームのロード時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void M0006_DateFormat_Load(object sender, EventArgs e)
        {
            // okFlg starts as "0", so closing the window any way other than OK, including the
            // title-bar close box, counts as a cancel.
            try
            {
                //初期化
                okFlg = "0";

                //日付フォーマットのコンボボックス作成
                Cmb_Format.setDataTable(formatList, TBM_KUBUN.KUBUN_NAME.ToString(),
                    TBM_KUBUN.KUBUN_NAME.ToString());
                // Both the display and value members are KUBUN_NAME, so format must match a name
                // in formatList to be preselected.
                Cmb_Format.SelectedValue = format;


                //コントロールの有効制御処理
                setEnabledControl();

            }
            catch (Exception ex)
            {
                // The form stays open in whatever state it had reached before the failure.
                await DmsSendException.doAsync(ex,UserInfo.GetInstance().UserId, this.Name);
            }
        }
        
        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selection, ToString on the null value throws; the catch reports it,
                // okFlg stays "0" and the form remains open.
                format = Cmb_Format.SelectedValue.ToString();
                // Set only after format has been written, so "1" always means format holds the
                // chosen value.
                okFlg = "1";

                // 画面クローズ
                Close();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex,UserInfo.GetInstance().UserId, this.Name);
            }
        }

         /// <summary>
         /// 閉じるボタンクリック
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        private async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets okFlg to "0", so leaving through this button always reports a cancel.
                okFlg = "0";

                // 画面クローズ
                Close();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex,UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// コントロールの有効制御処理
        /// </summary>
        private void setEnabledControl()
        {
            // The base state is applied first; the branches below then override these three
            // controls.
            base.SetEnabled(true, false);

            //画面の状態に合わせて、項目を制御する
            if (noEditFlg == true)
            {
                //閲覧モード
                this.Cmb_Format.Enabled = false;
                // In read-only mode only the close button is usable, so the dialog can only return
                // okFlg "0".
                this.Btn_Ok.Enabled = false;
                this.Btn_Cancel.Enabled = true;
            }
            else
            {
                //編集モード
                if (this.startStopId == LabelId.Lbl7936)
                {
                    //編集可能
                    this.Cmb_Format.Enabled = true;
                    // Editing is allowed only when noEditFlg is false and startStopId equals
                    // Lbl7936; any other id falls through to read-only.
                    this.Btn_Ok.Enabled = true;
                    this.Btn_Cancel.Enabled = true;
                }
                else
                {
                    //閲覧モード
                    this.Cmb_Format.Enabled = false;
                    this.Btn_Ok.Enabled = false;
                    this.Btn_Cancel.Enabled = true;
                }
            }
        }

        #endregion
    }
}
