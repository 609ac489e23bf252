/*
 * Lets the user choose the application language. On load it asks the web API for a code list,
 * fills the combo box with the language entries and selects the language stored in the application
 * settings. The set button checks that a language is chosen, writes that value back to the
 * settings, saves them and closes the dialog with OK. Errors in either step go to ShowException
 * instead of propagating.
 */
using System;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;

namespace DrawingManagement.Popup
{
    public partial class P0003_Language : DmsBaseForm
    {
        public P0003_Language()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormLoad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P0003_Language_Load(object sender, EventArgs e)
        {
            try
            {
                initControl();
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void initControl()
        {
            using (var request = new DmsWebRequest(this))
            {
                //区分リスト取得
                request.WebAPI = WebAPIDefine.S0013;
                var res = request.DoPostAsync(false, "");
                // The combo is filled only when the request reports success. Otherwise it stays
                // empty, and the stored language assigned below has no item to match, so nothing
                // appears selected.
                if (res.Result)
                {
                    //言語リストを設定
                    this.Cmb_Language.setKubunList(DmsCommonConstValue.KubunId.LangList.ToString(),request.ResJson);

                }
            }
            //現在の言語区分を設定
            Cmb_Language.SelectedValue = DrawingManagement.Properties.Settings.Default.AppLanguage;
        }

        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
                //必須入力チェック
                Validator.ValidateRequiredSelected(this.Lbl_Language.Text, this.Cmb_Language);


                //言語区分を更新する。
                DrawingManagement.Properties.Settings.Default.AppLanguage = Cmb_Language.SelectedValue.ToString();
                DrawingManagement.Properties.Settings.Default.Save();

                // Setting DialogResult closes the modal dialog. If anything above throws, this
                // line is skipped, so the dialog stays open after the error is shown.
                DialogResult = System.Windows.Forms.DialogResult.OK;

            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }
    }
}
