/*
 * Clears earlier error highlighting and then validates the request form. For new requests it
 * checks the route name (required, at most 254) and the approval levels; in every mode it checks
 * the comment (at most 256). The workflow handlers call it and then read the outcome through
 * Validator.IsValid.
 */
using FarPoint.Win.Spread;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;

namespace DrawingManagement.Window
{
    public partial class G0007_Shinsei
    {
        // 入力チェック
        protected virtual void checkInput()
        {
            Txt_ShoninRouteName.ResetErrorColor();
            Txt_ShoninComment.ResetErrorColor();
            // All ten levels lose their error color before any check runs, so a level fixed since
            // the last attempt no longer shows as an error; Find(...)[0] expects each
            // Cmb_ShoninKbnLvN and Cmb_ShoninUserLvN to exist.
            for (int i = 0; i < 10; i++)
            {
                int level = (i + 1);
                string kubun = "Cmb_ShoninKbnLv" + level;
                string user = "Cmb_ShoninUserLv" + level;
                DmsComboBox CmbKubun = (DmsComboBox)Panel_ShoninList.Controls.Find(kubun, true)[0];
                DmsComboBox CmbUser = (DmsComboBox)Panel_ShoninList.Controls.Find(user, true)[0];
                CmbKubun.ResetErrorColor();
                CmbUser.ResetErrorColor();
            }

            if (shinseiMode == MODE.NEW)
            {
                // The name checks apply only while this box is enabled.
                if (Txt_ShoninRouteName.Enabled)
                {
                    Validator.ValidateRequired(DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.L00267), Txt_ShoninRouteName);
                    Validator.ValidateLength(DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.L00267), Txt_ShoninRouteName, 254);
                }

                checkShoninLevelInput(1);
            }
            Validator.ValidateLength(DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.L00081), Txt_ShoninComment, 256);
        }

    }
}
