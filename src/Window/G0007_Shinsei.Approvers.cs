/*
 * Collects the user IDs chosen in the ten approver combo boxes, level 1 first, either keeping
 * empty levels as blanks or dropping them.
 */
using System.Collections.Generic;
using DrawingManagementCommon.FormControl;

namespace DrawingManagement.Window
{
    public partial class G0007_Shinsei
    {
        /// <summary>
        /// 承認者のユーザーIDリスト作成（階層1から順）
        /// </summary>
        /// <param name="isAllLevel">true：承認者のいない階層も空文字で含める</param>
        /// <returns>承認者のユーザーIDリスト</returns>
        protected virtual List<string> createShoninShinseiUserIDs(bool isAllLevel)
        {
            List<string> users = new List<string>();
            for (int level = 1; level <= 10; level++)
            {
                // Find searches nested controls too, and [0] throws when no box named
                // Cmb_ShoninUserLv plus the level number exists.
                DmsComboBox cmbUser = (DmsComboBox)Panel_ShoninList.Controls.Find("Cmb_ShoninUserLv" + level, true)[0];
                string userId = cmbUser.SelectedValue == null ? "" : cmbUser.SelectedValue.ToString();
                // Example: with only levels 1 and 3 chosen, false gives two IDs; true gives ten
                // entries with blanks at levels 2 and 4 to 10, so positions match levels.
                if (isAllLevel || !string.IsNullOrWhiteSpace(userId))
                {
                    users.Add(userId);
                }
            }
            return users;
        }
    }
}
