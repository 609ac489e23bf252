/*
 * Lets the user choose a row count no larger than the maximum passed to the constructor, and
 * returns it through RowCount when the OK button closes the dialog with DialogResult.OK.
 */
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using System;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 表示行数の選択を行うダイアログフォーム
    /// Form used to select the number of rows to display
    /// </summary>
    public partial class G0005_Dialog : DmsBaseForm
    {
        /// <summary>
        /// Only the OK handler writes this, so closing the dialog any other way leaves it
        /// unchanged.
        /// </summary>
        public int RowCount { get; set; }

        #region コンストラクタ
        public G0005_Dialog(int maxCount)
        {
            InitializeComponent();

            //行数の最大値を設定
            Num_RowCount.Maximum = maxCount; 

            Lbl_RowCount.Text = DmsLanguage.GetText(LabelId.LABEL_615) + " : ";

        }
        #endregion

        #region イベント

        #region ファンクションボタン
        /// <summary>
        /// OKボタン
        /// </summary>
        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            // decimal.ToInt32 drops any fraction, so a value of 3.7 would give 3.
            RowCount = decimal.ToInt32(Num_RowCount.Value);
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
        #endregion

    }
}
